/*
 * REST client for the moj-eRačun API. Init fills the base class's endpoint paths and request field
 * names, and the constructor then stores the base URI and sender credentials. Each public
 * operation checks its input, puts the request fields into a dictionary and hands it to Execute
 * with an endpoint path and a parser for a successful reply. Execute uploads the data as JSON. It
 * maps an empty reply, or a JSON object with an Error key, to an Error response. Any exception
 * thrown inside it becomes an Exception response.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Milenex.Invoices.Utilities;
using Milenex.Invoices.WebServices.Bases;
using Milenex.Invoices.WebServices.MojERacun.Responses;
using Milenex.Invoices.WebServices.Utilities;

namespace Milenex.Invoices.WebServices
{
	public class MojERacunService : RestApiServiceBase
	{
		private const string MarkPaidPath = "/apis/v2/markPaid";
		private const string ParameterElectronicId = "ElectronicId";

		public MojERacunService(string pBaseUri, string pSenderUsername, string pSenderPassword, string pSenderCompanyId, string pSenderCompanyBu, string pSenderSoftwareId)
		{
			// Init only sets names and paths, so it can run before the URI; an empty pBaseUri
			// leaves BaseUri as the base class has it.
			Init();
			if (!pBaseUri.IsEmpty())
				this.BaseUri = new Uri(pBaseUri);
			this.SenderUsername = pSenderUsername;
			this.SenderPassword = pSenderPassword;
			this.SenderCompanyId = pSenderCompanyId;
			this.SenderCompanyBu = pSenderCompanyBu;
			this.SenderSoftwareId = pSenderSoftwareId;
		}

		private void Init()
		{
			SendPath = "/apis/v2/send";
			ResendPath = "/apis/v2/resend";
			QueryOutboxPath = "/apis/v2/queryOutbox";
			ReceivePath = "/apis/v2/receive";
			DocumentActionPath = "/apis/v2/cancel";

			ParameterUsername = "Username";
			ParameterPassword = "Password";
			ParameterCompanyID = "CompanyId";
			ParameterCompanyBU = "CompanyBu";
			ParameterSoftwareID = "SoftwareId";
			ParameterXmlFile = "File";
			ParameterFromTime = "From";
			ParameterToTime = "To";
		}

		public override ISendResponse Send(string pFilePath)
		{
			// An empty path or a missing file returns an error response without contacting the
			// service; otherwise the whole file text is sent as the File field.
			if (pFilePath.IsEmpty() || !File.Exists(pFilePath))
				return new MojERacunSendResponse("File not exist!");
			string lContent = File.ReadAllText(pFilePath);
			if (lContent.IsEmpty())
				return new MojERacunSendResponse("File not exist or empty!");

			return Execute(new Dictionary<string, object>() { [ParameterXmlFile] = lContent }, SendPath, ProcessSendResponse);
		}
		public override IResponse Resend(int pInvoiceID)
		{
			// Ids of zero or less return an error response at once; no request is made.
			if (pInvoiceID <= 0)
				return new MojERacunResponse("InvoiceID is invalid!");

			// Resend parses with ProcessDocumentActionResponse, which ignores the reply body and
			// reports Success.
			return Execute(new Dictionary<string, object>() { [ParameterElectronicId] = pInvoiceID }, ResendPath, ProcessDocumentActionResponse);
		}
		public override IResponse Cancel(int pInvoiceID)
		{
			if (pInvoiceID <= 0)
				return new MojERacunResponse("InvoiceID is invalid!");

			// DocumentActionPath is the cancel endpoint set in Init.
			return Execute(new Dictionary<string, object>() { [ParameterElectronicId] = pInvoiceID }, DocumentActionPath, ProcessDocumentActionResponse);
		}
		public override IResponse MarkPaid(int pInvoiceID, DateTime pPayDate)
		{
			if (pInvoiceID <= 0)
				return new MojERacunMarkPaidResponse("InvoiceID is invalid!");

			return Execute(new Dictionary<string, object>() { [ParameterElectronicId] = pInvoiceID, ["Paid"] = pPayDate }, MarkPaidPath, ProcessMarkPaidResponse);
		}
		public override IInvoiceResponse Get(int pInvoiceID)
		{
			if (pInvoiceID <= 0)
				return new MojERacunInvoiceResponse("InvoiceID is invalid!");

			return Execute(new Dictionary<string, object>() { [ParameterElectronicId] = pInvoiceID }, ReceivePath, ProcessInvoiceResponse);
		}
		public override IOutboxResponse GetInfo()
		{
			// A null dictionary goes to CreateParameters, so the outbox query carries no filter
			// fields.
			return Execute(null, QueryOutboxPath, ProcessOutboxResponse);
		}
		public override IOutboxResponse GetInfo(int pInvoiceID)
		{
			return Execute(new Dictionary<string, object>() { [ParameterElectronicId] = pInvoiceID }, QueryOutboxPath, ProcessOutboxResponse);
		}
		public override IOutboxResponse GetInfo(string pInvoiceCode, int? pInvoiceYear = null)
		{
			// InvoiceYear is put in the dictionary even when it is null.
			return Execute(new Dictionary<string, object>() { ["InvoiceNumber"] = pInvoiceCode, ["InvoiceYear"] = pInvoiceYear }, QueryOutboxPath, ProcessOutboxResponse);
		}
		public override IOutboxResponse GetInfo(DateTime pFrom, DateTime pTo)
		{
			return Execute(new Dictionary<string, object>() { [ParameterFromTime] = pFrom, [ParameterToTime] = pTo }, QueryOutboxPath, ProcessOutboxResponse);
		}
		public override IOutboxResponse GetInfo(DocumentStateType pDocumentState)
		{
			// The enum is sent as its numeric code, e.g. Delivered becomes StatusId 40.
			return Execute(new Dictionary<string, object>() { ["StatusId"] = (int)pDocumentState }, QueryOutboxPath, ProcessOutboxResponse);
		}

		private MojERacunSendResponse ProcessSendResponse(string pResponse)
		{
			// The send reply is one JSON object; Success is set both on the invoice info and on
			// the wrapping response.
			var lInvoiceInfo = JObject.Parse(pResponse).ToObject<MojERacunInvoiceInfoResponse>();
			lInvoiceInfo.Type = ResponseType.Success;
			return new MojERacunSendResponse() { Type = ResponseType.Success, InvoiceInfo = lInvoiceInfo };
		}
		private MojERacunOutboxResponse ProcessOutboxResponse(string pResponse)
		{
			// The outbox reply is read into a list; every item is marked Success and cast to the
			// interface type the response exposes.
			var lInvoiceInfos = JsonConvert.DeserializeObject<List<MojERacunInvoiceInfoResponse>>(pResponse, new SingleOrArrayConverter<MojERacunInvoiceInfoResponse>());
			lInvoiceInfos.ForEach(i => i.Type = ResponseType.Success);
			return new MojERacunOutboxResponse() { Type = ResponseType.Success, InvoiceInfos = lInvoiceInfos.Cast<IInvoiceInfoResponse>().ToList() };
		}
		private MojERacunInvoiceResponse ProcessInvoiceResponse(string pResponse)
		{
			// The receive reply is XML, not JSON; a malformed body throws in XDocument.Parse and
			// Execute turns it into an Exception response.
			return new MojERacunInvoiceResponse(ResponseType.Success, XDocument.Parse(pResponse));
		}
		private MojERacunMarkPaidResponse ProcessMarkPaidResponse(string pResponse)
		{
			var lResult = JObject.Parse(pResponse).ToObject<MojERacunMarkPaidResponse>();
			lResult.Type = ResponseType.Success;
			return lResult;
		}
		private MojERacunResponse ProcessDocumentActionResponse(string pResponse)
		{
			return new MojERacunResponse(ResponseType.Success);
		}
		private static T ProcessExceptionResponse<T>(string pResponse) where T : ResponseBase, new()
		{
			// An empty body gets a fixed message; otherwise the whole JSON object is mapped onto
			// one MessageResponse, the only message of the Error result.
			MessageResponse lMsgResponse = pResponse.IsEmpty() ? new MessageResponse("Response is empty!") : JObject.Parse(pResponse).ToObject<MessageResponse>();
			return new T() { Type = ResponseType.Error, Messages = new List<MessageResponse>() { lMsgResponse } };
		}

		/// <summary>
		/// Pokliče storitev in obdela odgovor: prazen odgovor ali {"Error", "Details"} postane Error, izjema Exception.
		/// </summary>
		private T Execute<T>(Dictionary<string, object> pData, string pAddress, Func<string, T> pProcess) where T : ResponseBase, new()
		{
			try
			{
				// The reply falls back to "" and is trimmed, so a whitespace-only reply counts as
				// empty below.
				string lResponse = UploadData(CreateParameters(pData), pAddress, WebServiceMethodType, null, "application/json", "UTF-8").ToStr("").Trim();
				// && binds tighter than ||: the test is empty OR (starts with "{" AND has Error),
				// so an array reply "[...]" or an XML reply skips the Error check and goes to
				// pProcess.
				if (lResponse.IsEmpty() || lResponse.StartsWith("{") && JObject.Parse(lResponse)["Error"] != null)
					return ProcessExceptionResponse<T>(lResponse);
				return pProcess(lResponse);
			}
			catch (Exception ex)
			{
				// The exception is converted with ToResponse and only its Messages are kept, under
				// Type Exception.
				return new T() { Type = ResponseType.Exception, Messages = (ex.ToResponse() as ResponseBase).Messages };
			}
		}
	}
}
