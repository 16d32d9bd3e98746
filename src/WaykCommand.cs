/*
 * Provides the Wayk entry commands: Add and Update hand the raw arguments to EntryCommand's
 * generic methods with WaykEntry as the type, and Help prints the three Wayk-specific properties
 * after BaseHelp's shared list.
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
    public class WaykCommand : EntryCommand
    {
        [CommandName(CommandName = "Add-Entry-Wayk")]
        public new bool Add(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Add<WaykEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Update-Entry-Wayk")]
        public new bool Update(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Update<WaykEntry>(args, outputPath);
        }

        /// <summary>
        /// The blank line between the attribute and Help does not detach it, so the attribute still
        /// applies to Help.
        /// </summary>
        [CommandName(CommandName = "Help-Entry-Wayk")]
        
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
                // The first argument keyed exactly Add or Update decides the output and ends the
                // loop.
                if (arg.Key == "Add" || arg.Key == "Update")
                {
                    Console.WriteLine("Properties for Wayk entry :");
                    BaseHelp(arg.Key);
                    Console.WriteLine("- Target");
                    Console.WriteLine("- Password");
                    // PrefAuthType is listed with the numeric codes to pass.
                    Console.WriteLine("- PrefAuthType (0: Default, 1: Prompt For Permission, 2: Secure Remote Password)");
                    return true;
                }
            }

            return false;
        }
    }
}
