/*
 * Maps a command word to a new instance of the matching Command subclass and returns null for
 * unknown words.
 */
using ObreLin.Commands.Generals;
using ObreLin.Commands.Invoices;

namespace ObreLin.Commands
{
    public static class Commands
    {
        #region PUBLIC METHODS

        /// <summary>
        /// The input is upper-cased before matching, so "cancel" and "CANCEL" both work. Each case
        /// label must therefore be upper case. A null name throws NullReferenceException in
        /// ToUpper.
        /// </summary>
        public static Command GetCommand(string pCommandName)
        {
            Command command = null;

            switch (pCommandName.ToUpper())
            {
                //common commands
                case "HELP": command = new HelpCommand(); break;
                case "CLS": command = new ClsCommand(); break;
                case "EXIT": command = new ExitCommand(); break;
                case "TEST": command = new TestCommand(); break;

                //invoice commands
                case "SEND": command = new SendCommand(); break;
                // These cases use the subclasses' Name constants, so each constant is both the
                // matched word and, through the constructors, the CmdName.
                case ResendCommand.Name: command = new ResendCommand(); break;
                case CancelCommand.Name: command = new CancelCommand(); break;
                case MarkPaidCommand.Name: command = new MarkPaidCommand(); break;
                case GetInfoCommand.Name: command = new GetInfoCommand(); break;
                case GetDocumentCommand.Name: command = new GetDocumentCommand(); break;
                case ExportCommand.Name: command = new ExportCommand(); break;
            }
            // Null when nothing matched; callers must check for it.
            return command;
        }

        #endregion
    }
}
