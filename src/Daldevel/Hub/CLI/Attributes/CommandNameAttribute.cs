/*
 * Method attribute holding a command name and a boolean that defaults to true.
 */
using System;

namespace Daldevel.Hub.CLI.Attributes
{
    [AttributeUsage(AttributeTargets.Method)]
    public class CommandNameAttribute : Attribute
    {
        public string CommandName { get; set; }

        public bool NeedConnectToHub { get; set; } = true;
    }
}
