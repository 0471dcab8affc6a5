// Stand-in for a product installer. The update server stand-in (stubs/ManufacturerServer) serves it as
// Setup.exe and UpdateManager runs it when the user agrees to install the update. It installs nothing:
// it writes setup-ran.txt into the current directory to show that it ran.
using System;
using System.IO;

static class Program
{
    static void Main()
    {
        string file = Path.GetFullPath("setup-ran.txt");
        File.WriteAllText(file, "Setup ran at " + DateTime.Now + " from " + AppDomain.CurrentDomain.BaseDirectory + Environment.NewLine);
        Console.WriteLine("Wrote " + file);
    }
}
