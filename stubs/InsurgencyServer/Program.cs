// Stand-in for the Insurgency: Sandstorm dedicated server (InsurgencyServer.exe), a game's server not rebuilt here.
// It writes the arguments it was started with, one a line, to InsurgencyServer.log beside itself and prints them.
using System;
using System.IO;

namespace ServerAdminPanel.Stubs
{
    internal static class Program
    {
        static void Main(string[] args)
        {
            // Exits at once, unlike the real server, which keeps running.
            File.WriteAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InsurgencyServer.log"), args);
            foreach (string arg in args)
                Console.WriteLine(arg);
        }
    }
}
