/*
 * CLS command: clears the console unless output is redirected, where Console.Clear could fail;
 * returns false.
 */
using System;

namespace ObreLin.Commands.Generals
{
    public class ClsCommand : Command
    {
        public const string Name = "CLS";

        public ClsCommand() : base()
        {
            this.CmdName = Name;
            AddParameter("Type", "", false);
        }

        public override bool Execute()
        {
            if (!Console.IsOutputRedirected)
            {
                Console.Clear();
            }
            return false;
        }
    }
}
