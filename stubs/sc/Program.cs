// Stand-in for Windows' sc.exe, for the service control manager stand-in in ../ServiceProcess:
// "sc.exe Create <name> binPath= <path>" registers the service as Windows keeps it, under
// HKLM\SYSTEM\CurrentControlSet\Services\<name>.
namespace ServiceControlStandIn
{
    using System;

    using Microsoft.Win32;

    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 4 || !args[0].Equals("create", StringComparison.OrdinalIgnoreCase) || !args[2].Equals("binPath=", StringComparison.OrdinalIgnoreCase))
            {
                Console.WriteLine("Usage: sc.exe Create <name> binPath= <path>");
                return 1639;
            }

            using (var key = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\" + args[1]))
            {
                if (key.GetValue("ImagePath") != null)
                {
                    Console.WriteLine("[SC] CreateService FAILED 1073:" + Environment.NewLine + "The specified service already exists.");
                    return 1073;
                }

                key.SetValue("ImagePath", args[3]);
                key.SetValue("Start", 3, RegistryValueKind.DWord);
            }

            Console.WriteLine("[SC] CreateService SUCCESS");
            return 0;
        }
    }
}
