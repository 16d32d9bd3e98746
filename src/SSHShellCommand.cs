/*
 * Adds the SSH shell entry type to the command set. Add and Update call EntryCommand's generic
 * methods with SSHShellEntry, and Help prints the properties covering host, credentials, proxy
 * settings and private key data. No HandleSpecificProperties override is defined, so per-argument
 * handling is the base class's.
 */
using Daldevel.Hub.CLI.Attributes;
using Daldevel.Hub.CLI.Helpers;
using Daldevel.Hub.Interoperability.Entities.Entries;
using Daldevel.Hub.Interoperability.Entities.Entries.Constants.Properties;
using Daldevel.Utils;
using System;
using System.Collections.Generic;

namespace Daldevel.Hub.CLI.Commands
{
    [CommandClass]
    public class SSHShellCommand : EntryCommand
    {
        [CommandName(CommandName = "Add-Entry-SSHShell")]
        public new bool Add(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Add<SSHShellEntry>(args, outputPath);
        }

        /// <summary>
        /// Each method hides its inherited namesake with new and forwards the arguments and output
        /// path unchanged.
        /// </summary>
        [CommandName(CommandName = "Update-Entry-SSHShell")]
        public new bool Update(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Update<SSHShellEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Help-Entry-SSHShell")]
        public override bool Help(KeyValuePair<string, string>[] args, string outputPath)
        {
            if (args.IsEmpty())
            {
                Console.WriteLine("Need an argument :");
                Console.WriteLine("-Add");
                Console.WriteLine("-Update");
                return true;
            }

            foreach (var arg in args)
            {
                // Keys must match Add or Update exactly; the first match ends the loop with true.
                if (arg.Key == "Add" || arg.Key == "Update")
                {
                    Console.WriteLine("Properties for SSH Shell entry :");
                    BaseHelp(arg.Key);
                    Console.WriteLine("- Host");
                    Console.WriteLine("- Username");
                    Console.WriteLine("- Password");
                    Console.WriteLine("- Domain");
                    Console.WriteLine("- HostPort");
                    Console.WriteLine("- AlwaysAskForPassword (0: No, 1: Yes)");
                    // The coded values listed here, such as ProxyMode 0 or 2, are only printed;
                    // this method does not validate them.
                    Console.WriteLine("- ProxyMode (0: None, 2: Custom)");
                    Console.WriteLine("- ProxyHost");
                    Console.WriteLine("- ProxyHostPort");
                    Console.WriteLine("- ProxyType (0: None, 1: Socks4, 2: Socks5, 3: HTTP, 4: Telnet, 5: Local)");
                    Console.WriteLine("- ProxyUsername");
                    Console.WriteLine("- ProxyPassword");
                    Console.WriteLine("- ProxyExcludedHosts");
                    Console.WriteLine("- ProxyIncludeLocaleHostConnection (0: No, 1: Yes)");
                    Console.WriteLine("- ProxyDnsLookup (0: Automatic, 1: Yes, 2: No)");
                    Console.WriteLine("- ProxyCommand");
                    Console.WriteLine("- PrivateKeyType (0: No private key, 2: Data)");
                    Console.WriteLine("- PrivateKeyPassPhrase");
                    Console.WriteLine("- PrivateKeyPromptForPassPhrase (0: No, 1: Yes)");
                    // The help offers the private key either as inline data or as a path to a file
                    // holding it, as alternatives.
                    Console.WriteLine("- PrivateKeyData OR PrivateKeyDataFilePath");
                    return true;
                }
            }

            // Reached when no key names a topic, for example Delete.
            return false;
        }
    }
}
