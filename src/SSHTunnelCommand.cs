/*
 * Provides the SSH tunnel entry commands: Add and Update forward to EntryCommand's generic methods
 * with SSHTunnelEntry as the type, and Help prints the accepted property names. Unlike
 * SSHPortForwardCommand, the tunnel properties listed here carry no index suffix, so a single
 * Mode, SourcePort and DestinationPort appear.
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
    public class SSHTunnelCommand : EntryCommand
    {
        /// <summary>
        /// The generic base Add receives the raw key/value pairs unchanged, and no parsing happens
        /// in this class.
        /// </summary>
        [CommandName(CommandName = "Add-Entry-SSHTunnel")]
        public new bool Add(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Add<SSHTunnelEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Update-Entry-SSHTunnel")]
        public new bool Update(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Update<SSHTunnelEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Help-Entry-SSHTunnel")]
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
                // Only the first argument keyed Add or Update is answered; BaseHelp prints the
                // shared properties for that key first.
                if (arg.Key == "Add" || arg.Key == "Update")
                {
                    Console.WriteLine("Properties for SSH Tunnel entry :");
                    BaseHelp(arg.Key);
                    Console.WriteLine("- Host");
                    Console.WriteLine("- Source");
                    Console.WriteLine("- Destination");
                    Console.WriteLine("- Username");
                    Console.WriteLine("- Password");
                    Console.WriteLine("- Domain");
                    Console.WriteLine("- HostPort");
                    // Mode and the other coded properties are shown with the numbers to pass, and
                    // Help does not check them.
                    Console.WriteLine("- Mode (0: Local, 1: Remote, 2: Dynamic)");
                    Console.WriteLine("- SourcePort");
                    Console.WriteLine("- DestinationPort");
                    Console.WriteLine("- AlwaysAskForPassword (0: No, 1: Yes)");
                    Console.WriteLine("- PrivateKeyType (0: No private key, 2: Data)");
                    Console.WriteLine("- PrivateKeyPassPhrase");
                    Console.WriteLine("- PrivateKeyPromptForPassPhrase (0: No, 1: Yes)");
                    Console.WriteLine("- PrivateKeyData OR PrivateKeyDataFilePath");
                    return true;
                }
            }

            // False signals that no argument named a help topic.
            return false;
        }
    }
}
