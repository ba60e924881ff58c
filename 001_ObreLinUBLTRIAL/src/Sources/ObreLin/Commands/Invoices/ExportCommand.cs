/*
 * Converts invoice XML files into invoice models and exports them, or exports a built-in set of
 * test invoices. With Type "TEST", each test invoice goes to a temporary folder. With Type "AUTO",
 * the input path is one file or a folder of files. Each XML input is read into an SInvoice by a
 * converter chosen from the mediator, turned into an IInvoice, and passed to InvoiceExporter
 * together with the output paths and validation flags.
 */
using System;
using System.IO;
using System.Xml.Linq;
using Milenex.Invoices.Models;
using Milenex.Invoices.Models.MojERacun;
using Milenex.Invoices.Exports;
using Milenex.Invoices.Tests;
using ObreLin.Converters;
using ObreLin.Models;
using ObreLin.Settings;

namespace ObreLin.Commands.Invoices
{
    public class ExportCommand : Command
    {
        public new const string Name = "EXPORT";

        /// <summary>
        /// Ends with a directory separator so that file names can be added by plain string
        /// concatenation below.
        /// </summary>
        private static readonly string InvoiceFolderOut = Path.Combine(Path.GetTempPath(), "TESTS", "Milenex.Invoices") + Path.DirectorySeparatorChar;

        #region PUBLIC METHODS

        public ExportCommand() : base()
        {
            this.CmdName = Name;
            AddParameter("Type", "", false);
        }

        public override bool Execute()
        {
            //Action
            switch (this.GetParamValue<string>("Type", ""))
            {
                case "TEST": ExportTestInvoices(); break;
                case "AUTO": ExportSInvoices(AppInParameters.InFilePath); break;
            }
            return false;
        }

        #endregion

        #region PRIVATE METHODS

        private void ExportTestInvoices()
        {
            InvoiceExporter ie = new InvoiceExporter();

            if (InvoiceTests.Invoices == null || InvoiceTests.Invoices.Count <= 0)
            {
                return;
            }


            // Creates the output folder before the loop; CreateDirectory does not fail if the
            // folder already exists.
            Directory.CreateDirectory(InvoiceFolderOut);
            string invoiceId = "";
            foreach (IInvoice invoice in InvoiceTests.Invoices)
            {
                // The ID is read from a UBL invoice, or from the envelope of MojERacun outgoing
                // data.
                Milenex.Invoices.Models.UBL.Invoice ublInvoice = invoice as Milenex.Invoices.Models.UBL.Invoice;
                if (ublInvoice != null)
                {
                    invoiceId = ublInvoice.ID.Identifier;
                }
                else
                {
                    OutgoingInvoicesData mojeRacunInvoiceData = invoice as OutgoingInvoicesData;
                    if (mojeRacunInvoiceData != null)
                    {
                        invoiceId = mojeRacunInvoiceData.OutgoingInvoice.InvoiceEnvelope.Invoice.ID.Identifier;
                    }
                }

                // Writes the invoice as <id>.xml and a response file with a timestamp to the
                // second, so repeated runs keep separate responses but overwrite the invoice file.
                ie.Export(invoice, InvoiceFolderOut + invoiceId + ".xml", true, false, InvoiceFolderOut + "Response_" + invoiceId + DateTime.Now.ToString("_yyyy_MM_dd_HH_mm_ss") + ".xml");
            }
        }

        private void ExportSInvoices(string pPath)
        {
            // A file path is exported directly. A folder exports only its top-level files, because
            // GetFiles does not recurse.
            if (File.Exists(pPath))
            {
                ExportSInvoice(pPath);
            }
            else if (Directory.Exists(pPath))
            {
                foreach (string filePath in Directory.GetFiles(pPath))
                {
                    ExportSInvoice(filePath);
                }
            }
        }

        private void ExportSInvoice(string pPath)
        {
            // The check is case-sensitive, so a file ending in ".XML" is skipped.
            if (!pPath.EndsWith(".xml") || !File.Exists(pPath))
            {
                return;
            }

            XDocument sInvoiceXDoc = XDocument.Load(pPath);

            InvoiceConverterBase converter = null;
            // Undefined, EPoslovanje and MojERacunFina share the Fina converter; only MojERacun
            // uses its own.
            if (AppInParameters.Mediator == MediatorType.Undefined ||
                AppInParameters.Mediator == MediatorType.EPoslovanje ||
                AppInParameters.Mediator == MediatorType.MojERacunFina)
            {
                converter = new InvoiceConverterFina();
            }
            else if (AppInParameters.Mediator == MediatorType.MojERacun)
            {
                converter = new InvoiceConverterMojERacuni();
            }

            // A null result at either conversion stage stops this file without exporting.
            SInvoice sInvoice = converter.GetSInvoice(sInvoiceXDoc);
            if (sInvoice == null)
            {
                return;
            }

            IInvoice invoice = converter.GetInvoice(sInvoice);
            if (invoice == null)
            {
                return;
            }

            InvoiceExporter ie = new InvoiceExporter();
            //Izlazna mapa: svaki račun pod imenom svoje ulazne datoteke
            string invoiceOutFilePath = Directory.Exists(AppInParameters.InvoiceOutFilePath) ? Path.Combine(AppInParameters.InvoiceOutFilePath, Path.GetFileName(pPath)) : AppInParameters.InvoiceOutFilePath;
            // When an output setting is an existing folder, the input file name is appended.
            // Otherwise the setting is used as given, so every input in a folder run writes to
            // that same path.
            string outFilePath = Directory.Exists(AppInParameters.OutFilePath) ? Path.Combine(AppInParameters.OutFilePath, Path.GetFileName(pPath)) : AppInParameters.OutFilePath;
            ie.Export(invoice, invoiceOutFilePath, AppInParameters.ValidateBussinessRules, AppInParameters.ValidateXmlSchema, outFilePath);
        }

        #endregion
    }
}
