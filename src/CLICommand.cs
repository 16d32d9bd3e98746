using Daldevel.Hub.CLI.Attributes;
using Daldevel.Hub.CLI.Entitites;
using Daldevel.Hub.CLI.Managers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;

namespace Daldevel.Hub.CLI.Commands
{
    /// <summary>
    /// Commands that work without a hub connection, because NeedConnectToHub is false.
    /// </summary>
    [CommandClass]
    public class CLICommand
    {
        [CommandName(CommandName = "Help", NeedConnectToHub = false)]
        public bool Help(KeyValuePair<string, string>[] args, string outputPath)
        {
            Console.WriteLine("Hub CLI commands helper : ");
            Console.WriteLine();
            Console.WriteLine("- Command ...");
            // Scans only the running assembly; a command is listed only if its class has
            // CommandClass and its method has CommandName.
            var commandClassTypes = Assembly.GetExecutingAssembly().GetTypes().Where(w =>
                w.GetCustomAttributes().OfType<CommandClassAttribute>().Any());

            var commands = new List<string>();
            foreach (var type in commandClassTypes)
            {
                foreach (var method in type.GetMethods())
                {
                    // Only the first CommandName on a method is listed.
                    var commandAttribute = method.GetCustomAttributes().OfType<CommandNameAttribute>()
                        .FirstOrDefault();
                    if (commandAttribute != null) 
                        commands.Add(commandAttribute.CommandName);
                }
            }
            
            // Sorted so the listing does not depend on reflection order.
            commands.Sort();

            // All is used only to walk the list; the lambda returns true so every name prints.
            commands.All(commandName =>
            {
                Console.WriteLine(commandName);
                return true;
            });
            return true;
        }

        [CommandName(CommandName = "Logout", NeedConnectToHub = false)]
        public bool Logout(KeyValuePair<string, string>[] args, string outputPath)
        {
            // Signs out of the token session first, then the hub session.
            AuthenticationManager.LogoutLucid();
            CLIHubManager.LogoutHub();
            
            Console.WriteLine("you successfully logged out");
            Console.WriteLine();
            
            return true;
        }
    }
}
