/*
 * Provides the command line entry commands. Add and Update forward their arguments and output path
 * to EntryCommand's generic methods with CommandLineEntry as the type parameter. Help prints the
 * properties that either command accepts. Each method name users type comes from its CommandName
 * attribute, which the reflection scan in CLICommand.Help also reads.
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
    public class CommandLineCommand : EntryCommand
    {
        [CommandName(CommandName = "Add-Entry-CommandLine")]
        public bool Add(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Add<CommandLineEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Update-Entry-CommandLine")]
        public bool Update(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Update<CommandLineEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Help-Entry-CommandLine")]
        public override bool Help(KeyValuePair<string, string>[] args, string outputPath)
        {
            // With no arguments, Help only names the two topics and still returns true, so an
            // empty call counts as handled.
            if (args.IsEmpty())
            {
                Console.WriteLine("Need an argument :");
                Console.WriteLine("-Add");
                Console.WriteLine("-Update");
                return true;
            }

            // Matching is on exact, case-sensitive keys. An argument such as "add" matches nothing
            // and leads to the false return after the loop.
            foreach (var arg in args)
            {
                if (arg.Key == "Add" || arg.Key == "Update")
                {
                    Console.WriteLine("Properties for Command Line entry :");
                    // BaseHelp takes the topic key and writes its lines before the command line
                    // properties that follow.
                    BaseHelp(arg.Key);
                    Console.WriteLine("- Host");
                    Console.WriteLine("- Run");
                    Console.WriteLine("- WorkingDirectory");
                    Console.WriteLine("- ProcessName");
                    Console.WriteLine("- Username");
                    Console.WriteLine("- Password");
                    Console.WriteLine("- Domain");
                    Console.WriteLine("- EmbeddedWaitTime");
                    // The help text asks for 0 or 1 here rather than a word, and it does the same
                    // for the yes/no flags of other entry types.
                    Console.WriteLine("- UseDefaultWorkingDirectory (0: No, 1: Yes)");
                    return true;
                }
            }
            return false;
        }
    }
}
