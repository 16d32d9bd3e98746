// Replacement of the Hub client library's HubManager. The Hub service behind it can't be had either, so
// this replacement keeps the vaults and entries itself, in one JSON file at the path of the hub URL.
using Daldevel.Hub.Interoperability.Common;
using Daldevel.Hub.Interoperability.Entities;
using Daldevel.Hub.Interoperability.Entities.Authentication;
using Daldevel.Hub.Interoperability.Entities.Entries;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Daldevel.Hub.Interoperability
{
    /// <summary>
    /// A connection to a Hub, made with the signed-in user's tokens.
    /// </summary>
    public class HubManager
    {
        /// <summary>
        /// Stored entries name their kind, so that they are read back as the same class.
        /// </summary>
        private static readonly JsonSerializer entrySerializer = JsonSerializer.Create(new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Objects });

        private readonly string storePath;

        /// <summary>
        /// The tokens are what the Hub service would check; this replacement keeps no users.
        /// </summary>
        public HubManager(string hubUrl, LucidTokens tokens)
        {
            storePath = new Uri(hubUrl).LocalPath;
        }

        public Result<object> DeleteEntry(Guid entryId)
        {
            var store = Load();

            if (store.Entries.RemoveAll(e => (Guid)e["ID"] == entryId) == 0)
                return Failure<object>("Entry not found.", entryId);

            Save(store);
            return new Result<object> { Success = true, Message = "Entry deleted." };
        }

        /// <summary>
        /// The entry as its own kind. This store always holds whole entries, so both values of
        /// full give the same entry.
        /// </summary>
        public Result<HubEntry> GetEntry(Guid entryId, bool full)
        {
            var asset = GetAssetEntry(entryId, full);

            if (!asset.Success)
                return Failure<HubEntry>(asset.Message, entryId);

            return new Result<HubEntry> { Success = true, Data = ConvertAssetEntryToHubEntry(asset.Data) };
        }

        /// <summary>
        /// The entry as it is stored.
        /// </summary>
        public Result<JObject> GetAssetEntry(Guid entryId, bool full)
        {
            var asset = Load().Entries.FirstOrDefault(e => (Guid)e["ID"] == entryId);

            if (asset == null)
                return Failure<JObject>("Entry not found.", entryId);

            return new Result<JObject> { Success = true, Data = asset };
        }

        public HubEntry ConvertAssetEntryToHubEntry(JObject asset)
        {
            return asset.ToObject<HubEntry>(entrySerializer);
        }

        public Result<object> DeleteVault(Guid vaultId)
        {
            var store = Load();

            if (store.Vaults.RemoveAll(v => v.ID == vaultId) == 0)
                return Failure<object>("Vault not found.", vaultId);

            store.Entries.RemoveAll(e => (Guid)e["VaultID"] == vaultId);
            Save(store);
            return new Result<object> { Success = true, Message = "Vault deleted." };
        }

        /// <summary>
        /// The vault as it is stored.
        /// </summary>
        public Result<HubVault> GetAssetRepository(Guid vaultId)
        {
            var vault = Load().Vaults.FirstOrDefault(v => v.ID == vaultId);

            if (vault == null)
                return Failure<HubVault>("Vault not found.", vaultId);

            return new Result<HubVault> { Success = true, Data = vault };
        }

        public Result<EntrySummary[]> GetEntrySummaries(Guid vaultId)
        {
            var store = Load();

            if (!store.Vaults.Any(v => v.ID == vaultId))
                return Failure<EntrySummary[]>("Vault not found.", vaultId);

            var summaries = store.Entries.Where(e => (Guid)e["VaultID"] == vaultId).Select(e => new EntrySummary { ID = (Guid)e["ID"] });

            return new Result<EntrySummary[]> { Success = true, Data = summaries.ToArray() };
        }

        internal static Result<T> Failure<T>(string message, Guid id)
        {
            return new Result<T> { Success = false, Message = message, DetailedMessage = id.ToString() };
        }

        internal static JObject ToAsset(HubEntry entry)
        {
            return JObject.FromObject(entry, entrySerializer);
        }

        internal Store Load()
        {
            if (!File.Exists(storePath))
                return new Store();

            return JsonConvert.DeserializeObject<Store>(File.ReadAllText(storePath));
        }

        internal void Save(Store store)
        {
            File.WriteAllText(storePath, JsonConvert.SerializeObject(store, Formatting.Indented));
        }

        /// <summary>
        /// What the store file holds.
        /// </summary>
        internal class Store
        {
            public List<HubVault> Vaults { get; set; } = new List<HubVault>();

            public List<JObject> Entries { get; set; } = new List<JObject>();
        }
    }
}
