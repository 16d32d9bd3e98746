/*
 * Handlers for the hub entry commands. Each one reads key/value arguments, calls CLIHubManager or
 * Importer, turns the result into a response with HandleResponse and writes it to outputPath. The
 * static Delete and Get commands only read an ID. The generic Add and Update build or load an
 * entry of type T and fill its properties from the arguments by reflection. Subclasses override
 * Help to supply per-type help text and HandleSpecificProperties to claim keys before reflection
 * sees them. Argument keys are matched case-sensitively, and the progress line is printed only
 * while blockCommandReWriteConsole is false.
 */
using Daldevel.Hub.CLI.Attributes;
using Daldevel.Hub.CLI.Helpers;
using Daldevel.Hub.CLI.Managers;
using Daldevel.Hub.Interoperability.Common;
using Daldevel.Hub.Interoperability.Entities;
using Daldevel.Hub.Interoperability.Entities.Entries;
using Daldevel.Hub.Interoperability.Entities.Entries.Property;
using Daldevel.Hub.Interoperability.Handler;
using Daldevel.Hub.Interoperability.Tool;
using Daldevel.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Daldevel.Hub.CLI.Commands
{
    [CommandClassAttribute]
    public class EntryCommand
    {
        /// <summary>
        /// With no arguments it prints the expected keys and returns true without deleting. A
        /// missing or blank ID returns false, and a malformed ID makes new Guid throw
        /// FormatException.
        /// </summary>
        [CommandName(CommandName = "Delete-Entry")]
        public static bool Delete(KeyValuePair<string, string>[] args, string outputPath)
        {
            if(args.IsEmpty())
            {
                Console.WriteLine("Arguments :");
                Console.WriteLine("- ID");
                return true;
            }
            if (CLIHubManager.blockCommandReWriteConsole == false)
                Console.WriteLine("Delete entry...");

            // When no ID key is present, FirstOrDefault yields the default pair, whose Value is
            // null, so the check below treats a missing key and an empty value alike. Only the
            // first ID key is used.
            var idArg = args.FirstOrDefault(x => x.Key == "ID");

            if (string.IsNullOrEmpty(idArg.Value))
            {
                Console.WriteLine("ID argument is required.");
                return false;
            }

            var result = CLIHubManager.instance.DeleteEntry(new Guid(idArg.Value));

            var response = result.HandleResponse();

            ConsoleCLIHubHelper.WriteCommandResponse(response, outputPath);

            return true;
        }

        [CommandName(CommandName = "Get-Entry")]
        public static bool Get(KeyValuePair<string, string>[] args, string outputPath)
        {
            if (args.IsEmpty())
            {
                Console.WriteLine("Arguments :");
                Console.WriteLine("- ID");
                Console.WriteLine("- Output");
                return true;
            }
            if (CLIHubManager.blockCommandReWriteConsole == false)
                Console.WriteLine("Get entry...");

            var entryID = string.Empty;

            // When ID is given more than once, the loop keeps the last value.
            foreach (var arg in args)
            {
                switch (arg.Key)
                {
                    case "ID":
                        entryID = arg.Value;
                        break;
                }
            }

            // Only an absent ID key or an ID given with an empty value is refused here.
            if (entryID == string.Empty)
            {
                Console.WriteLine("ID argument is required.");
                return false;
            }

            var result = CLIHubManager.instance.GetEntry(new Guid(entryID), true);

            var response = result.HandleResponse();

            ConsoleCLIHubHelper.WriteCommandResponse(response, outputPath);

            return true;
        }

        /// <summary>
        /// The base returns false. Add calls this with the key "Add" when it gets no arguments, and
        /// WebsiteCommand overrides it to print the property list.
        /// </summary>
        public virtual bool Help(KeyValuePair<string, string>[] args, string outputPath)
        {            
            return false;
        }

        /// <summary>
        /// Each argument is offered first to HandleSpecificProperties. If that does not claim it,
        /// the key is looked up as a public property of T by exact name, and unknown keys are
        /// silently ignored. The method returns true once the import is attempted, whether it
        /// succeeds or fails; a failure goes to WriteErrorMessage instead of the output path.
        /// </summary>
        protected bool Add<T>(KeyValuePair<string, string>[] args, string outputPath)
            where T : HubEntry, new()
        {
            // The entry is created before the argument check because its type name is needed for
            // the progress line.
            var entryToAdd = new T();

            var entryType = typeof(T);

            if(args.IsEmpty())
            {
                // With no arguments, the result is whatever Help returns for "Add": false in the
                // base, true from WebsiteCommand.
                return Help(new KeyValuePair<string, string>[] { new KeyValuePair<string, string>("Add", string.Empty) }, outputPath);
            }
            if (CLIHubManager.blockCommandReWriteConsole == false)
                Console.WriteLine($"Add new {entryToAdd.GetEntryTypeName()} entry...");

            foreach (var arg in args)
            {
                if (!this.HandleSpecificProperties(arg, ref entryToAdd))
                {
                    var entryTypeProperty = entryType.GetProperty(arg.Key);

                    if (entryTypeProperty != null)
                    {
                        // The value is dynamic so it can become a Guid or a string array. If the
                        // converted type does not match the property, SetValue throws
                        // ArgumentException.
                        dynamic value = arg.Value;

                        switch (arg.Key)
                        {
                            case "VaultID":
                            case "ID":
                                value = new Guid(arg.Value);
                                break;
                            case "Tags":
                                // Split keeps spaces and empty parts, so "a, b," becomes "a", " b"
                                // and "".
                                value = arg.Value.Split(',');
                                break;
                        }

                        entryTypeProperty.SetValue(entryToAdd, value);
                    }
                }
            }

            var result = Importer.AddEntry(CLIHubManager.instance, entryToAdd);

            if (result.Success)
                ConsoleCLIHubHelper.WriteCommandResponse(result.HandleResponse(), outputPath);
            else
                ConsoleCLIHubHelper.WriteErrorMessage(result.Message, result.DetailedMessage);

            return true;
        }

        /// <summary>
        /// Loads the stored asset entry by ID, converts it to T, and overlays the arguments with
        /// the same rules as Add. It then passes both the changed entry and the original asset to
        /// Importer.UpdateEntry. Unlike Add, an empty argument list shows help but always returns
        /// true, and a failed lookup writes its response and returns true.
        /// </summary>
        protected bool Update<T>(KeyValuePair<string, string>[] args, string outputPath)
            where T : HubEntry, new()
        {
            var entryType = typeof(T);

            if (args.IsEmpty())
            {
                Help(new KeyValuePair<string, string>[] { new KeyValuePair<string, string>("Update", string.Empty) }, outputPath);
                return true;
            }

            if (CLIHubManager.blockCommandReWriteConsole == false)
                Console.WriteLine($"Update {new T().GetEntryTypeName()} entry...");

            // A missing ID key, or one given with no value, counts as the empty ID, which the check
            // below refuses.
            var entryIDValue = args.FirstOrDefault(a => a.Key == "ID").Value;
            // A malformed ID makes new Guid throw FormatException here, before any lookup.
            var entryID = string.IsNullOrEmpty(entryIDValue) ? Guid.Empty : new Guid(entryIDValue);

            if (entryID == Guid.Empty)
            {
                Console.WriteLine("You need an ID to update");
                return false;
            }

            var assetEntryByIdResult = CLIHubManager.instance.GetAssetEntry(entryID, false);

            if (assetEntryByIdResult.Success == false)
            {
                ConsoleCLIHubHelper.WriteCommandResponse(assetEntryByIdResult.HandleResponse(), outputPath);
                return true;
            }

            var entryAsset = assetEntryByIdResult.Data;

            // The cast throws InvalidCastException when the stored entry converts to a type other
            // than T, for example when updating a non-website entry through Update-Entry-Website.
            var entryToUpdate = (T)CLIHubManager.instance.ConvertAssetEntryToHubEntry(entryAsset);

            foreach (var arg in args)
            {
                if(this.HandleSpecificProperties(arg, ref entryToUpdate) == false)
                {
                    var entryTypeProperty = entryType.GetProperty(arg.Key);

                    if (entryTypeProperty != null)
                    {
                        dynamic value = arg.Value;

                        switch (arg.Key)
                        {
                            // When T has an ID property, it is set again to the value already used
                            // for the lookup.
                            case "ID":
                            case "VaultID":
                                value = new Guid(arg.Value);
                                break;
                            case "Tags":
                                value = arg.Value.Split(',');
                                break;
                        }

                        entryTypeProperty.SetValue(entryToUpdate, value);
                    }
                }
            }

            var updateEntryResult = Importer.UpdateEntry(CLIHubManager.instance, entryToUpdate, entryAsset);

            if (updateEntryResult.Success)
                ConsoleCLIHubHelper.WriteCommandResponse(updateEntryResult.HandleResponse(), outputPath);
            else
                ConsoleCLIHubHelper.WriteErrorMessage(updateEntryResult.Message, updateEntryResult.DetailedMessage);

            return true;
        }

        /// <summary>
        /// A key that names a PropCredential property is set on the entry's Credential.
        /// SourceCredentialID is parsed as a Guid and every other key is set as a string. It
        /// returns false for any other key so the caller falls back to the entry's own properties.
        /// </summary>
        protected bool HandleCredentialProperties<T>(KeyValuePair<string, string> arg, ref T entryToAdd)
            where T : HubEntry
        {
            var credentialProperty = typeof(PropCredential).GetProperty(arg.Key);

            if (credentialProperty != null)
            {
                dynamic value = arg.Value;

                if (arg.Key == "SourceCredentialID")
                    value = new Guid(arg.Value);

                credentialProperty.SetValue(entryToAdd.Credential, value);
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The base claims no keys, so every argument reaches the reflection step in Add and
        /// Update. An override returns true for the keys it has set itself.
        /// </summary>
        protected virtual bool HandleSpecificProperties<T>(KeyValuePair<string, string> arg, ref T entryToAdd)
            where T : HubEntry
        {
            return false;
        }

        /// <summary>
        /// It prints the key each mode needs: VaultID for "Add", ID for "Update". Any other
        /// commandType gets only the common Name and Tags lines.
        /// </summary>
        protected void BaseHelp(String commandType)
        {
            switch (commandType)
            {
                case "Add":
                    Console.WriteLine("- VaultID");
                    break;
                case "Update":
                    Console.WriteLine("- ID");
                    break;
            }
            Console.WriteLine("- Name");
            Console.WriteLine("- Tags (Ex: tag1,tag2,tag3,...)");
        }
    }
}
