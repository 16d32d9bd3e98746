/*
 * Runs one shared environment for the CLI tests. The constructor creates a temporary folder and
 * picks a free loopback port. It then starts the sign-in service from the LucidStandIn assembly on
 * that port, waits until it answers, and points the program's static settings at it and at a
 * hub.json store in the folder. Finally it logs out and runs whoami, so the tests begin signed in.
 * Run and RunJson call Program.Main in-process with the console captured. Every class in the "Hub"
 * collection gets this one instance, and xUnit runs them one after another, which matters because
 * the settings and the console are process-wide.
 */
using Daldevel.Hub.CLI;
using Daldevel.Hub.CLI.Managers;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Xunit;

namespace Daldevel.Hub.CLI.Tests
{
    /// <summary>
    /// Starts the sign-in stand-in on a free loopback port, and points the program's settings at it
    /// and at a store in a temporary folder.
    /// </summary>
    public class HubFixture : IDisposable
    {
        public const string User = "tester@example.com";

        public HubFixture()
        {
            Folder = Directory.CreateTempSubdirectory("hub-cli-tests").FullName;

            // Binding to port 0 makes the OS choose a free port; the listener is stopped straight
            // after reading it, so the service can bind the same port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var url = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}";
            listener.Stop();

            // EntryPoint is the service's top-level program; Invoke takes the string[] wrapped in
            // an object[], because that array is the single args parameter.
            var standIn = Assembly.Load("LucidStandIn").EntryPoint;
            var standInArgs = new[] { "--urls", url, "--user", User, "--Logging:LogLevel:Default", "None" };
            // app.Run blocks for the life of the service, so it runs on a background thread that
            // does not keep the test process alive.
            new Thread(() => standIn.Invoke(null, new object[] { standInArgs })) { IsBackground = true }.Start();

            using (var client = new HttpClient())
            {
                // Polls every 100 ms, up to 100 times (about 10 seconds), and stops at the first
                // successful GET of /device.
                for (var tries = 0; tries < 100 && !Answers(client, url + "/device"); tries++)
                    Thread.Sleep(100);
            }

            // These settings are static, so every test in the collection uses this URL and store.
            CLIHubManager.settings["LucidUrl"] = url;
            CLIHubManager.settings["HubUrl"] = Path.Combine(Folder, "hub.json");
            CLIHubManager.blockCommandReWriteConsole = true;
            // Logout clears any saved session in the store, and whoami then signs in through the
            // device flow, which the service approves at once.
            Run("Logout");
            Run("whoami");
        }

        public string Folder { get; }

        /// <summary>
        /// Runs the program with these arguments; gives its exit code and what it wrote.
        /// </summary>
        public static (int Code, string Output) Run(params string[] args)
        {
            var output = new StringWriter();
            // The original writers are restored in finally, so a throwing Main does not leave the
            // console redirected for later tests.
            var (stdout, stderr) = (Console.Out, Console.Error);
            Console.SetOut(output);
            Console.SetError(output);
            try
            {
                // The tuple is evaluated left to right, so Main finishes before the captured text
                // is read.
                return (Program.Main(args), output.ToString());
            }
            finally
            {
                Console.SetOut(stdout);
                Console.SetError(stderr);
            }
        }

        /// <summary>
        /// Runs a command whose answer is JSON, and gives that JSON.
        /// </summary>
        public static JToken RunJson(params string[] args)
        {
            var (code, output) = Run(args);
            // On a non-zero exit the test fails with the program's output as its message, before
            // the output is parsed as JSON.
            Assert.True(code == 0, output);
            return JToken.Parse(output);
        }

        public static string AddVault(string name)
        {
            // The description is derived from the name, e.g. "Home" gives "Home vault", which the
            // tests check.
            return (string)RunJson("Add-Vault", "-Name", name, "-Description", name + " vault")["ID"];
        }

        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }

        private static bool Answers(HttpClient client, string url)
        {
            try
            {
                // The synchronous .Result wraps a refused connection in AggregateException, so
                // this returns false while the service is still starting.
                return client.GetAsync(url).Result.IsSuccessStatusCode;
            }
            catch (AggregateException)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Binds the "Hub" collection name to HubFixture, so every class marked with it shares one
    /// fixture.
    /// </summary>
    [CollectionDefinition("Hub")]
    public class HubCollection : ICollectionFixture<HubFixture>
    {
    }
}
