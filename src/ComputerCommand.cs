/*
 * Lets the command line add, update and describe computer entries. Add and Update pass the
 * arguments and output path to EntryCommand's generic methods with ComputerEntry as the type, and
 * Help lists the accepted properties. The HandleSpecificProperties override sends per-argument
 * handling to the base class's HandleCredentialProperties.
 */
using Daldevel.Hub.CLI.Attributes;
using Daldevel.Hub.Interoperability.Entities.Entries;
using Daldevel.Utils;
using System;
using System.Collections.Generic;

namespace Daldevel.Hub.CLI.Commands
{
    [CommandClass]
    public class ComputerCommand : EntryCommand
    {
        [CommandName(CommandName = "Add-Entry-Computer")]
        public new bool Add(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Add<ComputerEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Update-Entry-Computer")]
        public new bool Update(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Update<ComputerEntry>(args, outputPath);
        }

        /// <summary>
        /// The blank line after the attribute does not detach it, so the attribute still applies to
        /// Help.
        /// </summary>
        [CommandName(CommandName = "Help-Entry-Computer")]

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
                    Console.WriteLine("Properties for Computer entry :");
                    BaseHelp(arg.Key);
                    Console.WriteLine("- Computer");
                    Console.WriteLine("- Username");
                    Console.WriteLine("- Password");
                    Console.WriteLine("- Domain");
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Each argument is forwarded, with the entry by reference, to HandleCredentialProperties,
        /// and that method's boolean result is returned unchanged; CredentialCommand uses the same
        /// override, so both entry types share this handling.
        /// </summary>
        protected override bool HandleSpecificProperties<T>(KeyValuePair<string, string> arg, ref T entryToAdd)
        {
            return HandleCredentialProperties(arg, ref entryToAdd);
        }
    }
}
