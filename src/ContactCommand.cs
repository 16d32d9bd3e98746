/*
 * Provides the contact entry commands. Add and Update are one-line forwards to EntryCommand's
 * generic Add and Update, with ContactEntry as the type parameter. Help lists the contact
 * properties for the Add or Update topic. Arguments arrive as key/value pairs, and the output path
 * goes through untouched to the base methods; Help does not use it.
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
    public class ContactCommand : EntryCommand
    {
        [CommandName(CommandName = "Add-Entry-Contact")]
        public bool Add(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Add<ContactEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Update-Entry-Contact")]
        public bool Update(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Update<ContactEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Help-Entry-Contact")]
        public override bool Help(KeyValuePair<string, string>[] args, string outputPath)
        {
            // An empty argument list prints the available topics and returns true, rather than
            // falling through to the false return below.
            if (args.IsEmpty())
            {
                Console.WriteLine("Need an argument :");
                Console.WriteLine("-Add");
                Console.WriteLine("-Update");
                return true;
            }

            // The loop stops at the first argument whose key is Add or Update. Both topics print
            // the same list, so the key only matters for the BaseHelp call.
            foreach (var arg in args)
            {
                if (arg.Key == "Add" || arg.Key == "Update")
                {
                    Console.WriteLine("Properties for Contact entry :");
                    BaseHelp(arg.Key);
                    Console.WriteLine("- FirstName");
                    // Gender is described to the user as a numeric code from 0 to 2, not as a
                    // name.
                    Console.WriteLine("- Gender (0: Unspecified, 1: Male, 2: Female)");
                    Console.WriteLine("- MiddleName");
                    Console.WriteLine("- Prefix");
                    Console.WriteLine("- LastName");
                    Console.WriteLine("- JobTitle");
                    Console.WriteLine("- CustomerNum");
                    Console.WriteLine("- Company");
                    Console.WriteLine("- Address");
                    Console.WriteLine("- City");
                    Console.WriteLine("- State");
                    Console.WriteLine("- ZipCode");
                    // Country is described as a short code, as shown in the sample pairs.
                    Console.WriteLine("- Country (CA: Canada, US: United States, Germany: DE, ...)");
                    Console.WriteLine("- Email");
                    Console.WriteLine("- HomePhone");
                    Console.WriteLine("- WorkPhone");
                    Console.WriteLine("- Mobile");
                    Console.WriteLine("- Fax");
                    Console.WriteLine("- Skype");
                    Console.WriteLine("- Website");
                    return true;
                }
            }
            // Reached when arguments were given but none had the key Add or Update.
            return false;
        }
    }
}
