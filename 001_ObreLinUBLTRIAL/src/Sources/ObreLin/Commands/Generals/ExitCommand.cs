/*
 * EXIT command: clears Program.IsRunning, which stops the interactive loop in Program.Main before
 * the next line is read.
 */
namespace ObreLin.Commands.Generals
{
    public class ExitCommand : Command
    {
        public const string Name = "EXIT";

        public ExitCommand() : base()
        {
            this.CmdName = Name;
            AddParameter("Type", "", false);
        }

        public override bool Execute()
        {
            Program.IsRunning = false;
            return false;
        }
    }
}
