/*
 * Provides the whoami command. It reads the claims that AuthenticationResult decodes from the id
 * token and writes the "usr" claim as JSON to the console or the output path. If the claim is
 * missing, a message is printed and false is returned.
 */
using Daldevel.Hub.CLI.Attributes;
using Daldevel.Hub.CLI.Helpers;
using Daldevel.Hub.CLI.Managers;
using System;
using System.Collections.Generic;

namespace Daldevel.Hub.CLI.Commands
{
    [CommandClass]
    public class UserCommand
    {
        [CommandName(CommandName = "whoami")]
        public bool WhoAmI(KeyValuePair<string, string>[] args, string outputPath)
        {
            // Looks up the "usr" claim decoded from the id token; claim lookup ignores case.
            if (AuthenticationManager.AuthenticationResult.UserData.TryGetValue("usr", out var userData))
            {
                // The claim is already text, so SerializeObject wraps it as a JSON string literal,
                // with quotes added and inner quotes escaped.
                ConsoleCLIHubHelper.WriteCommandResponse(Newtonsoft.Json.JsonConvert.SerializeObject(userData), outputPath);
                return true;
            }
            else
            {
                // Only a console message is written on this path; nothing goes to outputPath.
                Console.WriteLine("We can't found the user connected");
            }
            return false;
        }
    }
}
