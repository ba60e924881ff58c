/*
 * Runs the web-service commands through Program.Main against a local ERacunServer on a free
 * loopback port. It also builds MojERacunService and EPoslovanjeService directly against a
 * one-shot HttpListener, to see how each client turns a raw HTTP answer into a response file.
 * xUnit makes a new instance for every test, so each test gets its own temp folder, port and
 * server, started in the constructor and stopped in Dispose. Electronic ids therefore count from 1
 * in every test. Most tests chain three helpers: Export writes the file to send, SendTwo sends two
 * such files, and Run calls a command and returns the response file's root.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using eRacunService;
using Milenex.Invoices.WebServices;
using Milenex.Invoices.WebServices.Bases;
using Milenex.Invoices.WebServices.ePoslovanje;
using Xunit;

namespace ObreLin.Tests
{
    /// <summary>
    /// SEND, RESEND, CANCEL, MARK_PAID, GET_INFO and GET through Program.Main against the eRacunService stand-in (a new one per test),
    /// then how the clients read the services' answers.
    /// </summary>
    public class WebServiceTests : IDisposable
    {
        private static readonly XNamespace Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
        private static readonly XNamespace Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
        /// <summary>
        /// Root namespace of the OutgoingInvoicesData envelope that the MojERacun export writes.
        /// </summary>
        private static readonly XNamespace Mer = "http://fina.hr/eracun/erp/OutgoingInvoicesData/v3.2";
        /// <summary>
        /// The message the service returns for bad credentials; tests match the start of the
        /// response's Message against it.
        /// </summary>
        private const string WrongCredentials = "Neispravno korisničko ime ili lozinka.";

        private readonly string dir = TestEnv.NewTempDir();
        /// <summary>
        /// Chosen once per instance; Run points WebServiceBaseUri at this port.
        /// </summary>
        private readonly int port = FreePort();
        private readonly ERacunServer server;
        /// <summary>
        /// Serves the single reply set up by Answering; Dispose closes it whether or not it was
        /// started.
        /// </summary>
        private readonly HttpListener answering = new HttpListener();

        public WebServiceTests()
        {
            TestEnv.SetCulture();
            server = new ERacunServer(port);
            server.Start();
        }

        public void Dispose()
        {
            server.Stop();
            answering.Close();
        }

        #region Commands through Main

        [Fact]
        public void ExportAuto_MojERacun_WritesOutgoingInvoicesDataEnvelope()
        {
            // Export adds the buyer's e-mail and a PDF, which this mediator needs; the next test
            // shows what happens without them.
            XElement root = XDocument.Load(Export("MojERacun", "17-1-1")).Root;

            Assert.Equal(Mer + "OutgoingInvoicesData", root.Name);
            // SupplierID and BuyerID come from the sample's seller and customer ids, written with
            // the prefix shown.
            Assert.Equal("9934:12345678903", root.Element(Mer + "Header").Element(Mer + "SupplierID").Value);
            XElement outgoing = root.Element(Mer + "OutgoingInvoice");
            Assert.Equal("9934:98765432106", outgoing.Element(Mer + "BuyerID").Value);
            XElement invoice = outgoing.Element(Mer + "InvoiceEnvelope").Elements().Single();
            Assert.Equal("17-1-1", invoice.Element(Cbc + "ID").Value);
            Assert.Equal("nabava@kupac.hr", invoice.Element(Cac + "AccountingCustomerParty").Element(Cac + "AccountingContact").Element(Cbc + "ElectronicMail").Value);
            // The PDF is not referenced inside the invoice; it travels as a separate attached
            // document, linked by ParentDocumentID and holding the file's bytes as Base64.
            Assert.Null(invoice.Element(Cac + "AdditionalDocumentReference"));
            XElement attached = outgoing.Element(Mer + "AttachedDocumentEnvelope").Elements().Single();
            Assert.Equal("17-1-1", attached.Element(Cbc + "ParentDocumentID").Value);
            Assert.Equal(Convert.ToBase64String(File.ReadAllBytes(Path.Combine(dir, "racun.pdf"))), attached.Element(Cac + "Attachment").Element(Cbc + "EmbeddedDocumentBinaryObject").Value);
        }

        [Fact]
        public void ExportAuto_MojERacun_WithoutBuyerEmailAndPdf_WritesBrmerErrorsOnly()
        {
            string inFile = Path.Combine(dir, "in.xml"), outFile = Path.Combine(dir, "out.xml"), response = Path.Combine(dir, "response.xml");
            // A plain copy of the sample has neither a buyer e-mail nor an attachment, which gives
            // exactly these two errors and no output file.
            File.Copy(TestEnv.SampleInvoice, inFile);

            TestEnv.RunMain(out _, null, "EXPORT", "Mediator=MojERacun", "InFilePath=" + inFile, "InvoiceOutFilePath=" + outFile, "OutFilePath=" + response);

            Assert.False(File.Exists(outFile));
            // Substring(0, 9) takes exactly the nine characters of a code such as [BRMER03].
            Assert.Equal(new[] { "[BRMER03]", "[BRMER04]" }, XDocument.Load(response).Root.Elements("Message").Select(m => m.Value.Substring(0, 9)));
        }

        [Theory]
        [InlineData("EPoslovanje")]
        [InlineData("MojERacun")]
        public void Send_ExportedInvoices_AnswersNewElectronicIdsWithStatusSent(string pMediator)
        {
            // The server hands out electronic ids in sending order, 1 then 2, gives a sent invoice
            // StatusId 30, and echoes the document number and the buyer's company id.
            XElement first = Run("SEND", pMediator, "InFilePath=" + Export(pMediator, "17-1-1"));
            XElement second = Run("SEND", pMediator, "InFilePath=" + Export(pMediator, "18-1-1"));

            Assert.Equal(new[] { "Success", "1", "17-1-1", "30" }, new[] { first.Attribute("Type").Value, first.Element("ElectronicId").Value, first.Element("DocumentNr").Value, first.Element("StatusId").Value });
            Assert.Equal(new[] { "2", "18-1-1", "98765432106" }, new[] { second.Element("ElectronicId").Value, second.Element("DocumentNr").Value, second.Element("RecipientBusinessNumber").Value });
        }

        /// <summary>
        /// pExpected joins the DocumentNr of each listed invoice in order and is empty when nothing
        /// matches; the filters cover id, code with year, date range and state, and MojERacun also
        /// runs once with no filter.
        /// </summary>
        [Theory]
        [InlineData("EPoslovanje", "18-1-1", "InvoiceID=2")]
        [InlineData("EPoslovanje", "17-1-1,18-1-1", "FilterFrom=2000-01-01", "FilterTo=2100-01-01")]
        [InlineData("MojERacun", "17-1-1,18-1-1")]
        [InlineData("MojERacun", "18-1-1", "InvoiceID=2")]
        [InlineData("MojERacun", "18-1-1", "InvoiceCode=18-1-1", "InvoiceYear=2024")]
        [InlineData("MojERacun", "", "InvoiceCode=18-1-1", "InvoiceYear=2023")]
        [InlineData("MojERacun", "17-1-1,18-1-1", "FilterFrom=2000-01-01", "FilterTo=2100-01-01")]
        [InlineData("MojERacun", "", "FilterFrom=2000-01-01", "FilterTo=2000-12-31")]
        [InlineData("MojERacun", "17-1-1,18-1-1", "StateID=30")]
        public void GetInfo_ListsTheSentInvoicesTheFilterSelects(string pMediator, string pExpected, params string[] pFilter)
        {
            SendTwo(pMediator);

            XElement root = Run("GET_INFO", pMediator, pFilter);

            Assert.Equal("Success", root.Attribute("Type").Value);
            Assert.Equal(pExpected, string.Join(",", root.Elements("Invoice").Select(i => i.Element("DocumentNr").Value)));
        }

        [Theory]
        [InlineData("EPoslovanje")]
        [InlineData("MojERacun")]
        public void Get_WritesTheSentDocumentBack(string pMediator)
        {
            // The second sent file has electronic id 2, which is what GET asks for; comparing the
            // loaded documents as strings ignores whitespace differences.
            string sent = SendTwo(pMediator)[1];
            string got = Path.Combine(dir, "got.xml");

            Run("GET", pMediator, "InvoiceID=2", "OutFilePath=" + got);

            Assert.Equal(XDocument.Load(sent).ToString(), XDocument.Load(got).ToString());
        }

        [Theory]
        [InlineData("EPoslovanje")]
        [InlineData("MojERacun")]
        public void Resend_SentInvoice_Succeeds(string pMediator)
        {
            SendTwo(pMediator);

            Assert.Equal("Success", Run("RESEND", pMediator, "InvoiceID=1").Attribute("Type").Value);
        }

        [Theory]
        [InlineData("EPoslovanje")]
        [InlineData("MojERacun")]
        public void Cancel_SetsStatus45AndTheInvoiceCannotBeResent(string pMediator)
        {
            SendTwo(pMediator);

            // Cancelling invoice 2 changes only its own status: invoice 1 keeps 30, and the
            // cancelled invoice can no longer be resent.
            Assert.Equal("Success", Run("CANCEL", pMediator, "InvoiceID=2").Attribute("Type").Value);

            Assert.Equal("45", Run("GET_INFO", pMediator, "InvoiceID=2").Element("Invoice").Element("StatusId").Value);
            Assert.Equal("30", Run("GET_INFO", pMediator, "InvoiceID=1").Element("Invoice").Element("StatusId").Value);
            Assert.Equal("Error", Run("RESEND", pMediator, "InvoiceID=2").Attribute("Type").Value);
        }

        [Fact]
        public void MarkPaid_MojERacun_AnswersInvoiceAndPaidDate()
        {
            SendTwo("MojERacun");

            // The answer echoes the invoice's issue date and the given paid date as midnight
            // timestamps.
            XElement root = Run("MARK_PAID", "MojERacun", "InvoiceID=1", "PaidDate=2024-06-10");

            Assert.Equal(new[] { "Success", "1", "2024-05-14T00:00:00", "2024-06-10T00:00:00" },
                new[] { root.Attribute("Type").Value, root.Element("ElectronicId").Value, root.Element("InvoiceDate").Value, root.Element("Paid").Value });
        }

        [Theory]
        [InlineData("EPoslovanje", "SEND")]
        [InlineData("EPoslovanje", "GET_INFO")]
        [InlineData("MojERacun", "SEND")]
        [InlineData("MojERacun", "GET_INFO")]
        public void WrongPassword_WritesErrorWithTheServiceMessage(string pMediator, string pCommand)
        {
            string invoice = Export(pMediator, "17-1-1");

            // InFilePath and InvoiceID are both given so that SEND and GET_INFO each have what
            // they need. The wrong password comes after Run's own, and the later value is the one
            // used, so the service refuses the call.
            XElement root = Run(pCommand, pMediator, "InFilePath=" + invoice, "InvoiceID=1", "WebServiceSenderPassword=wrong");

            Assert.Equal("Error", root.Attribute("Type").Value);
            Assert.StartsWith(WrongCredentials, root.Element("Message").Value);
        }

        [Theory]
        [InlineData("EPoslovanje", "RESEND")]
        [InlineData("EPoslovanje", "CANCEL")]
        [InlineData("EPoslovanje", "GET")]
        [InlineData("MojERacun", "MARK_PAID", "PaidDate=2024-06-10")]
        [InlineData("MojERacun", "GET")]
        public void MissingInvoiceID_MakesNoCall(string pMediator, string pCommand, params string[] pArgs)
        {
            server.Stop(); // a call would now fail and leave an error behind

            // No response file and no error on the console show that the command stopped before
            // any call, because InvoiceID was missing.
            Assert.Null(Run(pCommand, pMediator, pArgs, out string output));
            Assert.DoesNotContain("Error", output);
        }

        #endregion

        #region Answers as the clients read them

        /// <summary>
        /// Each row gives the status and raw body the listener returns, then the expected Type and
        /// the joined DocumentNr and Message values. Both clients accept a JSON list or a single
        /// object. An empty list is Success for MojERacun but Error for EPoslovanje, and an empty
        /// body yields a message only from MojERacun.
        /// </summary>
        [Theory]
        [InlineData("MojERacun", 200, "[{\"ElectronicId\":5,\"DocumentNr\":\"1-1-1\"},{\"ElectronicId\":6,\"DocumentNr\":\"2-1-1\"}]", "Success", "1-1-1,2-1-1")]
        [InlineData("MojERacun", 200, "{\"ElectronicId\":5,\"DocumentNr\":\"1-1-1\"}", "Success", "1-1-1")]
        [InlineData("MojERacun", 200, "[]", "Success", "")]
        [InlineData("MojERacun", 401, "{\"Error\":\"Bad\",\"Details\":\"why\"}", "Error", "Bad [why]")]
        [InlineData("MojERacun", 200, "", "Error", "Response is empty!")]
        [InlineData("EPoslovanje", 200, "[{\"ID\":5,\"DocumentId\":\"1-1-1\"},{\"ID\":6,\"DocumentId\":\"2-1-1\"}]", "Success", "1-1-1,2-1-1")]
        [InlineData("EPoslovanje", 200, "{\"ID\":5,\"DocumentId\":\"1-1-1\"}", "Success", "1-1-1")]
        [InlineData("EPoslovanje", 200, "[]", "Error", "")]
        [InlineData("EPoslovanje", 401, "{\"Error\":\"Bad\",\"Details\":\"why\"}", "Error", "Bad [why]")]
        [InlineData("EPoslovanje", 200, "", "Error", "")]
        public void Outbox_Answer_IsReadAsListSingleOrError(string pMediator, int pStatus, string pBody, string pType, string pExpected)
        {
            string response = Path.Combine(dir, "answer.xml");
            string uri = Answering(pStatus, pBody);
            // The clients are built directly against the one-shot listener; MojERacun's GetInfo is
            // called without an id, and EPoslovanje's is given 5.
            ServiceBase service = pMediator == "MojERacun"
                ? new MojERacunService(uri, "demo", "demo", null, null, null)
                : (ServiceBase)new EPoslovanjeService("demo-key", uri, "demo", "demo", null, null, null);

            (pMediator == "MojERacun" ? service.GetInfo() : service.GetInfo(5)).ToXml(response);

            XElement root = XDocument.Load(response).Root;
            Assert.Equal(pType, root.Attribute("Type").Value);
            // Invoices and messages are joined into one string, so a 401 body's Error and Details
            // read as "Bad [why]".
            Assert.Equal(pExpected, string.Join(",", root.Elements("Invoice").Select(i => i.Element("DocumentNr").Value).Concat(root.Elements("Message").Select(m => m.Value))));
        }

        [Fact]
        public void Send_UnreachableService_MojERacunWritesException()
        {
            string invoice = Export("MojERacun", "17-1-1");
            // Stopping the server after the export leaves SEND nothing to reach; the MojERacun
            // client then answers with Type Exception rather than Error.
            server.Stop();

            Assert.Equal("Exception", Run("SEND", "MojERacun", "InFilePath=" + invoice).Attribute("Type").Value);
        }

        #endregion

        #region Helpers

        private static int FreePort()
        {
            // Binding port 0 makes the system pick a free loopback port, which is read back and
            // released for the caller to use.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>A loopback server that gives one answer; returns its address.</summary>
        private string Answering(int pStatus, string pBody)
        {
            // The listener gets its own free port, and the single task serves one request with
            // pStatus and pBody as UTF-8 before closing the response, so each test can ask it only
            // once.
            string uri = "http://127.0.0.1:" + FreePort() + "/";
            answering.Prefixes.Add(uri);
            answering.Start();
            Task.Run(() =>
            {
                HttpListenerContext context = answering.GetContext();
                byte[] bytes = Encoding.UTF8.GetBytes(pBody);
                context.Response.StatusCode = pStatus;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            });
            return uri;
        }

        /// <summary>EXPORT of the sample invoice under pId, with the buyer's e-mail and a PDF; returns the written file.</summary>
        private string Export(string pMediator, string pId)
        {
            // All files go in the test's own folder; the PDF is rewritten with the same bytes on
            // each call, and the output name joins mediator and id so that two exports don't
            // clash.
            string pdf = Path.Combine(dir, "racun.pdf"), inFile = Path.Combine(dir, pId + ".in.xml"), outFile = Path.Combine(dir, pMediator + pId + ".xml");
            File.WriteAllText(pdf, "%PDF-1.4\n%%EOF\n");
            XDocument input = XDocument.Load(TestEnv.SampleInvoice);
            input.Root.Element("ID").Value = pId;
            // Attachment holds the PDF's path and Email the buyer's e-mail address, the two values
            // a MojERacun export needs.
            input.Root.Add(new XElement("Attachment", pdf));
            input.Root.Element("Customer").Add(new XElement("Email", "nabava@kupac.hr"));
            input.Save(inFile);

            // Returns outFile without checking the run's result; callers find out when they send
            // or load the file.
            TestEnv.RunMain(out _, null, "EXPORT", "Mediator=" + pMediator, "InFilePath=" + inFile, "InvoiceOutFilePath=" + outFile, "OutFilePath=" + Path.Combine(dir, "export-response.xml"));
            return outFile;
        }

        private string[] SendTwo(string pMediator)
        {
            string[] files = { Export(pMediator, "17-1-1"), Export(pMediator, "18-1-1") };
            foreach (string file in files)
            {
                // Each send must succeed, so later steps can rely on electronic ids 1 and 2.
                Assert.Equal("Success", Run("SEND", pMediator, "InFilePath=" + file).Attribute("Type").Value);
            }
            return files;
        }

        private XElement Run(string pCommand, string pMediator, params string[] pArgs) => Run(pCommand, pMediator, pArgs, out _);

        /// <summary>Runs pCommand through Main with the stand-in's credentials; returns the response file's root, or null when none was written.</summary>
        private XElement Run(string pCommand, string pMediator, string[] pArgs, out string pOutput)
        {
            string response = Path.Combine(dir, Guid.NewGuid().ToString("N") + ".xml");
            // pArgs go last, after credentials that match the server and a fresh response path for
            // this call, so any response file found can only come from this run.
            string[] args = new[] { pCommand, "AUTO", "Mediator=" + pMediator, "WebServiceBaseUri=http://127.0.0.1:" + port + "/", "WebServiceAuthorizationKey=demo-key",
                "WebServiceSenderUsername=demo", "WebServiceSenderPassword=demo", "WebServiceSenderCompanyId=12345678903", "OutFilePath=" + response }.Concat(pArgs).ToArray();
            TestEnv.RunMain(out pOutput, null, args);
            return File.Exists(response) ? XDocument.Load(response).Root : null;
        }

        #endregion
    }
}
