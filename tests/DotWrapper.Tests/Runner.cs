using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using DotWrapper;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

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
        /// plays the script, waits in Main's own message loop until the condition holds, then
        /// closes the main window; any failure is thrown.
        /// </summary>
        public static void Run(string[] args, Dictionary<string, string> config, Action script, Func<bool> until = null)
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
            DateTime deadline = DateTime.MaxValue;
            timer.Tick += (sender, e) =>
            {
                if (deadline == DateTime.MaxValue)
                {
                    deadline = DateTime.Now.AddSeconds(10);
                    try
                    {
                        script();
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                }
                if (failure == null && until != null && !until())
                {
                    failure = DateTime.Now > deadline ? new TimeoutException() : null;
                    if (failure == null)
                    {
                        return;
                    }
                }
                timer.Stop();
                Answer(DialogResult.Yes);
                Program.FrmParent.Close();
            };
            timer.Start();
            typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
            answers.ForEach(answerer => answerer.Dispose());
            answers.Clear();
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
        /// Calls a control's protected On-method, as a click or a mouse event would.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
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
            answers.Add(timer);
            timer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (box != null)
                {
                    timer.Stop();
                    Asked = Field<string>(box, "msgbox_text");
                    box.Controls.OfType<Button>().First(b => b.Text == answer.ToString()).PerformClick();
                }
            };
            timer.Start();
        }

        public static string Asked;
        private static readonly List<System.Windows.Forms.Timer> answers = new List<System.Windows.Forms.Timer>();
    }
}
