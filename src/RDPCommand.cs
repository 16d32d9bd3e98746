/*
 * Provides the RDP entry commands: Add and Update hand the raw arguments and output path to
 * EntryCommand's generic methods with RDPEntry as the type, and Help prints the accepted property
 * names with the numeric codes for RDPType and AdminMode.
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
    public class RDPCommand : EntryCommand
    {

        /// <summary>
        /// Hides the inherited non-generic Add with new; the generic base call fixes the entry type
        /// to RDPEntry.
        /// </summary>
        [CommandName(CommandName = "Add-Entry-RDP")]
        public new bool Add(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Add<RDPEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Update-Entry-RDP")]
        public new bool Update(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Update<RDPEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Help-Entry-RDP")]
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
                if (arg.Key == "Add" || arg.Key == "Update")
                {
                    Console.WriteLine("Properties for RDP entry :");
                    BaseHelp(arg.Key);
                    Console.WriteLine("- HostName");
                    Console.WriteLine("- AzureRoleName");
                    Console.WriteLine("- Username");
                    Console.WriteLine("- Password");
                    Console.WriteLine("- Domain");
                    // RDPType and AdminMode are listed with the numeric codes to pass as their
                    // values; Help does not check them.
                    Console.WriteLine("- RDPType (0: Normal, 1: Azure Cloud Services)");
                    Console.WriteLine("- Port");
                    Console.WriteLine("- AdminMode (0: No, 1: Yes)");
                    return true;
                }
            }

            // Returned when no key is Add or Update; keys are matched case-sensitively, so a key
            // written add also ends here.
            return false;
        }
    }
}
