/*
 * Handles SSH port-forward entries, which can carry several forwards. Add and Update delegate to
 * EntryCommand's generic methods with SSHPortForwardEntry. The HandleSpecificProperties override
 * catches keys that end in a number: the digits choose a 1-based slot in the entry's PortForwards
 * list, HandlePortForwardProperty parses that number and appends a PropPortForward when the slot
 * is empty, and reflection then sets the property named by the rest of the key. Help lists these
 * indexed keys.
 */
using Daldevel.Hub.CLI.Attributes;
using Daldevel.Hub.CLI.Helpers;
using Daldevel.Hub.Interoperability.Entities.Entries;
using Daldevel.Hub.Interoperability.Entities.Entries.Constants.Properties;
using Daldevel.Hub.Interoperability.Entities.Entries.Property;
using Daldevel.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Daldevel.Hub.CLI.Commands
{
    [CommandClass]
    public class SSHPortForwardCommand : EntryCommand
    {
        [CommandName(CommandName = "Add-Entry-SSHPortForward")]
        public new bool Add(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Add<SSHPortForwardEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Update-Entry-SSHPortForward")]
        public new bool Update(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Update<SSHPortForwardEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Help-Entry-SSHPortForward")]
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
                    Console.WriteLine("Properties for SSHPortForward entry :");
                    BaseHelp(arg.Key);
                    Console.WriteLine("- Host");
                    Console.WriteLine("- HostPort");
                    Console.WriteLine("- Username");
                    Console.WriteLine("- Password");
                    Console.WriteLine("- Domain");
                    Console.WriteLine("- AlwaysAskForPassword (0: No, 1: Yes)");
                    // The {index} suffix is the 1-based position that HandleSpecificProperties
                    // uses to choose the forward.
                    Console.WriteLine("- Mode{index} (0: Local, 1: Remote, 2: Dynamic) (Ex. Mode1, Mode2, ...)");
                    Console.WriteLine("- Source{index} (Ex. Source1, Source2, ...)");
                    Console.WriteLine("- SourcePort{index} (Ex. SourcePort1, SourcePort2, ...)");
                    Console.WriteLine("- Destination{index} (Ex. Destination1, Destination2, ...)");
                    Console.WriteLine("- DestinationPort{index} (Ex. DestinationPort1, DestinationPort2, ...)");
                    Console.WriteLine("- PrivateKeyType (0: No private key, 2: Data)");
                    Console.WriteLine("- PrivateKeyPassPhrase");
                    Console.WriteLine("- PrivateKeyPromptForPassPhrase (0: No, 1: Yes)");
                    Console.WriteLine("- PrivateKeyData OR PrivateKeyDataFilePath");
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Indexed keys such as Mode1 or SourcePort2 set that forward's property; other keys go on to
        /// the shared handling.
        /// </summary>
        protected override bool HandleSpecificProperties<T>(KeyValuePair<string, string> arg, ref T entryToAdd)
        {
            var portForward = entryToAdd as SSHPortForwardEntry;
            // Trailing digits are stripped to get the property name, so SourcePort2 becomes
            // SourcePort; the lookup is case-sensitive and finds only public properties.
            var property = typeof(PropPortForward).GetProperty(arg.Key.TrimEnd('1', '2', '3', '4', '5', '6', '7', '8', '9', '0'));

            // Because || short-circuits, a key with no matching property never reaches
            // HandlePortForwardProperty, so it adds no empty forward before returning false.
            if (property == null || !HandlePortForwardProperty(arg.Key, portForward, out var portForwardIndex))
                return false;

            // The value is assigned as the raw argument string, with no conversion, to the forward
            // at position index - 1.
            property.SetValue(portForward.PortForwards[portForwardIndex - 1], arg.Value);
            return true;
        }

        private static bool HandlePortForwardProperty(string key, SSHPortForwardEntry portForward, out int portForwardIndex)
        {
            // Example: Mode1 gives propName Mode, and Replace then removes it to leave 1. A key
            // with no trailing digits leaves an empty string, which fails to parse.
            var propName = key.TrimEnd('1', '2', '3', '4', '5', '6', '7', '8', '9', '0');
            var isParsed = int.TryParse(key.Replace(propName, string.Empty), out var index);

            if (!isParsed)
            {
                portForwardIndex = -1;
                return false;
            }

            // At most one forward is appended per call. Tracing Mode1 then Source1 on an empty
            // list: Mode1 appends one forward and sets element 0, and Source1 finds element 0 and
            // sets its Source.
            if (portForward.PortForwards.ElementAtOrDefault(index - 1) == null)
            {
                portForward.PortForwards.Add(new PropPortForward());
            }

            portForwardIndex = index;
            return true;
        }
    }
}
