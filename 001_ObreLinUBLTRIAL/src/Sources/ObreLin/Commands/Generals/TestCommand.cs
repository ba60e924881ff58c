/*
 * TEST command: runs a new ExportCommand with Type TEST and returns its result; AppInParameters
 * keep the values Program.Run already set.
 */
using ObreLin.Commands.Invoices;

namespace ObreLin.Commands.Generals
{
    public class TestCommand : Command
    {
        public const string Name = "TEST";

        public TestCommand() : base()
        {
            this.CmdName = Name;
            AddParameter("Type", "", false);
        }

        public override bool Execute()
        {
            //Action: izvoz testnih računa
            Command command = new ExportCommand();
            command.SetParamValue("Type", "TEST");
            return command.ExecuteCommand();
        }
    }
}
