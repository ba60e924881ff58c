// Stand-in for the ePoslovanje and moj-eRačun web services (neither can be reached here; see README):
// one HttpListener on 127.0.0.1 serves both services' paths. Sent documents are kept in memory with a
// new electronic ID and a status (10 in preparation, 20 in validation, 30 sent, 40 delivered,
// 45 cancelled, 50 unsuccessful); the outbox is queried by ID, number and year, date range and status.
// Every call is checked against Username/Password (ePoslovanje also against the Authorization header);
// errors answer {"Error": ..., "Details": ...} with an HTTP error status.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eRacunService
{
	public class ERacunServer
	{
		#region Documents

		private class Document
		{
			public int Id;
			public string Service;
			public string Xml;
			public string DocumentNr;
			public DateTime? IssueDate;
			public string RecipientNumber;
			public string RecipientName;
			public int StatusId;
			public DateTime Created;
			public DateTime? Sent;
			public DateTime? Updated;
			public DateTime? Delivered;
			public DateTime? Paid;
		}

		private class ServiceError : Exception
		{
			public readonly HttpStatusCode Status;
			public readonly string Details;
			public ServiceError(HttpStatusCode pStatus, string pError, string pDetails = null) : base(pError)
			{
				Status = pStatus;
				Details = pDetails;
			}
		}

		private static readonly Dictionary<int, string> StatusNames = new Dictionary<int, string>
		{
			[10] = "U pripremi", [20] = "U validaciji", [30] = "Poslan", [40] = "Dostavljen", [45] = "Otkazan", [50] = "Neuspjelo slanje",
		};

		private const string MojERacun = "moj-eRačun", EPoslovanje = "ePoslovanje";
		private static readonly XNamespace UblInvoice = "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2";
		private static readonly XNamespace Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
		private static readonly XNamespace Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";

		/// <summary>
		/// Sent documents live only in this list, so they are lost when the process ends and IDs
		/// start again from 1 on the next run, unlike the real services, which keep sent documents
		/// on their side.
		/// </summary>
		private readonly List<Document> mDocuments = new List<Document>();
		private int mLastId;

		#endregion

		public string Username { get; set; } = "demo";
		public string Password { get; set; } = "demo";
		public string ApiKey { get; set; } = "demo-key";

		private readonly HttpListener mListener = new HttpListener();

		public ERacunServer(int pPort)
		{
			// This listens only on plain HTTP at the loopback address, while the real ePoslovanje
			// and moj-eRačun services are reached over HTTPS, so a client must be pointed at this
			// address and port to use the stub.
			mListener.Prefixes.Add("http://127.0.0.1:" + pPort + "/");
		}

		public void Start()
		{
			mListener.Start();
			new Thread(Listen) { IsBackground = true }.Start();
		}

		public void Stop()
		{
			mListener.Close();
		}

		private void Listen()
		{
			while (true)
			{
				HttpListenerContext lContext;
				try { lContext = mListener.GetContext(); }
				catch (Exception) { return; }
				Handle(lContext);
			}
		}

		#region Request handling

		private void Handle(HttpListenerContext pContext)
		{
			string lPath = pContext.Request.Url.AbsolutePath.TrimEnd('/');
			HttpStatusCode lStatus = HttpStatusCode.OK;
			string lBody, lContentType = "application/json";
			try
			{
				if (pContext.Request.HttpMethod != "POST")
					throw new ServiceError(HttpStatusCode.MethodNotAllowed, "Dozvoljen je samo POST.", pContext.Request.HttpMethod);
				string lText;
				using (var lReader = new StreamReader(pContext.Request.InputStream, pContext.Request.ContentEncoding ?? Encoding.UTF8))
					lText = lReader.ReadToEnd();
				JObject lRequest;
				try { lRequest = JObject.Parse(lText); }
				catch (JsonException ex) { throw new ServiceError(HttpStatusCode.BadRequest, "Neispravan zahtjev.", ex.Message); }

				object lResult;
				lock (mDocuments)
				{
					lResult = lPath.StartsWith("/apis/v2/", StringComparison.OrdinalIgnoreCase)
						? HandleMojERacun(lPath.Substring(9).ToLowerInvariant(), lRequest)
						: lPath.StartsWith("/api/invoice/", StringComparison.OrdinalIgnoreCase)
							? HandleEPoslovanje(lPath.Substring(13).ToLowerInvariant(), lRequest, pContext.Request.Headers["Authorization"])
							: throw new ServiceError(HttpStatusCode.NotFound, "Nepoznata putanja.", lPath);
				}
				if (lResult is Document lDocument)
				{
					lBody = lDocument.Xml;
					lContentType = "application/xml";
				}
				else
					lBody = ((JToken)lResult).ToString(Formatting.None);
			}
			catch (ServiceError ex)
			{
				lStatus = ex.Status;
				lBody = new JObject { ["Error"] = ex.Message, ["Details"] = ex.Details }.ToString(Formatting.None);
			}
			Console.WriteLine(pContext.Request.HttpMethod + " " + lPath + " -> " + (int)lStatus);

			byte[] lBytes = Encoding.UTF8.GetBytes(lBody);
			pContext.Response.StatusCode = (int)lStatus;
			pContext.Response.ContentType = lContentType + "; charset=utf-8";
			pContext.Response.ContentLength64 = lBytes.Length;
			pContext.Response.OutputStream.Write(lBytes, 0, lBytes.Length);
			pContext.Response.Close();
		}

		/// <summary>moj-eRačun: POST /apis/v2/{send|queryOutbox|receive|resend|cancel|markPaid}, credentials and ElectronicId in the body.</summary>
		private object HandleMojERacun(string pAction, JObject pRequest)
		{
			CheckCredentials(pRequest);
			switch (pAction)
			{
				case "send":
					return MojERacunInfo(Send(MojERacun, (string)pRequest["File"]), "Modified");
				case "queryoutbox":
					return new JArray(Query(MojERacun, (int?)pRequest["ElectronicId"], (string)pRequest["InvoiceNumber"], (int?)pRequest["InvoiceYear"],
						(DateTime?)pRequest["From"], (DateTime?)pRequest["To"], (int?)pRequest["StatusId"]).Select(d => MojERacunInfo(d, "Updated")));
				case "receive":
					return Find(MojERacun, (int?)pRequest["ElectronicId"]);
				case "resend":
					return MojERacunInfo(Resend(Find(MojERacun, (int?)pRequest["ElectronicId"])), "Updated");
				case "cancel":
					return MojERacunInfo(ChangeStatus(Find(MojERacun, (int?)pRequest["ElectronicId"]), 45, DateTime.Now), "Updated");
				case "markpaid":
					Document lDocument = Find(MojERacun, (int?)pRequest["ElectronicId"]);
					if (lDocument.StatusId == 45)
						throw new ServiceError(HttpStatusCode.BadRequest, "Otkazani dokument se ne može označiti plaćenim.", "ElectronicId: " + lDocument.Id);
					lDocument.Paid = (DateTime?)pRequest["Paid"] ?? DateTime.Now;
					lDocument.Updated = DateTime.Now;
					return new JObject { ["ElectronicId"] = lDocument.Id, ["InvoiceDate"] = lDocument.IssueDate, ["Paid"] = lDocument.Paid };
			}
			throw new ServiceError(HttpStatusCode.NotFound, "Nepoznata putanja.", "/apis/v2/" + pAction);
		}

		/// <summary>ePoslovanje: POST /api/invoice/{send|queryoutbox} and /api/invoice/{resend|querydocument|get|changestatus}/ID,
		/// credentials in the body, the API key in the Authorization header.</summary>
		private object HandleEPoslovanje(string pAction, JObject pRequest, string pAuthorization)
		{
			if (pAuthorization != ApiKey)
				throw new ServiceError(HttpStatusCode.Unauthorized, "Neispravan API ključ.", "Authorization");
			CheckCredentials(pRequest);
			int lSlash = pAction.IndexOf('/');
			int? lId = lSlash > 0 && int.TryParse(pAction.Substring(lSlash + 1), out int lParsed) ? lParsed : (int?)null;
			switch (lSlash > 0 ? pAction.Substring(0, lSlash) : pAction)
			{
				case "send":
					return EPoslovanjeInfo(Send(EPoslovanje, (string)pRequest["XmlFile"]));
				case "queryoutbox":
					return new JArray(Query(EPoslovanje, null, null, null, (DateTime?)pRequest["FromTime"], (DateTime?)pRequest["ToTime"], null).Select(EPoslovanjeInfo));
				case "querydocument":
					return EPoslovanjeInfo(Find(EPoslovanje, lId));
				case "get":
					return Find(EPoslovanje, lId);
				case "resend":
					return EPoslovanjeInfo(Resend(Find(EPoslovanje, lId)));
				case "changestatus":
					int lNewStatus = (int?)pRequest["NewStatus"] ?? 0;
					if (!StatusNames.ContainsKey(lNewStatus))
						throw new ServiceError(HttpStatusCode.BadRequest, "Nepoznat status.", "NewStatus: " + pRequest["NewStatus"]);
					return EPoslovanjeInfo(ChangeStatus(Find(EPoslovanje, lId), lNewStatus, (DateTime?)pRequest["ChangeTime"] ?? DateTime.Now));
			}
			throw new ServiceError(HttpStatusCode.NotFound, "Nepoznata putanja.", "/api/invoice/" + pAction);
		}

		private void CheckCredentials(JObject pRequest)
		{
			if ((string)pRequest["Username"] != Username || (string)pRequest["Password"] != Password)
				throw new ServiceError(HttpStatusCode.Unauthorized, "Neispravno korisničko ime ili lozinka.", "Username: " + pRequest["Username"]);
		}

		#endregion

		#region Outbox

		private Document Send(string pService, string pXml)
		{
			if (string.IsNullOrWhiteSpace(pXml))
				throw new ServiceError(HttpStatusCode.BadRequest, "Dokument je prazan.");
			XDocument lXml;
			try { lXml = XDocument.Parse(pXml); }
			catch (Exception ex) { throw new ServiceError(HttpStatusCode.BadRequest, "Neispravan XML dokument.", ex.Message); }
			// UBL Invoice on its own (ePoslovanje, moj-eRačun Fina) or inside the OutgoingInvoicesData envelope (moj-eRačun)
			XElement lInvoice = lXml.Descendants(UblInvoice + "Invoice").FirstOrDefault()
				?? throw new ServiceError(HttpStatusCode.BadRequest, "Dokument nije UBL 2.1 račun.", lXml.Root.Name.ToString());
			XElement lBuyer = lInvoice.Element(Cac + "AccountingCustomerParty")?.Element(Cac + "Party");
			DateTime lNow = DateTime.Now;
			var lDocument = new Document
			{
				Id = ++mLastId,
				Service = pService,
				Xml = pXml,
				DocumentNr = (string)lInvoice.Element(Cbc + "ID"),
				IssueDate = (DateTime?)lInvoice.Element(Cbc + "IssueDate"),
				RecipientNumber = (string)lBuyer?.Element(Cac + "PartyLegalEntity")?.Element(Cbc + "CompanyID")
					?? (string)lBuyer?.Element(Cac + "PartyTaxScheme")?.Element(Cbc + "CompanyID"),
				RecipientName = (string)lBuyer?.Element(Cac + "PartyLegalEntity")?.Element(Cbc + "RegistrationName")
					?? (string)lBuyer?.Element(Cac + "PartyName")?.Element(Cbc + "Name"),
				StatusId = 30,
				Created = lNow,
				Sent = lNow,
				Updated = lNow,
			};
			mDocuments.Add(lDocument);
			return lDocument;
		}

		private IEnumerable<Document> Query(string pService, int? pId, string pNumber, int? pYear, DateTime? pFrom, DateTime? pTo, int? pStatusId)
		{
			return mDocuments.Where(d => d.Service == pService
				&& (pId == null || d.Id == pId)
				&& (string.IsNullOrEmpty(pNumber) || d.DocumentNr == pNumber)
				&& (pYear == null || (d.IssueDate ?? d.Created).Year == pYear)
				&& (pFrom == null || d.Created >= pFrom)
				&& (pTo == null || d.Created <= pTo)
				&& (pStatusId == null || d.StatusId == pStatusId));
		}

		private Document Find(string pService, int? pId)
		{
			return mDocuments.FirstOrDefault(d => d.Service == pService && d.Id == pId)
				?? throw new ServiceError(HttpStatusCode.NotFound, "Dokument ne postoji.", "ElectronicId: " + pId);
		}

		private Document Resend(Document pDocument)
		{
			if (pDocument.StatusId == 45)
				throw new ServiceError(HttpStatusCode.BadRequest, "Otkazani dokument se ne može ponovno poslati.", "ElectronicId: " + pDocument.Id);
			pDocument.StatusId = 30;
			pDocument.Sent = pDocument.Updated = DateTime.Now;
			return pDocument;
		}

		private Document ChangeStatus(Document pDocument, int pStatusId, DateTime pTime)
		{
			pDocument.StatusId = pStatusId;
			pDocument.Updated = pTime;
			if (pStatusId == 40)
				pDocument.Delivered = pTime;
			return pDocument;
		}

		private static JObject MojERacunInfo(Document pDocument, string pUpdatedName)
		{
			return new JObject
			{
				["ElectronicId"] = pDocument.Id,
				["DocumentNr"] = pDocument.DocumentNr,
				["DocumentTypeId"] = 1,
				["DocumentTypeName"] = "Račun",
				["StatusId"] = pDocument.StatusId,
				["StatusName"] = StatusNames[pDocument.StatusId],
				["RecipientBusinessNumber"] = pDocument.RecipientNumber,
				["RecipientBusinessUnit"] = "",
				["RecipientBusinessName"] = pDocument.RecipientName,
				["Created"] = pDocument.Created,
				["Sent"] = pDocument.Sent,
				[pUpdatedName] = pDocument.Updated,
				["Delivered"] = pDocument.Delivered,
			};
		}

		private static JObject EPoslovanjeInfo(Document pDocument)
		{
			return new JObject
			{
				["ID"] = pDocument.Id,
				["DocumentId"] = pDocument.DocumentNr,
				["Status"] = pDocument.StatusId,
				["RecipientVatId"] = pDocument.RecipientNumber,
				["RecipientName"] = pDocument.RecipientName,
				["RecipientBusinessUnit"] = "",
				["CreatedTime"] = pDocument.Created,
				["SentTime"] = pDocument.Sent,
				["DownloadLinkClicked"] = false,
				["DocumentProcessStatus"] = null,
				["RejectReason"] = null,
			};
		}

		#endregion
	}
}
