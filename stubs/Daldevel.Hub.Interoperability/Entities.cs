// Replacement of the Hub client library's entities: only the members that the CLI calls.
using Daldevel.Hub.Interoperability.Entities.Entries.Property;
using System;

namespace Daldevel.Hub.Interoperability.Entities
{
    /// <summary>
    /// A vault, which holds entries.
    /// </summary>
    public class HubVault
    {
        public HubVault()
        {
        }

        /// <summary>
        /// A copy of a stored vault, to be edited and handed back to Importer.UpdateVault.
        /// </summary>
        public HubVault(HubVault repository)
        {
            ID = repository.ID;
            Name = repository.Name;
            Description = repository.Description;
        }

        public Guid ID { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }
    }

    /// <summary>
    /// One line of a vault's entry list.
    /// </summary>
    public class EntrySummary
    {
        public Guid ID { get; set; }
    }
}

namespace Daldevel.Hub.Interoperability.Entities.Authentication
{
    /// <summary>
    /// The signed-in user's tokens, which a HubManager is created with.
    /// </summary>
    public class LucidTokens
    {
        public string AccessToken { get; set; }

        public string RefreshToken { get; set; }
    }
}

namespace Daldevel.Hub.Interoperability.Entities.Entries
{
    /// <summary>
    /// What every entry kind has.
    /// </summary>
    public abstract class HubEntry
    {
        public Guid ID { get; set; }

        public Guid VaultID { get; set; }

        public string Name { get; set; }

        public string[] Tags { get; set; }

        /// <summary>
        /// Set only by the kinds that keep their username, password and domain here.
        /// </summary>
        public PropCredential Credential { get; set; }

        /// <summary>
        /// The kind's name: the class name without "Entry".
        /// </summary>
        public string GetEntryTypeName()
        {
            var typeName = GetType().Name;

            return typeName.Substring(0, typeName.Length - "Entry".Length);
        }
    }
}

namespace Daldevel.Hub.Interoperability.Entities.Entries.Property
{
    /// <summary>
    /// Username, password and domain of an entry.
    /// </summary>
    public class PropCredential
    {
        public string Username { get; set; }

        public string Password { get; set; }

        public string Domain { get; set; }

        public Guid SourceCredentialID { get; set; }
    }

    /// <summary>
    /// One forward of an SSH port forward entry.
    /// </summary>
    public class PropPortForward
    {
        public string Mode { get; set; }

        public string Source { get; set; }

        public string SourcePort { get; set; }

        public string Destination { get; set; }

        public string DestinationPort { get; set; }
    }
}

namespace Daldevel.Hub.Interoperability.Entities.Entries.Constants.Properties
{
    /// <summary>
    /// The CLI names this namespace in using lines only; it calls nothing in it.
    /// </summary>
    public static class PropertyConstants
    {
    }
}
