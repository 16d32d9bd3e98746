/*
 * Exposes alarm entries to the command line: Add and Update hand the raw key/value arguments and
 * output path to EntryCommand's generic Add and Update with AlarmEntry as the type, and Help
 * prints the property names a user can pass.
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
    public class AlarmCommand : EntryCommand
    {
        /// <summary>
        /// The new modifier hides the inherited non-generic Add, and the attribute gives the method
        /// the command name Add-Entry-Alarm.
        /// </summary>
        [CommandName(CommandName = "Add-Entry-Alarm")]
        public new bool Add(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Add<AlarmEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Update-Entry-Alarm")]
        public new bool Update(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Update<AlarmEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Help-Entry-Alarm")]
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
                // Keys are compared case-sensitively, and only the first Add or Update key is
                // answered; BaseHelp prints the shared properties for that key before the
                // alarm-specific ones.
                if (arg.Key == "Add" || arg.Key == "Update")
                {
                    Console.WriteLine("Properties for Alarm entry :");
                    BaseHelp(arg.Key);
                    Console.WriteLine("- AlarmCode");
                    Console.WriteLine("- EmpName");
                    Console.WriteLine("- EmpCode");
                    return true;
                }
            }

            // Reached only when no argument key is Add or Update, for example a lone key Delete.
            return false;
        }
    }
}
