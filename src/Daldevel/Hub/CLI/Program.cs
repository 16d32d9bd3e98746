/*
 * Parses the arguments into a command name and key/value pairs, then finds the method whose
 * CommandNameAttribute matches that name inside a class marked with CommandClassAttribute. When
 * the attribute asks for it, the method first connects to the hub, then invokes the command with
 * the pairs and the Output path. The exit code is 0 only when the command returns true; an unknown
 * command, a failed connection, a false result or an exception gives 1.
 */
using Daldevel.Hub.CLI.Attributes;
using Daldevel.Hub.CLI.Helpers;
using Daldevel.Hub.CLI.Managers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Daldevel.Hub.CLI
{
    /// <summary>
    /// Start of the CLI: COMMAND -Key value -Key value ... A key with no value gets an empty string,
    /// and the value of Output is the file that the response is written to.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // With no arguments at all, the Help command runs.
            var commandName = args.Length > 0 ? args[0] : "Help";
            var arguments = new List<KeyValuePair<string, string>>();

            for (var i = 1; i < args.Length; i++)
            {
                if (!args[i].StartsWith("-"))
                    continue;

                // A following token without a leading "-" is taken as the value and skipped by
                // ++i, so "-Name x -Force" gives Name=x and Force="".
                var hasValue = i + 1 < args.Length && !args[i + 1].StartsWith("-");
                arguments.Add(new KeyValuePair<string, string>(args[i].Substring(1), hasValue ? args[++i] : string.Empty));
            }

            // Commands are found as the Help command finds their names.
            var (method, commandAttribute) = Assembly.GetExecutingAssembly().GetTypes()
                .Where(w => w.GetCustomAttributes().OfType<CommandClassAttribute>().Any())
                .SelectMany(type => type.GetMethods())
                .Select(m => (m, m.GetCustomAttributes().OfType<CommandNameAttribute>().FirstOrDefault()))
                .FirstOrDefault(c => c.Item2?.CommandName == commandName);

            if (method == null)
            {
                Console.WriteLine($"Unknown command : {commandName}. Run Help to list the commands.");
                return 1;
            }

            try
            {
                if (commandAttribute.NeedConnectToHub && !CLIHubManager.ConnectHub())
                    return 1;

                var command = method.IsStatic ? null : Activator.CreateInstance(method.ReflectedType);
                // With no Output key the value is null, and the response goes to the console.
                var outputPath = arguments.FirstOrDefault(a => a.Key == "Output").Value;
                // DoNotWrapExceptions lets the command's own exception reach the catch below, not
                // a TargetInvocationException.
                var done = (bool)method.Invoke(command, BindingFlags.DoNotWrapExceptions, null, new object[] { arguments.ToArray(), outputPath }, null);

                return done ? 0 : 1;
            }
            catch (Exception exception)
            {
                ConsoleCLIHubHelper.WriteErrorMessage(exception.Message, exception.GetType().FullName);
                return 1;
            }
        }
    }
}
