/*
 * Provides the commands for the SINEntry type, exposed under the SocialSecurityNumber command
 * names. Add and Update forward to EntryCommand's generic methods. Help lists the single SIN
 * property after the shared BaseHelp lines.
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
    public class SINCommand : EntryCommand
    {
        [CommandName(CommandName = "Add-Entry-SocialSecurityNumber")]
        public bool Add(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Add<SINEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Update-Entry-SocialSecurityNumber")]
        public bool Update(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Update<SINEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Help-Entry-SocialSecurityNumber")]
        public override bool Help(KeyValuePair<string, string>[] args, string outputPath)
        {
            // An empty argument list prints the two topics and returns true.
            if (args.IsEmpty())
            {
                Console.WriteLine("Need an argument :");
                Console.WriteLine("-Add");
                Console.WriteLine("-Update");
                return true;
            }

            // Only the first Add or Update key is acted on; other keys do not change the output.
            foreach (var arg in args)
            {
                if (arg.Key == "Add" || arg.Key == "Update")
                {
                    Console.WriteLine("Properties for Social security number entry :");
                    BaseHelp(arg.Key);
                    // SIN is the only property this entry type adds, and users must type that
                    // exact name.
                    Console.WriteLine("- SIN");
                    return true;
                }
            }
            // False means the arguments held no Add or Update key.
            return false;
        }
    }
}
