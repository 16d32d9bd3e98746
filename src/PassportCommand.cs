/*
 * Provides the passport entry commands. Add and Update forward to EntryCommand with PassportEntry
 * as the type parameter. Help prints the passport properties. The names people, countries and
 * genders are entered with follow the same conventions as the contact entry help.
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
    public class PassportCommand : EntryCommand
    {
        [CommandName(CommandName = "Add-Entry-Passport")]
        public bool Add(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Add<PassportEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Update-Entry-Passport")]
        public bool Update(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Update<PassportEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Help-Entry-Passport")]
        public override bool Help(KeyValuePair<string, string>[] args, string outputPath)
        {
            // No arguments means the topics are shown and true is returned, so the call is treated
            // as handled.
            if (args.IsEmpty())
            {
                Console.WriteLine("Need an argument :");
                Console.WriteLine("-Add");
                Console.WriteLine("-Update");
                return true;
            }

            // Keys are compared exactly. The loop ends at the first Add or Update key, and
            // unmatched keys are skipped silently.
            foreach (var arg in args)
            {
                if (arg.Key == "Add" || arg.Key == "Update")
                {
                    Console.WriteLine("Properties for Passport entry :");
                    BaseHelp(arg.Key);
                    Console.WriteLine("- FirstName");
                    Console.WriteLine("- MiddleName");
                    Console.WriteLine("- LastName");
                    Console.WriteLine("- PassportNumber");
                    // Country is shown as a short code, as in the sample pairs.
                    Console.WriteLine("- Country (CA: Canada, US: United States, Germany: DE, ...)");
                    Console.WriteLine("- ExpirationDate (Ex. 2019-12-18)");
                    // Gender is shown as a numeric code from 0 to 2, the same as in contact help.
                    Console.WriteLine("- Gender (0: Unspecified, 1: Male, 2: Female)");
                    return true;
                }
            }
            return false;
        }
    }
}
