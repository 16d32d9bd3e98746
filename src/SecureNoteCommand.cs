/*
 * Provides the secure note entry commands. Add and Update forward to EntryCommand with
 * SecureNoteEntry as the type parameter. Help prints Note as the only property this type adds to
 * the BaseHelp output.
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
    public class SecureNoteCommand : EntryCommand
    {
        [CommandName(CommandName = "Add-Entry-SecureNote")]
        public bool Add(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Add<SecureNoteEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Update-Entry-SecureNote")]
        public bool Update(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Update<SecureNoteEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Help-Entry-SecureNote")]
        public override bool Help(KeyValuePair<string, string>[] args, string outputPath)
        {
            // An empty call lists the two topics and returns true instead of false.
            if (args.IsEmpty())
            {
                Console.WriteLine("Need an argument :");
                Console.WriteLine("-Add");
                Console.WriteLine("-Update");
                return true;
            }

            // Keys are matched exactly and the first match ends the method, so repeating a topic
            // prints nothing extra.
            foreach (var arg in args)
            {
                if (arg.Key == "Add" || arg.Key == "Update")
                {
                    Console.WriteLine("Properties for Secure note entry :");
                    BaseHelp(arg.Key);
                    // Note is the only extra field, so a note entry is described by the shared
                    // properties plus this one.
                    Console.WriteLine("- Note");
                    return true;
                }
            }
            // False is returned when arguments were given but none named a topic.
            return false;
        }
    }
}
