/*
 * Console entry point. With arguments it runs one command, and the exit code is 0 when Run
 * succeeds, else 1. Without arguments it reads standard input line by line and splits each line
 * like a command line, running it until EXIT clears IsRunning or input ends. Run resets
 * AppInParameters and reads an optional TYPE token, then fills parameters from Name=Value tokens
 * before executing the command. The hr-HR culture set first governs how AppInParameters.Set parses
 * numbers and dates.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;
using ObreLin.Commands;
using ObreLin.Models;

namespace ObreLin
{
    public static class Program
    {
        /// <summary>
        /// Interaktivni način radi dok se ne zada EXIT.
        /// </summary>
        public static bool IsRunning { get; set; }

        /// <summary>
        /// ObreLin COMMAND [TYPE] [Name=Value ...]; bez argumenata čita takve linije sa standardnog ulaza do EXIT.
        /// </summary>
        public static int Main(string[] args)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("hr-HR");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("hr-HR");

            // Only one-shot mode reports failure through the exit code; interactive mode just
            // prints errors and goes on.
            if (args != null && args.Length > 0)
            {
                return Run(args) ? 0 : 1;
            }

            IsRunning = true;
            string line;
            // IsRunning is tested before each read, so after EXIT no further line is consumed.
            while (IsRunning && (line = Console.ReadLine()) != null)
            {
                string[] lineArgs = Split(line);
                // A blank line splits into no arguments and is skipped, since Run reads pArgs[0].
                if (lineArgs.Length > 0)
                {
                    Run(lineArgs);
                }
            }
            return 0;
        }

        /// <summary>
        /// Izvodi jednu komandu: COMMAND [TYPE] [Name=Value ...].
        /// </summary>
        private static bool Run(string[] pArgs)
        {
            Command command = Commands.Commands.GetCommand(pArgs[0]);
            if (command == null)
            {
                Console.WriteLine("Unknown command: " + pArgs[0] + " (HELP lists the commands)");
                return false;
            }

            string type = "AUTO";
            // Reset comes before parsing, so parameters from a previous interactive line do not
            // leak into this command.
            AppInParameters.Reset();

            try
            {
                for (int i = 1; i < pArgs.Length; i++)
                {
                    int index = pArgs[i].IndexOf('=');
                    // Only the token right after the command may be a bare TYPE: "SEND auto
                    // InFilePath=a.xml" gives type AUTO, while a bare token in a later position is
                    // reported as unknown.
                    if (index < 0 && i == 1)
                    {
                        type = pArgs[i].ToUpper();
                    }
                    else if (index <= 0 || !AppInParameters.Set(pArgs[i].Substring(0, index), pArgs[i].Substring(index + 1)))
                    {
                        Console.WriteLine("Unknown parameter: " + pArgs[i]);
                        return false;
                    }
                }

                command.SetParamValue("Type", type);
                // The command's return value is ignored; true only means parsing and execution
                // finished without an exception.
                command.ExecuteCommand();
                return true;
            }
            catch (Exception ex)
            {
                // Conversion failures from AppInParameters.Set and exceptions from the command end
                // up here as one printed line.
                Console.WriteLine("Error: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Dijeli liniju na argumente kao komandna linija: razmaci dijele, navodnici drže razmake.
        /// </summary>
        private static string[] Split(string pLine)
        {
            List<string> result = new List<string>();
            StringBuilder current = new StringBuilder();
            bool inQuotes = false, hasValue = false;

            foreach (char c in pLine)
            {
                // Quotes toggle the mode and are not copied: Name="a b" becomes the single
                // argument Name=a b, and "" on its own yields an empty argument because hasValue
                // is set.
                if (c == '"')
                {
                    inQuotes = !inQuotes;
                    hasValue = true;
                }
                else if (char.IsWhiteSpace(c) && !inQuotes)
                {
                    // Runs of whitespace produce no empty arguments, because hasValue is false
                    // after the first separator.
                    if (hasValue)
                    {
                        result.Add(current.ToString());
                    }
                    current.Clear();
                    hasValue = false;
                }
                else
                {
                    current.Append(c);
                    hasValue = true;
                }
            }

            if (hasValue)
            {
                result.Add(current.ToString());
            }

            return result.ToArray();
        }
    }
}
