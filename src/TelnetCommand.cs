/*
 * Exposes Telnet entries: Add and Update delegate to EntryCommand's generic Add and Update with
 * TelnetEntry as the type, and Help prints the Telnet properties after the shared ones from
 * BaseHelp. No HandleSpecificProperties override is defined here.
 */
using Daldevel.Hub.CLI.Attributes;
using Daldevel.Hub.Interoperability.Entities.Entries;
using Daldevel.Hub.Interoperability.Entities.Entries.Constants.Properties;
using Daldevel.Utils;
using System;
using System.Collections.Generic;

namespace Daldevel.Hub.CLI.Commands
{
    [CommandClass]
    public class TelnetCommand : EntryCommand
    {
        /// <summary>
        /// The new modifier hides the inherited non-generic Add, and the command name comes from
        /// the attribute.
        /// </summary>
        [CommandName(CommandName = "Add-Entry-Telnet")]
        public new bool Add(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Add<TelnetEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Update-Entry-Telnet")]
        public new bool Update(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Update<TelnetEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Help-Entry-Telnet")]
        public override bool Help(KeyValuePair<string, string>[] args, string outputPath)
        {
            // An empty argument array lists the two topics and returns true.
            if (args.IsEmpty())
            {
                Console.WriteLine("Need an argument :");
                Console.WriteLine("-Add");
                Console.WriteLine("-Update");
                return true;
            }

            foreach (var arg in args)
            {
                if (arg.Key == "Add" || arg.Key == "Update")
                {
                    Console.WriteLine("Properties for Telnet entry :");
                    BaseHelp(arg.Key);
                    Console.WriteLine("- Host");
                    Console.WriteLine("- Username");
                    Console.WriteLine("- Password");
                    Console.WriteLine("- HostPort");
                    // AlwaysAskForPassword is listed with the 0 and 1 codes it takes.
                    Console.WriteLine("- AlwaysAskForPassword (0: No, 1: Yes)");
                    return true;
                }
            }

            // Returned when no argument key is exactly Add or Update.
            return false;
        }

    }
}
