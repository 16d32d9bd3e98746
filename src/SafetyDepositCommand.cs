/*
 * Provides the safety deposit entry commands. Add and Update forward to EntryCommand with
 * SafetyDepositEntry as the type parameter. Help prints the five box-specific property names for
 * either topic.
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
    public class SafetyDepositCommand : EntryCommand
    {
        [CommandName(CommandName = "Add-Entry-SafetyDeposit")]
        public bool Add(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Add<SafetyDepositEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Update-Entry-SafetyDeposit")]
        public bool Update(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Update<SafetyDepositEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Help-Entry-SafetyDeposit")]
        public override bool Help(KeyValuePair<string, string>[] args, string outputPath)
        {
            // With nothing passed in, Help shows the choice of topics and returns true.
            if (args.IsEmpty())
            {
                Console.WriteLine("Need an argument :");
                Console.WriteLine("-Add");
                Console.WriteLine("-Update");
                return true;
            }

            // The loop returns at the first key equal to Add or Update. If no key matches, it
            // falls through to the false return.
            foreach (var arg in args)
            {
                if (arg.Key == "Add" || arg.Key == "Update")
                {
                    Console.WriteLine("Properties for Safety deposit entry :");
                    // The topic key goes to BaseHelp, which prints before the institution and box
                    // fields.
                    BaseHelp(arg.Key);
                    Console.WriteLine("- Institution");
                    Console.WriteLine("- Address");
                    Console.WriteLine("- Phone");
                    Console.WriteLine("- BoxNumber");
                    Console.WriteLine("- Passcode");
                    return true;
                }
            }
            // Reached only when every argument key was something other than Add or Update.
            return false;
        }
    }
}
