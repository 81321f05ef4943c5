// Stand-in for the new version's installer, the file the back office serves as the update download (the back-office
// stand-in's --update-file). It installs nothing: it only shows that it ran, as a line in installer.log in its working
// folder (the program's own, which the installer inherits), naming the file it was started as.
namespace InstallerStandIn
{
    using System;
    using System.IO;
    using System.Reflection;

    public static class Program
    {
        public static void Main(string[] args)
        {
            var line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " installer stand-in started as " + Assembly.GetEntryAssembly().Location;
            File.AppendAllText(Path.Combine(Environment.CurrentDirectory, "installer.log"), line + Environment.NewLine);
            Console.WriteLine(line);
        }
    }
}
