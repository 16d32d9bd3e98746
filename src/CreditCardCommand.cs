/*
 * Provides the credit card entry commands. Add and Update forward to EntryCommand's generic Add
 * and Update, with CreditCardEntry as the type parameter. Help writes the accepted property names
 * to the console. The attribute names registered here are the ones CLICommand.Help discovers and
 * prints.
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
    public class CreditCardCommand : EntryCommand
    {
        [CommandName(CommandName = "Add-Entry-CreditCard")]
        public bool Add(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Add<CreditCardEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Update-Entry-CreditCard")]
        public bool Update(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Update<CreditCardEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Help-Entry-CreditCard")]
        public override bool Help(KeyValuePair<string, string>[] args, string outputPath)
        {
            // With no arguments, Help shows the two topics and reports success by returning true.
            if (args.IsEmpty())
            {
                Console.WriteLine("Need an argument :");
                Console.WriteLine("-Add");
                Console.WriteLine("-Update");
                return true;
            }

            // The first key that is exactly Add or Update prints the list and returns true. Any
            // other keys before it are skipped without a message.
            foreach (var arg in args)
            {
                if (arg.Key == "Add" || arg.Key == "Update")
                {
                    Console.WriteLine("Properties for Credit Card entry :");
                    // The shared lines from BaseHelp, driven by the topic key, come first, then
                    // the card-specific names.
                    BaseHelp(arg.Key);
                    Console.WriteLine("- CardOwner");
                    Console.WriteLine("- CardType");
                    Console.WriteLine("- CardNumber");
                    Console.WriteLine("- ValidationCode");
                    Console.WriteLine("- Password");
                    Console.WriteLine("- PIN");
                    Console.WriteLine("- SecureCode");
                    Console.WriteLine("- VerifiedBy");
                    Console.WriteLine("- CustomerPhone");
                    Console.WriteLine("- IssuingBank");
                    Console.WriteLine("- InternationalPhone");
                    // Both validity dates are shown in year-month-day form in the help text.
                    Console.WriteLine("- ValidFrom (Ex. 2019-12-18)");
                    Console.WriteLine("- ValidUntil (Ex. 2019-12-18)");
                    return true;
                }
            }
            return false;
        }
    }
}
