/*
 * Provides the bank account entry commands. Add and Update pass the raw key/value arguments and
 * the output path unchanged to EntryCommand's generic Add and Update, with BankAccountEntry as the
 * type parameter. Help prints the property names those two commands accept. CLICommand.Help finds
 * the CommandName strings by reflection and lists them, so renaming one changes the command users
 * must type.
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
    public class BankAccountCommand : EntryCommand
    {
        [CommandName(CommandName = "Add-Entry-BankAccount")]
        public bool Add(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Add<BankAccountEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Update-Entry-BankAccount")]
        public bool Update(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Update<BankAccountEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Help-Entry-BankAccount")]
        public override bool Help(KeyValuePair<string, string>[] args, string outputPath)
        {
            // When IsEmpty reports no arguments, only the two valid help topics are shown, and the
            // call still returns true.
            if (args.IsEmpty())
            {
                Console.WriteLine("Need an argument :");
                Console.WriteLine("-Add");
                Console.WriteLine("-Update");
                return true;
            }

            // Only keys are checked and values are ignored. The first key equal to Add or Update
            // prints the list and ends the loop, so the list appears once even if both keys are
            // given. False means no key matched.
            foreach (var arg in args)
            {
                if (arg.Key == "Add" || arg.Key == "Update")
                {
                    Console.WriteLine("Properties for BankAccount entry :");
                    // BaseHelp gets the matched key, and its output comes before the bank-specific
                    // names listed below.
                    BaseHelp(arg.Key);
                    Console.WriteLine("- BankName");
                    Console.WriteLine("- BankBranch");
                    Console.WriteLine("- AccountType");
                    Console.WriteLine("- AccountOwner");
                    Console.WriteLine("- RoutingNumber");
                    Console.WriteLine("- PIN");
                    Console.WriteLine("- SWIFT");
                    Console.WriteLine("- Phone");
                    Console.WriteLine("- Address");
                    Console.WriteLine("- Contact");
                    return true;
                }
            }
            return false;
        }
    }
}
