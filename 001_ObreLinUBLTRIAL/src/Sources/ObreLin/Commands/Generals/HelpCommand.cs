/*
 * HELP command: prints a fixed usage text to the console and returns false; it reads no
 * parameters.
 */
using System;

namespace ObreLin.Commands.Generals
{
    public class HelpCommand : Command
    {
        public const string Name = "HELP";

        public HelpCommand() : base()
        {
            this.CmdName = Name;
            AddParameter("Type", "", false);
        }

        public override bool Execute()
        {
            // Program.Run sets the type to AUTO when the second token is missing or contains "=".
            Console.WriteLine("ObreLin COMMAND [TYPE] [Name=Value ...]   (TYPE: AUTO when not given)");
            Console.WriteLine("  HELP                 lists the commands");
            Console.WriteLine("  CLS                  clears the console");
            Console.WriteLine("  EXIT                 ends the program");
            // TestCommand runs an ExportCommand with Type TEST, which is why both forms do the
            // same.
            Console.WriteLine("  TEST                 exports the built-in test invoices (as EXPORT TEST)");
            Console.WriteLine("  EXPORT [AUTO|TEST]   simple invoice(s) at InFilePath -> InvoiceOutFilePath, response -> OutFilePath");
            Console.WriteLine("  SEND                 sends the e-invoice at InFilePath");
            Console.WriteLine("  RESEND               resends the invoice InvoiceID");
            Console.WriteLine("  CANCEL               cancels the invoice InvoiceID");
            Console.WriteLine("  MARK_PAID            marks the invoice InvoiceID paid on PaidDate");
            Console.WriteLine("  GET_INFO             invoice info by InvoiceID, InvoiceCode [InvoiceYear], FilterFrom and FilterTo, StateID, or all");
            Console.WriteLine("  GET                  gets the invoice InvoiceID");
            // These names are AppInParameters properties, matched ignoring case by
            // AppInParameters.Set; Mediator values are MediatorType names parsed ignoring case,
            // and the 1/0 flags go through ToBool.
            Console.WriteLine("Parameters: Mediator (Undefined, EPoslovanje, MojERacun, MojERacunFina), InFilePath, InvoiceOutFilePath, OutFilePath,");
            Console.WriteLine("  AttachmentDirectoryPath, ValidateBussinessRules (1/0), ValidateXmlSchema (1/0), XmlSchemaLocation,");
            Console.WriteLine("  WebServiceBaseUri, WebServiceAuthorizationKey, WebServiceSenderUsername, WebServiceSenderPassword, WebServiceSenderCompanyId,");
            Console.WriteLine("  WebServiceSenderCompanyBu, WebServiceSenderSoftwareId, InvoiceID, InvoiceCode, InvoiceYear, FilterFrom, FilterTo, StateID, PaidDate");
            return false;
        }
    }
}
