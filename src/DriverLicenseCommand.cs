/*
 * Provides the driver license entry commands. Add and Update forward to EntryCommand with
 * DriverLicenseEntry as the type parameter. Help lists the two license-specific properties after
 * whatever BaseHelp prints for the chosen topic.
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
    public class DriverLicenseCommand : EntryCommand
    {
        [CommandName(CommandName = "Add-Entry-DriverLicense")]
        public bool Add(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Add<DriverLicenseEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Update-Entry-DriverLicense")]
        public bool Update(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Update<DriverLicenseEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Help-Entry-DriverLicense")]
        public override bool Help(KeyValuePair<string, string>[] args, string outputPath)
        {
            // An empty argument list is treated as a request for the topic list and returns true.
            if (args.IsEmpty())
            {
                Console.WriteLine("Need an argument :");
                Console.WriteLine("-Add");
                Console.WriteLine("-Update");
                return true;
            }

            // Only the key of each pair is compared, so a value such as Add=anything still selects
            // the Add topic.
            foreach (var arg in args)
            {
                if (arg.Key == "Add" || arg.Key == "Update")
                {
                    Console.WriteLine("Properties for Driver License entry :");
                    BaseHelp(arg.Key);
                    Console.WriteLine("- LicenseNumber");
                    // The expiration date is shown in year-month-day form in the help text.
                    Console.WriteLine("- ExpirationDate (Ex. 2019-12-18)");
                    return true;
                }
            }
            // False tells the caller that no Add or Update topic was found among the arguments.
            return false;
        }
    }
}
