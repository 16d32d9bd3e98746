/*
 * Provides the email account entry commands. Add and Update pass their key/value arguments to
 * EntryCommand's generic methods with EmailAccountEntry as the type parameter. Help prints the
 * account fields: three parallel groups of server settings for POP3, IMAP and SMTP, plus two
 * SMTP-only flags. The Add and Update topics print the same names; only the BaseHelp call sees
 * which topic was chosen.
 */
using Daldevel.Hub.CLI.Attributes;
using Daldevel.Hub.CLI.Entitites;
using Daldevel.Hub.Interoperability.Entities.Entries;
using Daldevel.Utils;
using System;
using System.Collections.Generic;

namespace Daldevel.Hub.CLI.Commands
{
    [CommandClass]
    public class EmailAccountCommand : EntryCommand
    {
        [CommandName(CommandName = "Add-Entry-EmailAccount")]
        public bool Add(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Add<EmailAccountEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Update-Entry-EmailAccount")]
        public bool Update(KeyValuePair<string, string>[] args, string outputPath)
        {
            return base.Update<EmailAccountEntry>(args, outputPath);
        }

        [CommandName(CommandName = "Help-Entry-EmailAccount")]
        public override bool Help(KeyValuePair<string, string>[] args, string outputPath)
        {
            // With no arguments, the two topics are printed and true is returned.
            if (args.IsEmpty())
            {
                Console.WriteLine("Need an argument :");
                Console.WriteLine("-Add");
                Console.WriteLine("-Update");
                return true;
            }

            // The first argument keyed Add or Update wins, and later arguments are never looked
            // at.
            foreach (var arg in args)
            {
                if (arg.Key == "Add" || arg.Key == "Update")
                {
                    Console.WriteLine("Properties for Email account entry :");
                    BaseHelp(arg.Key);
                    Console.WriteLine("- AccountName");
                    Console.WriteLine("- EmailAddress");
                    Console.WriteLine("- SMIME");
                    Console.WriteLine("- POP3HostName");
                    Console.WriteLine("- POP3Port");
                    Console.WriteLine("- POP3Username");
                    Console.WriteLine("- POP3Password");
                    // The flags in this list are shown as 0 or 1, and each auth setting as a
                    // numeric code.
                    Console.WriteLine("- POP3SSL3 (0: No, 1: Yes)");
                    // The same five-value auth code list is repeated for POP3, IMAP and SMTP, so a
                    // change to the codes has to be made in all three lines.
                    Console.WriteLine("- POP3Auth (0: AppleToken, 1: HTTPMD5Digest, 2: MD5ChallengeResponse, 3: NTLM, 4: Password)");
                    Console.WriteLine("- IMAPHostName");
                    Console.WriteLine("- IMAPPort");
                    Console.WriteLine("- IMAPUsername");
                    Console.WriteLine("- IMAPPassword");
                    Console.WriteLine("- IMAPSSL3 (0: No, 1: Yes)");
                    Console.WriteLine("- IMAPAuth (0: AppleToken, 1: HTTPMD5Digest, 2: MD5ChallengeResponse, 3: NTLM, 4: Password)");
                    Console.WriteLine("- SMTPHostName");
                    Console.WriteLine("- SMTPPort");
                    Console.WriteLine("- SMTPUsername");
                    Console.WriteLine("- SMTPPassword");
                    Console.WriteLine("- SMTPSSL3 (0: No, 1: Yes)");
                    Console.WriteLine("- SMTPAuth (0: AppleToken, 1: HTTPMD5Digest, 2: MD5ChallengeResponse, 3: NTLM, 4: Password)");
                    // SMTPReqAuth and SMTPSameSetting appear only in the SMTP group; POP3 and IMAP
                    // have no such entries.
                    Console.WriteLine("- SMTPReqAuth (0: No, 1: Yes)");
                    Console.WriteLine("- SMTPSameSetting (0: No, 1: Yes)");
                    return true;
                }
            }
            // Returned when arguments were present but none had the key Add or Update.
            return false;
        }
    }
}
