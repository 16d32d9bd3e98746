/*
 * Marker attribute for classes, carrying no data; the command classes here wear it.
 */
using System;

namespace Daldevel.Hub.CLI.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class CommandClassAttribute : Attribute
    {
    }
}
