// STAND-IN for msiexec.exe, the Windows Installer, which MainForm.StartUpdateProcess starts with the update package
// (Yes on the update offer); these machines have no Windows Installer. Put on PATH (Mono's Process.Start runs a
// managed msiexec.exe found there with mono), it installs nothing: it prints the install command it was given.
using System;
using System.Linq;

namespace MsiExecStandIn
{
    internal static class MsiExec
    {
        private static void Main(string[] args)
        {
            Console.WriteLine("msiexec " + string.Join(" ", args.Select(arg => arg.Contains(" ") ? "\"" + arg + "\"" : arg)));
        }
    }
}
