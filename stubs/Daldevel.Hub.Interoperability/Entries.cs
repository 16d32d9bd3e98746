// Replacement of the Hub client library's entry kinds: each has the properties that its CLI command's
// Help lists, as strings, because the CLI sets the raw argument text.
using Daldevel.Hub.Interoperability.Entities.Entries.Property;
using System;
using System.Collections.Generic;

namespace Daldevel.Hub.Interoperability.Entities.Entries
{
    /// <summary>
    /// The private key properties of the SSH kinds.
    /// </summary>
    public abstract class PrivateKeyEntry : HubEntry
    {
        public string PrivateKeyType { get; set; }
        public string PrivateKeyPassPhrase { get; set; }
        public string PrivateKeyPromptForPassPhrase { get; set; }
        public string PrivateKeyData { get; set; }

        /// <summary>
        /// Reads the named file into PrivateKeyData, as Base64.
        /// </summary>
        public string PrivateKeyDataFilePath
        {
            set { PrivateKeyData = Convert.ToBase64String(System.IO.File.ReadAllBytes(value)); }
        }
    }

    /// <summary>
    /// Alarm entry.
    /// </summary>
    public class AlarmEntry : HubEntry
    {
        public string AlarmCode { get; set; }
        public string EmpName { get; set; }
        public string EmpCode { get; set; }
    }

    /// <summary>
    /// BankAccount entry.
    /// </summary>
    public class BankAccountEntry : HubEntry
    {
        public string BankName { get; set; }
        public string BankBranch { get; set; }
        public string AccountType { get; set; }
        public string AccountOwner { get; set; }
        public string RoutingNumber { get; set; }
        public string PIN { get; set; }
        public string SWIFT { get; set; }
        public string Phone { get; set; }
        public string Address { get; set; }
        public string Contact { get; set; }
    }

    /// <summary>
    /// CommandLine entry.
    /// </summary>
    public class CommandLineEntry : HubEntry
    {
        public string Host { get; set; }
        public string Run { get; set; }
        public string WorkingDirectory { get; set; }
        public string ProcessName { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Domain { get; set; }
        public string EmbeddedWaitTime { get; set; }
        public string UseDefaultWorkingDirectory { get; set; }
    }

    /// <summary>
    /// Computer entry.
    /// </summary>
    public class ComputerEntry : HubEntry
    {
        public ComputerEntry()
        {
            Credential = new PropCredential();
        }

        public string Computer { get; set; }
    }

    /// <summary>
    /// Contact entry.
    /// </summary>
    public class ContactEntry : HubEntry
    {
        public string FirstName { get; set; }
        public string Gender { get; set; }
        public string MiddleName { get; set; }
        public string Prefix { get; set; }
        public string LastName { get; set; }
        public string JobTitle { get; set; }
        public string CustomerNum { get; set; }
        public string Company { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string Country { get; set; }
        public string Email { get; set; }
        public string HomePhone { get; set; }
        public string WorkPhone { get; set; }
        public string Mobile { get; set; }
        public string Fax { get; set; }
        public string Skype { get; set; }
        public string Website { get; set; }
    }

    /// <summary>
    /// Credential entry.
    /// </summary>
    public class CredentialEntry : HubEntry
    {
        public CredentialEntry()
        {
            Credential = new PropCredential();
        }
    }

    /// <summary>
    /// CreditCard entry.
    /// </summary>
    public class CreditCardEntry : HubEntry
    {
        public string CardOwner { get; set; }
        public string CardType { get; set; }
        public string CardNumber { get; set; }
        public string ValidationCode { get; set; }
        public string Password { get; set; }
        public string PIN { get; set; }
        public string SecureCode { get; set; }
        public string VerifiedBy { get; set; }
        public string CustomerPhone { get; set; }
        public string IssuingBank { get; set; }
        public string InternationalPhone { get; set; }
        public string ValidFrom { get; set; }
        public string ValidUntil { get; set; }
    }

    /// <summary>
    /// Document entry.
    /// </summary>
    public class DocumentEntry : HubEntry
    {
        public string Extension { get; set; }
        public string File { get; set; }

        /// <summary>
        /// Reads the named file into File, as Base64.
        /// </summary>
        public string Filepath
        {
            set { File = Convert.ToBase64String(System.IO.File.ReadAllBytes(value)); }
        }
    }

    /// <summary>
    /// DriverLicense entry.
    /// </summary>
    public class DriverLicenseEntry : HubEntry
    {
        public string LicenseNumber { get; set; }
        public string ExpirationDate { get; set; }
    }

    /// <summary>
    /// EmailAccount entry.
    /// </summary>
    public class EmailAccountEntry : HubEntry
    {
        public string AccountName { get; set; }
        public string EmailAddress { get; set; }
        public string SMIME { get; set; }
        public string POP3HostName { get; set; }
        public string POP3Port { get; set; }
        public string POP3Username { get; set; }
        public string POP3Password { get; set; }
        public string POP3SSL3 { get; set; }
        public string POP3Auth { get; set; }
        public string IMAPHostName { get; set; }
        public string IMAPPort { get; set; }
        public string IMAPUsername { get; set; }
        public string IMAPPassword { get; set; }
        public string IMAPSSL3 { get; set; }
        public string IMAPAuth { get; set; }
        public string SMTPHostName { get; set; }
        public string SMTPPort { get; set; }
        public string SMTPUsername { get; set; }
        public string SMTPPassword { get; set; }
        public string SMTPSSL3 { get; set; }
        public string SMTPAuth { get; set; }
        public string SMTPReqAuth { get; set; }
        public string SMTPSameSetting { get; set; }
    }

    /// <summary>
    /// Membership entry.
    /// </summary>
    public class MembershipEntry : HubEntry
    {
        public string Membership { get; set; }
        public string ExpirationDate { get; set; }
    }

    /// <summary>
    /// Passport entry.
    /// </summary>
    public class PassportEntry : HubEntry
    {
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string PassportNumber { get; set; }
        public string Country { get; set; }
        public string ExpirationDate { get; set; }
        public string Gender { get; set; }
    }

    /// <summary>
    /// RDP entry.
    /// </summary>
    public class RDPEntry : HubEntry
    {
        public string HostName { get; set; }
        public string AzureRoleName { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Domain { get; set; }
        public string RDPType { get; set; }
        public string Port { get; set; }
        public string AdminMode { get; set; }
    }

    /// <summary>
    /// SIN entry.
    /// </summary>
    public class SINEntry : HubEntry
    {
        public string SIN { get; set; }
    }

    /// <summary>
    /// SSHPortForward entry.
    /// </summary>
    public class SSHPortForwardEntry : PrivateKeyEntry
    {
        public string Host { get; set; }
        public string HostPort { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Domain { get; set; }
        public string AlwaysAskForPassword { get; set; }
        public List<PropPortForward> PortForwards { get; set; } = new List<PropPortForward>();
    }

    /// <summary>
    /// SSHShell entry.
    /// </summary>
    public class SSHShellEntry : PrivateKeyEntry
    {
        public string Host { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Domain { get; set; }
        public string HostPort { get; set; }
        public string AlwaysAskForPassword { get; set; }
        public string ProxyMode { get; set; }
        public string ProxyHost { get; set; }
        public string ProxyHostPort { get; set; }
        public string ProxyType { get; set; }
        public string ProxyUsername { get; set; }
        public string ProxyPassword { get; set; }
        public string ProxyExcludedHosts { get; set; }
        public string ProxyIncludeLocaleHostConnection { get; set; }
        public string ProxyDnsLookup { get; set; }
        public string ProxyCommand { get; set; }
    }

    /// <summary>
    /// SSHTunnel entry.
    /// </summary>
    public class SSHTunnelEntry : PrivateKeyEntry
    {
        public string Host { get; set; }
        public string Source { get; set; }
        public string Destination { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Domain { get; set; }
        public string HostPort { get; set; }
        public string Mode { get; set; }
        public string SourcePort { get; set; }
        public string DestinationPort { get; set; }
        public string AlwaysAskForPassword { get; set; }
    }

    /// <summary>
    /// SafetyDeposit entry.
    /// </summary>
    public class SafetyDepositEntry : HubEntry
    {
        public string Institution { get; set; }
        public string Address { get; set; }
        public string Phone { get; set; }
        public string BoxNumber { get; set; }
        public string Passcode { get; set; }
    }

    /// <summary>
    /// SecureNote entry.
    /// </summary>
    public class SecureNoteEntry : HubEntry
    {
        public string Note { get; set; }
    }

    /// <summary>
    /// SoftwareLicense entry.
    /// </summary>
    public class SoftwareLicenseEntry : HubEntry
    {
        public string Software { get; set; }
        public string Version { get; set; }
        public string Build { get; set; }
        public string LicensedTo { get; set; }
        public string LicenseCount { get; set; }
        public string Licenses { get; set; }
        public string AssociatedEmail { get; set; }
        public string PurchaseDate { get; set; }
        public string RenewalDate { get; set; }
        public string Language { get; set; }
        public string Manufacturer { get; set; }
        public string Supplier { get; set; }
        public string Subscription { get; set; }
        public string AutoRenewal { get; set; }
        public string DownloadUrl { get; set; }
    }

    /// <summary>
    /// Telnet entry.
    /// </summary>
    public class TelnetEntry : HubEntry
    {
        public string Host { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string HostPort { get; set; }
        public string AlwaysAskForPassword { get; set; }
    }

    /// <summary>
    /// VNC entry.
    /// </summary>
    public class VNCEntry : HubEntry
    {
        public string Host { get; set; }
        public string Port { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string UseVNCPwd { get; set; }
    }

    /// <summary>
    /// Wayk entry.
    /// </summary>
    public class WaykEntry : HubEntry
    {
        public string Target { get; set; }
        public string Password { get; set; }
        public string PrefAuthType { get; set; }
    }

    /// <summary>
    /// Website entry.
    /// </summary>
    public class WebsiteEntry : HubEntry
    {
        public string Urls { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Domain { get; set; }
        public string MatchDtcTypes { get; set; }
        public string ExtEnabled { get; set; }
    }

    /// <summary>
    /// Wifi entry.
    /// </summary>
    public class WifiEntry : HubEntry
    {
        public string StationName { get; set; }
        public string StationPassword { get; set; }
        public string WirelessNetworkPassword { get; set; }
        public string IPAddress { get; set; }
        public string AttachStoragePassword { get; set; }
        public string AirportID { get; set; }
        public string SupportPhone { get; set; }
        public string NetworkName { get; set; }
        public string WirelessSecurity { get; set; }
    }
}
