/*
 * Static handlers for the vault commands and for listing a vault's entries. Each handler reads
 * named arguments, calls CLIHubManager, Exporter or Importer, converts the result with
 * HandleResponse and writes it to outputPath through ConsoleCLIHubHelper. Most of them return true
 * once a response is written, even when the operation failed; only Update returns false, for a
 * missing ID or a failed lookup. Only GetEntries prints its argument list when given no arguments.
 */
using Daldevel.Hub.CLI.Attributes;
using Daldevel.Hub.CLI.Helpers;
using Daldevel.Hub.CLI.Managers;
using Daldevel.Hub.Interoperability.Entities;
using Daldevel.Hub.Interoperability.Entities.Entries;
using Daldevel.Hub.Interoperability.Handler;
using Daldevel.Hub.Interoperability.Tool;
using Daldevel.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Daldevel.Hub.CLI.Commands
{
    [CommandClass]
    public static class VaultCommand
    {
        /// <summary>
        /// Arguments are ignored; every vault is requested.
        /// </summary>
        [CommandName(CommandName = "Get-Vaults")]
        public static bool GetAll(KeyValuePair<string, string>[] args, string outputPath)
        {
            if (CLIHubManager.blockCommandReWriteConsole == false)
                Console.WriteLine("Get vaults...");

            var result = Exporter.GetVaults(CLIHubManager.instance, null);

            var response = result.HandleResponse();

            ConsoleCLIHubHelper.WriteCommandResponse(response, outputPath);

            return true;
        }

        /// <summary>
        /// The last ID key wins. With no ID key, Guid.Empty is passed on, and a malformed ID makes
        /// new Guid throw FormatException.
        /// </summary>
        [CommandName(CommandName = "Get-Vault")]
        public static bool Get(KeyValuePair<string, string>[] args, string outputPath)
        {
            if (CLIHubManager.blockCommandReWriteConsole == false)
                Console.WriteLine("Get vault...");

            var vaultId = Guid.Empty;

            foreach (var arg in args)
            {
                switch (arg.Key)
                {
                    case "ID":
                        vaultId = new Guid(arg.Value);
                        break;
                }
            }

            var result = Exporter.GetVault(CLIHubManager.instance, vaultId, null);

            var response = result.HandleResponse();

            ConsoleCLIHubHelper.WriteCommandResponse(response, outputPath);

            return true;
        }

        /// <summary>
        /// Reads the ID the same way as Get: the last ID wins, and Guid.Empty is used when none is
        /// given.
        /// </summary>
        [CommandName(CommandName = "Delete-Vault")]
        public static bool Delete(KeyValuePair<string, string>[] args, string outputPath)
        {
            if (CLIHubManager.blockCommandReWriteConsole == false)
                Console.WriteLine("Delete vault...");

            var vaultId = Guid.Empty;

            foreach (var arg in args)
            {
                switch (arg.Key)
                {
                    case "ID":
                        vaultId = new Guid(arg.Value);
                        break;
                }
            }

            var result = CLIHubManager.instance.DeleteVault(vaultId);

            var response = result.HandleResponse();

            ConsoleCLIHubHelper.WriteCommandResponse(response, outputPath);

            return true;
        }

        /// <summary>
        /// Name and Description default to the empty string when absent, and the vault is still
        /// added with those values. Other keys are ignored.
        /// </summary>
        [CommandName(CommandName = "Add-Vault")]
        public static bool Add(KeyValuePair<string, string>[] args, string outputPath)
        {
            if (CLIHubManager.blockCommandReWriteConsole == false)
                Console.WriteLine("Add vault...");

            var vaultName = string.Empty;
            var vaultDescription = string.Empty;

            foreach (var arg in args)
            {
                switch (arg.Key)
                {
                    case "Name":
                        vaultName = arg.Value;
                        break;
                    case "Description":
                        vaultDescription = arg.Value;
                        break;
                }
            }

            var vault = new HubVault()
            {
                Name = vaultName,
                Description = vaultDescription
            };

            var result = Importer.AddVault(CLIHubManager.instance, vault);

            var response = result.HandleResponse();

            ConsoleCLIHubHelper.WriteCommandResponse(response, outputPath);

            return true;
        }


        /// <summary>
        /// Loads the stored repository by ID and wraps it in a HubVault. Only the Name and
        /// Description keys are applied to it. Both the changed vault and the loaded repository are
        /// then passed to Importer.UpdateVault. An empty value for Name or Description is applied
        /// as given.
        /// </summary>
        [CommandName(CommandName = "Update-Vault")]
        public static bool Update(KeyValuePair<string, string>[] args, string outputPath)
        {
            if (CLIHubManager.blockCommandReWriteConsole == false)
                Console.WriteLine("Update vault...");

            // A missing ID key yields the default pair, whose Value is null, so the check below
            // catches it as well as an empty value.
            var idArg = args.FirstOrDefault(a => a.Key == "ID").Value;

            if (string.IsNullOrEmpty(idArg))
            {
                Console.WriteLine("ID argument is required.");
                return false;
            }

            var vaultByIdResult = CLIHubManager.instance.GetAssetRepository(new Guid(idArg));

            // A failed lookup is written as an error message, not to outputPath.
            if (vaultByIdResult.Success == false)
            {
                ConsoleCLIHubHelper.WriteErrorMessage(vaultByIdResult.Message, vaultByIdResult.DetailedMessage);
                return false;
            }

            var repositoryToUpdate = vaultByIdResult.Data;

            var vaultToUpdate = new HubVault(repositoryToUpdate);

            foreach (var arg in args)
            {
                switch (arg.Key)
                {
                    case "Name":
                        vaultToUpdate.Name = arg.Value;
                        break;
                    case "Description":
                        vaultToUpdate.Description = arg.Value;
                        break;
                }
            }

            var result = Importer.UpdateVault(CLIHubManager.instance, vaultToUpdate, repositoryToUpdate);

            var response = result.HandleResponse();

            ConsoleCLIHubHelper.WriteCommandResponse(response, outputPath);

            return true;
        }

        /// <summary>
        /// Lists the entry summaries of the vault given by VaultID, then loads each entry in full.
        /// One response is built from the entries that loaded. If the summary call fails, only its
        /// Message is written. When arguments are given without VaultID, Guid.Empty is used.
        /// </summary>
        [CommandName(CommandName = "Get-Entries")]
        public static bool GetEntries(KeyValuePair<string, string>[] args, string outputPath)
        {
            if (args.IsEmpty())
            {
                Console.WriteLine("Arguments :");
                Console.WriteLine("- VaultID");
                Console.WriteLine("- Output");
                return true;
            }
            if (CLIHubManager.blockCommandReWriteConsole == false)
                Console.WriteLine("Get entries...");

            var vaultID = Guid.Empty;

            foreach (var arg in args)
            {
                switch (arg.Key)
                {
                    case "VaultID":
                        vaultID = new Guid(arg.Value);
                        break;
                }
            }

            var result = CLIHubManager.instance.GetEntrySummaries(vaultID);

            result = CLIHubManager.instance.GetEntrySummaries(vaultID);

            var entryList = new List<object>();

            string response;

            if (result.Success)
            {
                // With zero summaries the loop never runs, and the response is built from an empty
                // array with no progress shown.
                var count = result.Data.Length;
                for (var i = 0; i < count; i++)
                {
                    // Each entry is fetched one at a time, so N summaries cost N more calls;
                    // an entry that fails to load is left out, and its error is written.
                    var resultEntry = CLIHubManager.instance.GetEntry(result.Data[i].ID, true);

                    if (resultEntry.Success)
                        entryList.Add(resultEntry.Data);
                    else
                        ConsoleCLIHubHelper.WriteErrorMessage(resultEntry.Message, resultEntry.DetailedMessage);

                    // Progress counts the entries done, so the last report shows 100%.
                    ConsoleCLIHubHelper.ShowPercentProgress("Processing...", i + 1, count);
                }

                // Only entries that loaded are included; 5 summaries with 1 failed load give an
                // array of 4.
                response = Tool.BuildResponse(entryList.ToArray());
            }
            else
            {
                response = result.Message;
            }

            ConsoleCLIHubHelper.WriteCommandResponse(response, outputPath);

            return true;
        }
    }
}
