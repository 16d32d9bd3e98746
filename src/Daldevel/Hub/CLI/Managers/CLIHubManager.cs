using Daldevel.Hub.Interoperability;
using Daldevel.Hub.Interoperability.Entities.Authentication;
using Newtonsoft.Json.Linq;
using System;
using System.IO;

namespace Daldevel.Hub.CLI.Managers
{
    /// <summary>
    /// The hub connection that the commands share, made from the settings' hub URL and the tokens of
    /// the signed-in user.
    /// </summary>
    public class CLIHubManager : HubManager
    {
        /// <summary>
        /// settings.json beside the program: HubUrl (a relative one is taken from the program's
        /// folder), LucidUrl and ClientId of the sign-in service.
        /// </summary>
        public static readonly JObject settings = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "settings.json")));

        public static CLIHubManager instance;

        /// <summary>
        /// True when the standard output is redirected, so that a response stays clean.
        /// </summary>
        public static bool blockCommandReWriteConsole = Console.IsOutputRedirected;

        public CLIHubManager(string hubUrl, LucidTokens tokens)
            : base(hubUrl, tokens)
        {
        }

        /// <summary>
        /// Signs in when no session is kept, then connects to the hub.
        /// </summary>
        public static bool ConnectHub()
        {
            if (!AuthenticationManager.Authenticate())
                return false;

            var hubUrl = new Uri(new Uri(AppContext.BaseDirectory), (string)settings["HubUrl"]);
            instance = new CLIHubManager(hubUrl.AbsoluteUri, AuthenticationManager.AuthenticationResult.ToLucidTokens());
            return true;
        }

        public static void LogoutHub()
        {
            instance = null;
        }
    }
}
