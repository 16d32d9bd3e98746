/*
 * Handles wireless router entries, whose command names use WirelessRouter while the class and
 * entry type use Wifi. Add and Update forward to EntryCommand's generic methods with WifiEntry,
 * and Help prints the router properties after the shared ones from BaseHelp.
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
    public class WifiCommand : EntryCommand
    {

        /// <summary>
        /// The attribute names the command Add-Entry-WirelessRouter, and new hides the inherited
        /// non-generic Add.
        /// </summary>
        [CommandName(CommandName = "Add-Entry-WirelessRouter")]
        public new bool Add(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Add<WifiEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Update-Entry-WirelessRouter")]
        public new bool Update(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Update<WifiEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Help-Entry-WirelessRouter")]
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
                // Matching is case-sensitive and stops at the first Add or Update key.
                if (arg.Key == "Add" || arg.Key == "Update")
                {
                    Console.WriteLine("Properties for Wireless router entry :");
                    BaseHelp(arg.Key);
                    Console.WriteLine("- StationName");
                    Console.WriteLine("- StationPassword");
                    Console.WriteLine("- WirelessNetworkPassword");
                    Console.WriteLine("- IPAddress");
                    Console.WriteLine("- AttachStoragePassword");
                    Console.WriteLine("- AirportID");
                    Console.WriteLine("- SupportPhone");
                    Console.WriteLine("- NetworkName");
                    // WirelessSecurity takes the numeric code shown, from 0 for no security to 4
                    // for WPA2 Enterprise; Help does not validate it.
                    Console.WriteLine("- WirelessSecurity (0: No security, 1: WEP, 2: WPA, 3: WPA2 Personal, 4: WPA2 Enterprise)");
                    return true;
                }
            }

            // Returned when no argument key names a help topic, for example Download.
            return false;
        }
    }
}
