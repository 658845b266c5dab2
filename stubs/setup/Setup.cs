// Stand-in for the product's setup that DotWrapper downloads and runs, and for the installed
// program that the finish page launches. It writes the arguments it got, one a line, to
// NAME.args in its working folder (NAME: its own file name), and exits with 0, or with N when
// given /exit=N. Built with Mono's mcs into stubs/www/setup.exe and stubs/product/Product.exe
// (see the README).
using System;
using System.IO;

class Setup
{
    static int Main(string[] args)
    {
        File.WriteAllLines(AppDomain.CurrentDomain.FriendlyName + ".args", args);
        foreach (string arg in args)
        {
            if (arg.StartsWith("/exit="))
            {
                return int.Parse(arg.Substring(6));
            }
        }
        return 0;
    }
}
