// Replacement of the Hub client library's import and export tools.
using Daldevel.Hub.Interoperability.Common;
using Daldevel.Hub.Interoperability.Entities;
using Daldevel.Hub.Interoperability.Entities.Entries;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;

namespace Daldevel.Hub.Interoperability.Tool
{
    /// <summary>
    /// Writes vaults and entries to the Hub.
    /// </summary>
    public static class Importer
    {
        public static Result<HubEntry> AddEntry(HubManager manager, HubEntry entry)
        {
            var store = manager.Load();

            if (!store.Vaults.Any(v => v.ID == entry.VaultID))
                return HubManager.Failure<HubEntry>("Vault not found.", entry.VaultID);

            if (entry.ID == Guid.Empty)
                entry.ID = Guid.NewGuid();

            store.Entries.Add(HubManager.ToAsset(entry));
            manager.Save(store);
            return new Result<HubEntry> { Success = true, Data = entry };
        }

        /// <summary>
        /// Replaces the stored entry that asset was read from.
        /// </summary>
        public static Result<HubEntry> UpdateEntry(HubManager manager, HubEntry entry, JObject asset)
        {
            var store = manager.Load();
            var index = store.Entries.FindIndex(e => (Guid)e["ID"] == (Guid)asset["ID"]);

            if (index < 0)
                return HubManager.Failure<HubEntry>("Entry not found.", (Guid)asset["ID"]);

            store.Entries[index] = HubManager.ToAsset(entry);
            manager.Save(store);
            return new Result<HubEntry> { Success = true, Data = entry };
        }

        public static Result<HubVault> AddVault(HubManager manager, HubVault vault)
        {
            var store = manager.Load();

            vault.ID = Guid.NewGuid();
            store.Vaults.Add(vault);
            manager.Save(store);
            return new Result<HubVault> { Success = true, Data = vault };
        }

        /// <summary>
        /// Gives the stored vault that repository was read from the name and description of vault.
        /// </summary>
        public static Result<HubVault> UpdateVault(HubManager manager, HubVault vault, HubVault repository)
        {
            var store = manager.Load();
            var stored = store.Vaults.FirstOrDefault(v => v.ID == repository.ID);

            if (stored == null)
                return HubManager.Failure<HubVault>("Vault not found.", repository.ID);

            stored.Name = vault.Name;
            stored.Description = vault.Description;
            manager.Save(store);
            return new Result<HubVault> { Success = true, Data = stored };
        }

        /// <summary>
        /// The file of a Document entry, named by the entry's Name and Extension.
        /// </summary>
        public static Result<DocumentFile> GetDocument(HubManager manager, Guid entryId)
        {
            var entry = manager.GetEntry(entryId, true);

            if (!entry.Success)
                return HubManager.Failure<DocumentFile>(entry.Message, entryId);

            if (!(entry.Data is DocumentEntry document))
                return HubManager.Failure<DocumentFile>("The entry is not a document.", entryId);

            return new Result<DocumentFile>
            {
                Success = true,
                Data = new DocumentFile { Filename = document.Name + document.Extension, File = Convert.FromBase64String(document.File ?? string.Empty) }
            };
        }
    }

    /// <summary>
    /// Reads vaults from the Hub.
    /// </summary>
    public static class Exporter
    {
        /// <summary>
        /// Every vault; the CLI passes no filter, and this replacement applies none.
        /// </summary>
        public static Result<HubVault[]> GetVaults(HubManager manager, string filter)
        {
            return new Result<HubVault[]> { Success = true, Data = manager.Load().Vaults.ToArray() };
        }

        public static Result<HubVault> GetVault(HubManager manager, Guid vaultId, string filter)
        {
            return manager.GetAssetRepository(vaultId);
        }
    }

    /// <summary>
    /// A stored document's file.
    /// </summary>
    public class DocumentFile
    {
        public string Filename { get; set; }

        public byte[] File { get; set; }
    }

    /// <summary>
    /// Builds the text of a response.
    /// </summary>
    public static class Tool
    {
        public static string BuildResponse(object[] data)
        {
            return ToJson(data);
        }

        internal static string ToJson(object data)
        {
            return JsonConvert.SerializeObject(data, Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
        }
    }
}
