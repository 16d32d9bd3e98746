/*
 * Runs each command through Program.Main, using the fixture's Run and RunJson helpers, and checks
 * its exit code, console output or stored data. The tests share one store, so each one makes its
 * own vault and finds its items by the IDs that the add commands return. That way, vaults and
 * entries left by other tests cannot change the outcome. The sign-in tests call Logout or whoami
 * first, so they do not depend on the state left by earlier tests.
 */
using Daldevel.Hub.CLI.Managers;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using Xunit;
using static Daldevel.Hub.CLI.Tests.HubFixture;

namespace Daldevel.Hub.CLI.Tests
{
    /// <summary>
    /// One short test a job, through the program's start.
    /// </summary>
    [Collection("Hub")]
    public class JobTests
    {
        private readonly HubFixture hub;

        public JobTests(HubFixture hub)
        {
            this.hub = hub;
        }

        [Fact]
        public void Help_ListsTheCommandsOfEveryClass()
        {
            // With no arguments the program prints its help and exits with 0.
            var (code, output) = Run();

            Assert.Equal(0, code);
            // Each name must stand on its own line, so "Help" is not matched merely as the start
            // of "Help-Entry-WirelessRouter".
            foreach (var command in new[] { "Help", "Logout", "whoami", "Get-Vaults", "Delete-Entry", "Add-Entry-Wayk", "Help-Entry-WirelessRouter", "Download-Entry-Document" })
                Assert.Contains(Environment.NewLine + command + Environment.NewLine, output);
        }

        [Fact]
        public void WhoAmI_SignsInByTheDeviceFlowOnceThenPrintsTheUser()
        {
            // Forces the next whoami to go through the device flow, whatever earlier tests did.
            Run("Logout");

            var (code, output) = Run("whoami");
            // The second call reuses the saved session, so its output is only the quoted user
            // name.
            var (_, again) = Run("whoami");

            Assert.Equal(0, code);
            Assert.Contains("To sign in, go to", output);
            Assert.Contains($"\"{User}\"", output);
            Assert.Equal($"\"{User}\"", again.Trim());
        }

        [Fact]
        public void Logout_MakesTheNextCommandSignInAgain()
        {
            // Makes sure a session exists, so Logout has one to clear.
            Run("whoami");

            var (code, output) = Run("Logout");

            Assert.Equal(0, code);
            Assert.Contains("you successfully logged out", output);
            Assert.Contains("To sign in, go to", Run("whoami").Output);
        }

        [Fact]
        public void AddVault_IsListedByGetVaults()
        {
            var vaultId = AddVault("Home");

            // Single fails if the ID matches no vault or more than one; filtering by ID ignores
            // the vaults that other tests add.
            var vault = RunJson("Get-Vaults").Single(v => (string)v["ID"] == vaultId);

            Assert.Equal("Home", (string)vault["Name"]);
            Assert.Equal("Home vault", (string)vault["Description"]);
        }

        [Fact]
        public void GetVault_GivesTheVault()
        {
            var vaultId = AddVault("Work");

            Assert.Equal("Work", (string)RunJson("Get-Vault", "-ID", vaultId)["Name"]);
        }

        [Fact]
        public void UpdateVault_ChangesTheGivenNameAndKeepsTheDescription()
        {
            var vaultId = AddVault("Old");

            // Only -Name is given, so the description set by AddVault must survive.
            RunJson("Update-Vault", "-ID", vaultId, "-Name", "New");

            var vault = RunJson("Get-Vault", "-ID", vaultId);
            Assert.Equal("New", (string)vault["Name"]);
            Assert.Equal("Old vault", (string)vault["Description"]);
        }

        [Fact]
        public void DeleteVault_RemovesTheVault()
        {
            var vaultId = AddVault("Gone");

            Assert.Equal("Vault deleted.", Run("Delete-Vault", "-ID", vaultId).Output.Trim());
            Assert.Equal("Vault not found.", Run("Get-Vault", "-ID", vaultId).Output.Trim());
        }

        [Fact]
        public void GetEntries_GivesEveryEntryOfTheVaultAndEndsAt100Percent()
        {
            var vaultId = AddVault("Entries");
            RunJson("Add-Entry-SecureNote", "-VaultID", vaultId, "-Name", "first", "-Note", "one");
            RunJson("Add-Entry-SocialSecurityNumber", "-VaultID", vaultId, "-Name", "second", "-SIN", "123");
            var outputPath = Path.Combine(hub.Folder, "entries.json");

            // The fixture sets this flag to true; it is turned off here so the progress text is
            // written. The finally block sets it back because the fixture is shared.
            CLIHubManager.blockCommandReWriteConsole = false;
            try
            {
                var (code, output) = Run("Get-Entries", "-VaultID", vaultId, "-Output", outputPath);

                Assert.Equal(0, code);
                // The last thing printed must be the completed progress line.
                Assert.EndsWith("Processing... 100%" + Environment.NewLine, output);
            }
            finally
            {
                CLIHubManager.blockCommandReWriteConsole = true;
            }
            // With -Output the entries go to the file. They are sorted by name before comparing,
            // because the test does not rely on the order in which they are returned.
            var entries = JArray.Parse(File.ReadAllText(outputPath));
            Assert.Equal(new[] { "first", "second" }, entries.Select(e => (string)e["Name"]).OrderBy(n => n));
            Assert.Equal("123", (string)entries.Single(e => (string)e["Name"] == "second")["SIN"]);
        }

        [Fact]
        public void GetEntry_GivesEveryStoredProperty()
        {
            var vaultId = AddVault("Get");
            // "a,b" is split on the comma into a Tags array, and PrefAuthType comes back as the
            // string "2".
            var entryId = (string)RunJson("Add-Entry-Wayk", "-VaultID", vaultId, "-Name", "w", "-Tags", "a,b", "-Target", "t", "-PrefAuthType", "2")["ID"];

            var entry = RunJson("Get-Entry", "-ID", entryId);

            Assert.Equal("t", (string)entry["Target"]);
            Assert.Equal("2", (string)entry["PrefAuthType"]);
            Assert.Equal(new[] { "a", "b" }, entry["Tags"].Values<string>());
            Assert.Equal(vaultId, (string)entry["VaultID"]);
        }

        [Fact]
        public void DeleteEntry_RemovesTheEntry()
        {
            var vaultId = AddVault("Delete");
            var entryId = (string)RunJson("Add-Entry-SecureNote", "-VaultID", vaultId, "-Name", "n")["ID"];

            Assert.Equal("Entry deleted.", Run("Delete-Entry", "-ID", entryId).Output.Trim());
            // After the deletion the vault's entries form an empty JSON array.
            Assert.Empty(RunJson("Get-Entries", "-VaultID", vaultId));
        }

        [Fact]
        public void AddAndUpdateEntry_StoreTheGivenPropertiesAndKeepTheOthers()
        {
            var vaultId = AddVault("Alarm");
            var entryId = (string)RunJson("Add-Entry-Alarm", "-VaultID", vaultId, "-Name", "house", "-AlarmCode", "1234", "-EmpName", "Ann")["ID"];

            // Only EmpName is passed, so Name and AlarmCode must keep the values given at add
            // time.
            RunJson("Update-Entry-Alarm", "-ID", entryId, "-EmpName", "Bob");

            var entry = RunJson("Get-Entry", "-ID", entryId);
            Assert.Equal("house", (string)entry["Name"]);
            Assert.Equal("1234", (string)entry["AlarmCode"]);
            Assert.Equal("Bob", (string)entry["EmpName"]);
        }

        [Fact]
        public void AddAndUpdateCredentialEntry_WriteTheCredential()
        {
            var vaultId = AddVault("Credential");
            var entryId = (string)RunJson("Add-Entry-Credential", "-VaultID", vaultId, "-Name", "mail", "-Username", "bob", "-Password", "one")["ID"];

            // Username is kept, Password is replaced and Domain is added. SourceCredentialID shows
            // up as the empty GUID string, although it was never given.
            RunJson("Update-Entry-Credential", "-ID", entryId, "-Password", "two", "-Domain", "corp");

            var entry = RunJson("Get-Entry", "-ID", entryId);
            Assert.Equal("mail", (string)entry["Name"]);
            Assert.Equal(new JObject { ["Username"] = "bob", ["Password"] = "two", ["Domain"] = "corp", ["SourceCredentialID"] = Guid.Empty.ToString() },
                entry["Credential"], JToken.EqualityComparer);
        }

        [Fact]
        public void AddSSHPortForwardEntry_StoresTheIndexedForwards()
        {
            var vaultId = AddVault("Forward");
            // The numeric suffix picks the forward: the ...1 arguments fill the first element of
            // PortForwards and the ...2 arguments the second. The second forward gets only the
            // keys that were passed.
            var entryId = (string)RunJson("Add-Entry-SSHPortForward", "-VaultID", vaultId, "-Name", "tunnel", "-Host", "gate",
                "-Mode1", "0", "-Source1", "localhost", "-SourcePort1", "8080", "-Destination1", "db", "-DestinationPort1", "5432",
                "-Mode2", "2", "-SourcePort2", "1080")["ID"];

            // Adds Source to the second forward, keeping its other keys and the whole first
            // forward.
            RunJson("Update-Entry-SSHPortForward", "-ID", entryId, "-Source2", "127.0.0.2");

            var entry = RunJson("Get-Entry", "-ID", entryId);
            Assert.Equal("gate", (string)entry["Host"]);
            Assert.Equal(new JArray(
                new JObject { ["Mode"] = "0", ["Source"] = "localhost", ["SourcePort"] = "8080", ["Destination"] = "db", ["DestinationPort"] = "5432" },
                new JObject { ["Mode"] = "2", ["Source"] = "127.0.0.2", ["SourcePort"] = "1080" }), entry["PortForwards"], JToken.EqualityComparer);
        }

        [Fact]
        public void HelpEntry_ListsPropertiesThatAnEntryStores()
        {
            var vaultId = AddVault("Email");
            var (code, help) = Run("Help-Entry-EmailAccount", "-Add");
            // Property lines start with "- "; the first word after that is taken, e.g. "- SMTPPort
            // ..." gives "SMTPPort". VaultID, Name and Tags are dropped because they are passed
            // separately or not as plain text.
            var properties = help.Split(Environment.NewLine).Where(l => l.StartsWith("- ")).Select(l => l.Substring(2).Split(' ')[0])
                .Except(new[] { "VaultID", "Name", "Tags" }).ToArray();

            // Each property is passed with a value made from its own name, e.g. -SMTPPort
            // "SMTPPort value".
            var args = properties.SelectMany(p => new[] { "-" + p, p + " value" });
            var entry = RunJson(new[] { "Add-Entry-EmailAccount", "-VaultID", vaultId }.Concat(args).ToArray());

            Assert.Equal(0, code);
            Assert.Contains("SMTPPort", properties);
            Assert.All(properties, p => Assert.Equal(p + " value", (string)entry[p]));
        }

        [Fact]
        public void DownloadEntryDocument_WritesTheStoredBytesIntoTheFolder()
        {
            var vaultId = AddVault("Documents");
            var source = Path.Combine(hub.Folder, "source.bin");
            // Includes the bytes 0, 250 and 255 to check that the content round-trips as binary,
            // not as text.
            File.WriteAllBytes(source, new byte[] { 0, 1, 2, 250, 255 });
            // -Filepath makes the program read the file. The downloaded name is Name plus
            // Extension, here report.bin.
            var entryId = (string)RunJson("Add-Entry-Document", "-VaultID", vaultId, "-Name", "report", "-Extension", ".bin", "-Filepath", source)["ID"];
            var target = Directory.CreateDirectory(Path.Combine(hub.Folder, "downloads")).FullName;

            var (code, output) = Run("Download-Entry-Document", "-ID", entryId, "-TargetFolderPath", target);

            Assert.Equal(0, code);
            Assert.Contains("Downloaded to", output);
            Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(Path.Combine(target, "report.bin")));
        }

        [Fact]
        public void Output_WritesTheResponseToTheFileInsteadOfTheConsole()
        {
            var vaultId = AddVault("Output");
            var outputPath = Path.Combine(hub.Folder, "vault.json");

            var (code, output) = Run("Get-Vault", "-ID", vaultId, "-Output", outputPath);

            Assert.Equal(0, code);
            // With -Output the response goes only to the file, so nothing is written to the
            // console.
            Assert.Empty(output);
            Assert.Equal("Output", (string)JObject.Parse(File.ReadAllText(outputPath))["Name"]);
        }
    }
}
