using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using DotWrapper;

namespace DotWrapper.Tests
{
    /// <summary>
    /// Runs Program.Main as a user starts it, with a script played once the main window shows.
    /// </summary>
    internal static class Runner
    {
        private static readonly string ConfigPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.xml");
        private static readonly string Shipped = File.ReadAllText(ConfigPath);

        public static readonly string Stubs = FindStubs(AppDomain.CurrentDomain.BaseDirectory);

        private static string FindStubs(string folder)
        {
            return Directory.Exists(Path.Combine(folder, "stubs")) ? Path.Combine(folder, "stubs") : FindStubs(Path.GetDirectoryName(folder));
        }

        /// <summary>
        /// Writes config.xml (the shipped one with these //Config values), runs Main with args,
        /// plays the script, then closes the main window; any failure of the script is thrown.
        /// </summary>
        public static void Run(string[] args, Dictionary<string, string> config, Action script)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(Shipped);
            foreach (KeyValuePair<string, string> value in config)
            {
                document.SelectSingleNode("//Config/" + value.Key).InnerText = value.Value;
            }
            document.Save(ConfigPath);
            Program.Langs.Clear();
            Exception failure = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                timer.Stop();
                try
                {
                    script();
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                Answer(DialogResult.Yes);
                Program.FrmParent.Close();
            };
            timer.Start();
            typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
            if (failure != null)
            {
                throw new Exception("script failed", failure);
            }
        }

        public static T Page<T>()
        {
            return Program.FrmParent.pnlContent.Controls.OfType<T>().SingleOrDefault();
        }

        public static T Field<T>(object page, string name)
        {
            return (T)page.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
        }

        /// <summary>
        /// Pumps messages until the condition holds; fails after ten seconds.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            DateTime deadline = DateTime.Now.AddSeconds(10);
            while (!condition())
            {
                if (DateTime.Now > deadline)
                {
                    throw new TimeoutException();
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Clicks the answer of the next message box, and keeps its text in Asked.
        /// </summary>
        public static void Answer(DialogResult answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (box != null)
                {
                    timer.Stop();
                    Asked = Field<string>(box, "msgbox_text");
                    box.Controls.OfType<Button>().First(b => b.DialogResult == answer).PerformClick();
                }
            };
            timer.Start();
        }

        public static string Asked;
    }
}
