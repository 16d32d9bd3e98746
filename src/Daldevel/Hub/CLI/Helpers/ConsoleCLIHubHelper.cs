using Daldevel.Hub.CLI.Managers;
using System;
using System.IO;

namespace Daldevel.Hub.CLI.Helpers
{
    /// <summary>
    /// Writes what the commands answer: responses to the console or to the output file, errors to
    /// the error stream, and one rewritten progress line.
    /// </summary>
    public static class ConsoleCLIHubHelper
    {
        public static void WriteCommandResponse(string response, string outputPath)
        {
            if (string.IsNullOrEmpty(outputPath))
                Console.WriteLine(response);
            else
                File.WriteAllText(outputPath, response);
        }

        public static void WriteErrorMessage(string message, string detailedMessage)
        {
            Console.Error.WriteLine($"Error : {message}");

            if (!string.IsNullOrEmpty(detailedMessage))
                Console.Error.WriteLine(detailedMessage);
        }

        /// <summary>
        /// Rewrites the same console line with the percent done; prints nothing while the output is
        /// redirected.
        /// </summary>
        public static void ShowPercentProgress(string message, int current, int total)
        {
            if (CLIHubManager.blockCommandReWriteConsole)
                return;

            Console.Write($"\r{message} {current * 100 / total}%");

            if (current == total)
                Console.WriteLine();
        }
    }
}
