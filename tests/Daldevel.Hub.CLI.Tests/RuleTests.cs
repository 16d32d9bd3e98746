/*
 * Checks the exit codes and exact messages of the program's refusal and error paths. These cover
 * missing or empty IDs, argument lists printed when no arguments are given, a document name that
 * climbs out of the target folder, unknown commands and IDs that match nothing. Each case calls
 * Program.Main through the shared fixture's Run.
 */
using System;
using System.IO;
using Xunit;
using static Daldevel.Hub.CLI.Tests.HubFixture;

namespace Daldevel.Hub.CLI.Tests
{
    /// <summary>
    /// The rules and error paths that the jobs rest on.
    /// </summary>
    [Collection("Hub")]
    public class RuleTests
    {
        private readonly HubFixture hub;

        public RuleTests(HubFixture hub)
        {
            this.hub = hub;
        }

        /// <summary>
        /// Each case leaves the ID out or gives it empty; for Update-Entry-Alarm one case gives
        /// Guid.Empty, which must be refused in the same way.
        /// </summary>
        [Theory]
        [InlineData("Delete-Entry", "-ID", "", "ID argument is required.")]
        [InlineData("Get-Entry", "-ID", "", "ID argument is required.")]
        [InlineData("Update-Vault", "-Name", "x", "ID argument is required.")]
        [InlineData("Update-Entry-Alarm", "-ID", "00000000-0000-0000-0000-000000000000", "You need an ID to update")]
        [InlineData("Update-Entry-Alarm", "-Name", "x", "You need an ID to update")]
        [InlineData("Update-Entry-Alarm", "-ID", "", "You need an ID to update")]
        public void RequiredID_LeftOut_StopsWithItsMessage(string command, string key, string value, string message)
        {
            var (code, output) = Run(command, key, value);

            Assert.Equal(1, code);
            // The message must be the whole output, apart from surrounding whitespace.
            Assert.Equal(message, output.Trim());
        }

        /// <summary>
        /// Called with no arguments, these commands print their argument list under the given title
        /// and exit with 0; each argument stands on a line of its own.
        /// </summary>
        [Theory]
        [InlineData("Add-Entry-Alarm", "Properties for Alarm entry :", "- VaultID")]
        [InlineData("Update-Entry-Alarm", "Properties for Alarm entry :", "- ID")]
        [InlineData("Download-Entry-Document", "Arguments :", "- TargetFolderPath")]
        public void NoArguments_PrintTheArgumentList(string command, string title, string argument)
        {
            var (code, output) = Run(command);

            Assert.Equal(0, code);
            Assert.StartsWith(title, output);
            Assert.Contains(argument + Environment.NewLine, output);
        }

        [Fact]
        public void DownloadEntryDocument_RefusesANameThatLeavesTheFolder()
        {
            var vaultId = AddVault("Escape");
            // -File passes the content inline instead of reading a file. The name "../outside"
            // would point one level above the target folder.
            var entryId = (string)RunJson("Add-Entry-Document", "-VaultID", vaultId, "-Name", "../outside", "-Extension", ".txt", "-File", "aGk=")["ID"];
            var target = Directory.CreateDirectory(Path.Combine(hub.Folder, "inside")).FullName;

            var (code, output) = Run("Download-Entry-Document", "-ID", entryId, "-TargetFolderPath", target);

            Assert.Equal(1, code);
            Assert.Contains("Error : The document file name is not valid.", output);
            // The target is Folder/inside, so "../outside" plus ".txt" would land at
            // Folder/outside.txt; that file must not exist.
            Assert.False(File.Exists(Path.Combine(hub.Folder, "outside.txt")));
        }

        [Fact]
        public void UnknownCommand_SaysSoAndFails()
        {
            var (code, output) = Run("Get-Vault-Please");

            Assert.Equal(1, code);
            Assert.Contains("Unknown command : Get-Vault-Please", output);
        }

        /// <summary>
        /// Not-found cases differ: the read commands and Update-Entry-Alarm exit with 0 and print a
        /// plain message, while Update-Vault and Download-Entry-Document exit with 1 and print an
        /// "Error : " prefix.
        /// </summary>
        [Theory]
        [InlineData("Get-Vault", 0, "Vault not found.")]
        [InlineData("Update-Vault", 1, "Error : Vault not found.")]
        [InlineData("Get-Entries", 0, "Vault not found.")]
        [InlineData("Get-Entry", 0, "Entry not found.")]
        [InlineData("Update-Entry-Alarm", 0, "Entry not found.")]
        [InlineData("Download-Entry-Document", 1, "Error : Entry not found.")]
        public void UnknownID_IsAnsweredAsAFailure(string command, int expectedCode, string message)
        {
            // Get-Entries is the only command here that takes the vault's ID under -VaultID.
            var key = command == "Get-Entries" ? "-VaultID" : "-ID";

            // A fresh GUID matches nothing in the store. -TargetFolderPath is passed to every
            // command so that Download-Entry-Document has a folder.
            var (code, output) = Run(command, key, Guid.NewGuid().ToString(), "-TargetFolderPath", hub.Folder);

            Assert.Equal(expectedCode, code);
            // Only the start is compared, so text printed after the message does not fail the
            // test.
            Assert.StartsWith(message, output);
        }
    }
}
