/*
 * Adds VNC entries to the command set: Add and Update forward the arguments and output path to
 * EntryCommand's generic methods with VNCEntry, and Help prints the properties a user can set,
 * after the shared ones from BaseHelp.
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
    public class VNCCommand : EntryCommand
    {

        [CommandName(CommandName = "Add-Entry-VNC")]
        public new bool Add(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Add<VNCEntry>(args, outputPath);
        }

        /// <summary>
        /// Update mirrors Add but calls the base generic Update, still typed to VNCEntry.
        /// </summary>
        [CommandName(CommandName = "Update-Entry-VNC")]
        public new bool Update(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Update<VNCEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Help-Entry-VNC")]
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
                // The match is case-sensitive, and the first Add or Update key prints the list and
                // returns true.
                if (arg.Key == "Add" || arg.Key == "Update")
                {
                    Console.WriteLine("Properties for VNC entry :");
                    BaseHelp(arg.Key);
                    Console.WriteLine("- Host");
                    Console.WriteLine("- Port");
                    Console.WriteLine("- Username");
                    Console.WriteLine("- Password");
                    // UseVNCPwd is shown with its 0 and 1 codes.
                    Console.WriteLine("- UseVNCPwd (0: No, 1: Yes)");
                    return true;
                }
            }

            // False when none of the keys names a help topic.
            return false;
        }
    }
}
