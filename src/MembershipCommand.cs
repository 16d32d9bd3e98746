/*
 * Wires membership entries into the command set: Add and Update delegate to EntryCommand's generic
 * methods with MembershipEntry, and Help prints usage. No HandleSpecificProperties override is
 * defined here, so the base class's version applies to this entry type.
 */
using Daldevel.Hub.CLI.Attributes;
using Daldevel.Hub.CLI.Helpers;
using Daldevel.Hub.Interoperability.Entities;
using Daldevel.Hub.Interoperability.Entities.Entries;
using Daldevel.Hub.Interoperability.Entities.Entries.Constants.Properties;
using Daldevel.Utils;
using System;
using System.Collections.Generic;

namespace Daldevel.Hub.CLI.Commands
{

    [CommandClass]
    public class MembershipCommand : EntryCommand
    {
        [CommandName(CommandName = "Add-Entry-Membership")]
        public new bool Add(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Add<MembershipEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Update-Entry-Membership")]
        public new bool Update(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Update<MembershipEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Help-Entry-Membership")]
        public override bool Help(KeyValuePair<string, string>[] args, string outputPath)
        {
            // An empty argument array prints the two topics and still counts as success.
            if (args.IsEmpty())
            {
                Console.WriteLine("Need an argument :");
                Console.WriteLine("-Add");
                Console.WriteLine("-Update");
                return true;
            }

            foreach (var arg in args)
            {
                // The first argument keyed exactly Add or Update triggers the listing; BaseHelp
                // prints the shared properties for that key before Membership and ExpirationDate.
                if (arg.Key == "Add" || arg.Key == "Update")
                {
                    Console.WriteLine("Properties for Membership entry :");
                    BaseHelp(arg.Key);
                    Console.WriteLine("- Membership");
                    Console.WriteLine("- ExpirationDate (Ex. 2019-12-18)");
                    return true;
                }
            }

            // False means that no argument key named a help topic.
            return false;
        }
    }
}
