using Daldevel.Hub.CLI.Entitites;
using Daldevel.Hub.CLI.Helpers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading;

namespace Daldevel.Hub.CLI.Managers
{
    /// <summary>
    /// Signs in to the sign-in service by the device flow, and keeps the token response in a session
    /// file beside the program for later runs.
    /// </summary>
    public static class AuthenticationManager
    {
        private static readonly string sessionPath = Path.Combine(AppContext.BaseDirectory, "session.json");

        private static readonly HttpClient httpClient = new HttpClient();

        public static AuthenticationResult AuthenticationResult { get; private set; }

        /// <summary>
        /// Reuses the kept session, else asks the user to approve a code and polls the token endpoint
        /// until it answers a token, an error other than authorization_pending, or the code expires.
        /// </summary>
        public static bool Authenticate()
        {
            if (File.Exists(sessionPath))
            {
                AuthenticationResult = JsonConvert.DeserializeObject<AuthenticationResult>(File.ReadAllText(sessionPath));
                return true;
            }

            var clientId = (string)CLIHubManager.settings["ClientId"];
            var device = JsonConvert.DeserializeObject<DeviceAuthenticationResult>(Post("connect/deviceauthorization", new Dictionary<string, string>
            {
                { "client_id", clientId },
                { "scope", "openid" }
            }));

            // Written to the error stream, so that the user sees it while a response is redirected.
            Console.Error.WriteLine($"To sign in, go to {device.VerificationURI} and enter the code {device.UserCode}");

            while (DateTimeOffset.UtcNow < device.ExpiresIn)
            {
                Thread.Sleep(TimeSpan.FromSeconds(device.Interval));

                var response = Post("connect/token", new Dictionary<string, string>
                {
                    { "grant_type", "urn:ietf:params:oauth:grant-type:device_code" },
                    { "device_code", device.DeviceCode },
                    { "client_id", clientId }
                });
                var result = JsonConvert.DeserializeObject<AuthenticationResult>(response);

                if (result.Error == "authorization_pending")
                    continue;

                if (!result.Success)
                {
                    ConsoleCLIHubHelper.WriteErrorMessage("Sign-in failed.", result.Error);
                    return false;
                }

                File.WriteAllText(sessionPath, response);
                AuthenticationResult = result;
                return true;
            }

            ConsoleCLIHubHelper.WriteErrorMessage("Sign-in failed.", "The code expired.");
            return false;
        }

        public static void LogoutLucid()
        {
            File.Delete(sessionPath);
            AuthenticationResult = null;
        }

        private static string Post(string path, Dictionary<string, string> form)
        {
            var url = ((string)CLIHubManager.settings["LucidUrl"]).TrimEnd('/') + "/" + path;

            return httpClient.PostAsync(url, new FormUrlEncodedContent(form)).Result.Content.ReadAsStringAsync().Result;
        }
    }
}
