/*
 * Handles document entries. Add and Update forward to EntryCommand's generic methods with
 * DocumentEntry. DownloadDocument fetches a stored document by ID through Importer.GetDocument and
 * writes its bytes under a target folder, but only after IsInsideFolder confirms that the file
 * name from the response resolves strictly inside that folder. Help covers the Add, Update and
 * Download topics.
 */
using Daldevel.Hub.CLI.Attributes;
using Daldevel.Hub.CLI.Helpers;
using Daldevel.Hub.CLI.Managers;
using Daldevel.Hub.Interoperability.Entities;
using Daldevel.Hub.Interoperability.Entities.Entries;
using Daldevel.Hub.Interoperability.Entities.Entries.Constants.Properties;
using Daldevel.Hub.Interoperability.Handler;
using Daldevel.Hub.Interoperability.Tool;
using Daldevel.Utils;
using System;
using System.Collections.Generic;
using System.IO;

namespace Daldevel.Hub.CLI.Commands
{
    [CommandClass]
    public class DocumentCommand : EntryCommand
    {
        [CommandName(CommandName = "Add-Entry-Document")]
        public new bool Add(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Add<DocumentEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Update-Entry-Document")]
        public new bool Update(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Update<DocumentEntry>(args, outputPath);
        }

        
        [CommandName(CommandName = "Download-Entry-Document")]
        public bool DownloadDocument(KeyValuePair<string, string>[] args, string outputPath)
        {
            // With no arguments it prints help for "Download", the arguments that it reads.
            if (args.IsEmpty())
            {
                return Help(new KeyValuePair<string, string>[] { new KeyValuePair<string, string>("Download", string.Empty) }, outputPath);
            }

            // The progress line is suppressed when CLIHubManager.blockCommandReWriteConsole is
            // set; error messages and the final response are written either way.
            if (!CLIHubManager.blockCommandReWriteConsole)
            {
                Console.WriteLine("Download document...");
            }

            // Unknown keys are ignored, and a repeated key keeps its last value; if ID is never
            // given, Guid.Empty is the ID that gets requested.
            Guid id = Guid.Empty;
            string targetPath = "";

            foreach (var arg in args)
            {
                switch (arg.Key)
                {
                    case "ID":
                        // The Guid constructor throws FormatException for a malformed ID rather
                        // than returning false.
                        id = new Guid(arg.Value);
                        break;
                    case "TargetFolderPath":
                        targetPath = arg.Value;
                        break;
                }
            }

            if (targetPath == string.Empty)
            {
                ConsoleCLIHubHelper.WriteErrorMessage("The target folder for download cannot be empty.", "");
                return false;
            }

            var request = Importer.GetDocument(CLIHubManager.instance, id);

            if (request.Success)
            {
                // Path.Combine returns the file name alone when that name is rooted, so the check
                // below has to catch absolute names as well as ones with .. segments.
                string filePath = Path.Combine(targetPath, request.Data.Filename);

                if (!IsInsideFolder(targetPath, filePath))
                {
                    ConsoleCLIHubHelper.WriteErrorMessage("The document file name is not valid.", request.Data.Filename);
                    return false;
                }

                // File.WriteAllBytes replaces any existing file of the same name.
                File.WriteAllBytes(filePath, request.Data.File);
                ConsoleCLIHubHelper.WriteCommandResponse("Downloaded to " + filePath, outputPath);
                return true;
            }

            ConsoleCLIHubHelper.WriteErrorMessage(request.Message, request.DetailedMessage);
            return false;
        }

        /// <summary>
        /// Example: folder C:\out\ is trimmed to C:\out and given one separator back, so the prefix
        /// is C:\out\. The name ..\x.txt resolves to C:\x.txt and fails the check, and
        /// C:\outside\x.txt also fails because the prefix ends in a separator. The length test
        /// rejects a path that resolves to the folder itself. Matching ignores case on every
        /// platform.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            string baseFull = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase) && full.Length > baseFull.Length;
        }

        [CommandName(CommandName = "Help-Entry-Document")]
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
                // Download is tested before Add and Update for each argument in turn, so the first
                // argument whose key matches any topic decides the output.
                if (arg.Key == "Download")
                {
                    Console.WriteLine("Arguments :");
                    Console.WriteLine("- ID");
                    Console.WriteLine("- TargetFolderPath");
                    return true;
                }

                if (arg.Key == "Add" || arg.Key == "Update")
                {
                    Console.WriteLine("Properties for Document entry :");
                    BaseHelp(arg.Key);
                    Console.WriteLine("- Extension (Ex. .docx, .png, ...)");
                    Console.WriteLine("- File (Base64) OR Filepath");
                    return true;
                }
            }

            return false;
        }
    }
}
