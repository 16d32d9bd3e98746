/*
 * Website-entry commands. Add and Update forward to the generic EntryCommand methods with
 * WebsiteEntry as T. Because Add<T> calls the virtual Help, Add-Entry-Website with no arguments
 * prints the Add property list from the override here. HandleSpecificProperties is not overridden,
 * so every key is set by reflection on WebsiteEntry.
 */
using Daldevel.Hub.CLI.Attributes;
using Daldevel.Hub.Interoperability.Common;
using Daldevel.Hub.Interoperability.Entities.Entries;
using Daldevel.Utils;
using System;
using System.Collections.Generic;

namespace Daldevel.Hub.CLI.Commands
{
    [CommandClass]
    public class WebsiteCommand : EntryCommand
    {
        [CommandName(CommandName = "Add-Entry-Website")]
        public bool Add(KeyValuePair<string, string>[] args, string outputPath)
        {
            return this.Add<WebsiteEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Update-Entry-Website")]
        public bool Update(KeyValuePair<string, string>[] args, string outputPath)
        {
            return this.Update<WebsiteEntry>(args, outputPath);
        }

        /// <summary>
        /// With no arguments it lists the two modes and returns true. At the first "Add" or
        /// "Update" key it prints the shared lines through BaseHelp, then the website keys, and
        /// returns true. Without such a key it returns false.
        /// </summary>
        [CommandName(CommandName = "Help-Entry-Website")]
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
                    Console.WriteLine("Properties for Website entry :");
                    this.BaseHelp(arg.Key);
                    Console.WriteLine("- Urls (First: Main Url, Others: Equivalent Urls)");
                    Console.WriteLine("- Username");
                    Console.WriteLine("- Password");
                    Console.WriteLine("- Domain");
                    Console.WriteLine("- MatchDtcTypes (1: Base domain, 2: Host, 3: Start with, 4: RegEx, 5: Exact, 6: Never) (First: Main Url, Others: Equivalent Urls)");
                    Console.WriteLine("- ExtEnabled (0: No, 1: Yes)");
                    return true;
                }
            }

            return false;
        }
    }
}
