// Stand-in for the modules and the AutoUpdater, other programs that this repository does not hold:
// it prints the arguments it was started with, appends them as a line to a log file beside its own
// .exe (Name.exe -> Name.log) and exits with code 0.
using System;
using System.IO;
using System.Reflection;

static class Program
{
    static int Main(string[] args)
    {
        var line = string.Join(" ", args);
        Console.WriteLine(line);
        File.AppendAllText(Path.ChangeExtension(Assembly.GetExecutingAssembly().Location, ".log"), line + Environment.NewLine);
        return 0;
    }
}
