/*
 * Provides the software license entry commands. Add and Update forward their arguments to
 * EntryCommand's generic methods with SoftwareLicenseEntry as the type parameter. Help prints the
 * license properties, which include dates, numeric language codes and yes/no flags. The command
 * names come from the CommandName attributes, which CLICommand.Help lists.
 */
using Daldevel.Hub.CLI.Attributes;
using Daldevel.Hub.CLI.Entitites;
using Daldevel.Hub.Interoperability.Entities.Entries;
using Daldevel.Utils;
using System;
using System.Collections.Generic;

namespace Daldevel.Hub.CLI.Commands
{
    [CommandClass]
    public class SoftwareLicenseCommand : EntryCommand
    {
        [CommandName(CommandName = "Add-Entry-SoftwareLicense")]
        public bool Add(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Add<SoftwareLicenseEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Update-Entry-SoftwareLicense")]
        public bool Update(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Update<SoftwareLicenseEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Help-Entry-SoftwareLicense")]
        public override bool Help(KeyValuePair<string, string>[] args, string outputPath)
        {
            // With no arguments, the topics are shown and true is returned.
            if (args.IsEmpty())
            {
                Console.WriteLine("Need an argument :");
                Console.WriteLine("-Add");
                Console.WriteLine("-Update");
                return true;
            }

            // The loop returns at the first Add or Update key. With keys X and Update, for
            // example, X is skipped and the Update list is printed.
            foreach (var arg in args)
            {
                if (arg.Key == "Add" || arg.Key == "Update")
                {
                    Console.WriteLine("Properties for SoftwareLicense entry :");
                    BaseHelp(arg.Key);
                    Console.WriteLine("- Software");
                    Console.WriteLine("- Version");
                    Console.WriteLine("- Build");
                    Console.WriteLine("- LicensedTo");
                    Console.WriteLine("- LicenseCount");
                    Console.WriteLine("- Licenses");
                    Console.WriteLine("- AssociatedEmail");
                    // Both dates are shown in year-month-day form in the help text.
                    Console.WriteLine("- PurchaseDate (Ex. 2019-12-18)");
                    Console.WriteLine("- RenewalDate (Ex. 2019-12-18)");
                    // Language is given as a number from 0 to 13. The numbers follow this printed
                    // list, and a user has only this line to map a code to a language.
                    Console.WriteLine("- Language (0: English, 1: French, 2: German, 3: Spanish, 4: Hungarian, 5: Italian, 6: Dutch, 7: Polish (Poland), 8: Russian, 9: Swedish (Sweden), 10: Ukrainian (Ukraine), 11: Chinese (Simplified) Legacy, 12: Chinese (Traditional, Taiwan), 13: Czech)");
                    Console.WriteLine("- Manufacturer");
                    Console.WriteLine("- Supplier");
                    // Subscription and AutoRenewal are both shown as 0 or 1.
                    Console.WriteLine("- Subscription (0: No, 1: Yes)");
                    Console.WriteLine("- AutoRenewal (0: No, 1: Yes)");
                    Console.WriteLine("- DownloadUrl");
                    return true;
                }
            }
            // False means no argument key named a topic.
            return false;
        }
    }
}
