/*
 * Provides the credential-entry commands: Add and Update call EntryCommand's generic Add and
 * Update with CredentialEntry, and Help prints usage. Per-key argument handling is overridden to
 * go through HandleCredentialProperties, as ComputerCommand also does.
 */
using Daldevel.Hub.CLI.Attributes;
using Daldevel.Hub.Interoperability.Entities.Entries;
using Daldevel.Utils;
using System;
using System.Collections.Generic;

namespace Daldevel.Hub.CLI.Commands
{
    [CommandClass]
    public class CredentialCommand : EntryCommand
    {
        [CommandName(CommandName = "Add-Entry-Credential")]
        public new bool Add(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Add<CredentialEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Update-Entry-Credential")]
        public new bool Update(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Update<CredentialEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Help-Entry-Credential")]
        public override bool Help(KeyValuePair<string, string>[] args, string outputPath)
        {
            // With no arguments, Help still returns true after it prints the two topics it
            // accepts.
            if (args.IsEmpty())
            {
                Console.WriteLine("Need an argument :");
                Console.WriteLine("-Add");
                Console.WriteLine("-Update");
                return true;
            }

            foreach (var arg in args)
            {
                // Only the exact keys Add or Update match; the first one found prints the list and
                // ends the method.
                if (arg.Key == "Add" || arg.Key == "Update")
                {
                    Console.WriteLine("Properties for Credential entry :");
                    BaseHelp(arg.Key);
                    Console.WriteLine("- Username");
                    Console.WriteLine("- Password");
                    Console.WriteLine("- Domain");
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns whatever HandleCredentialProperties returns for this key. The entry is passed by
        /// reference, so that method may replace it as well as set its properties.
        /// </summary>
        protected override bool HandleSpecificProperties<T>(KeyValuePair<string, string> arg, ref T entryToAdd)
        {
            return HandleCredentialProperties(arg, ref entryToAdd);
        }
    }
}
