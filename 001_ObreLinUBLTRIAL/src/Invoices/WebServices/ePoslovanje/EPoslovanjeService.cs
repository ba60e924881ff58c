/*
 * Calls the ePoslovanje REST service and turns each raw reply into a typed response. Each public
 * request method builds a data dictionary, or none, and passes it with an endpoint path to
 * Execute, which sends it through UploadData and hands the reply text to ProcessResponse.
 * ProcessResponse treats any JSON object with an Error key as a failure, then picks a parser by
 * the requested response kind; a parser that returns null makes the result an error response of
 * the matching class. Init must run before any request, because it fills the paths and parameter
 * names the methods use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using System.Xml.XPath;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Milenex.Invoices.Utilities;
using Milenex.Invoices.WebServices.Bases;
using Milenex.Invoices.WebServices.ePoslovanje.Responses;
using static System.String;

namespace Milenex.Invoices.WebServices.ePoslovanje
{
	public class EPoslovanjeService : RestApiServiceBase
	{
		/// <summary>
		/// Init runs first and the credentials are stored after it; an empty base address leaves
		/// BaseUri null instead of the base class default.
		/// </summary>
		public EPoslovanjeService(string pAuthorizationKey, string pBaseUri, string pSenderUsername, string pSenderPassword, string pSenderCompanyId, string pSenderCompanyBu, string pSenderSoftwareId)
		{
			Init();
			this.BaseUri = !pBaseUri.IsEmpty() ? new Uri(pBaseUri) : null;
			this.SenderAuthorizationApiKey = pAuthorizationKey;
			this.SenderUsername = pSenderUsername;
			this.SenderPassword = pSenderPassword;
			this.SenderCompanyId = pSenderCompanyId;
			this.SenderCompanyBu = pSenderCompanyBu;
			this.SenderSoftwareId = pSenderSoftwareId;
		}

		/// <summary>
		/// Sets the endpoint paths and the JSON parameter names that the request methods read; the
		/// properties are inherited from RestApiServiceBase.
		/// </summary>
		private void Init()
		{
			SendPath = "/api/invoice/send";
			ResendPath = "/api/invoice/resend";
			QueryOutboxPath = "/api/invoice/queryoutbox";
			QueryOutboxSinglePath = "/api/invoice/querydocument";
			QueryOutboxDetailsPath = "/api/invoice/getdocumentprocessstatus";
			ReceivePath = "/api/invoice/get";
			DocumentActionPath = "/api/invoice/changestatus";
			DownloadLinkClickedPath = "/api/invoice/querydownloadlinkclicked";

			ParameterUsername = "Username";
			ParameterPassword = "Password";
			ParameterCompanyID = "CompanyVatId";
			ParameterCompanyBU = "BusinessUnit";
			ParameterSoftwareID = "Software";
			ParameterXmlFile = "XmlFile";
			ParameterFromTime = "FromTime";
			ParameterToTime = "ToTime";
		}
		public override ISendResponse Send(string pFilePath)
		{
			// A missing file and an empty file are reported with separate messages before any
			// request is made.
			if (pFilePath.IsEmpty() || !File.Exists(pFilePath))
				return new EPoslovanjeSendResponse("File not exist!");
			string lContent = File.ReadAllText(pFilePath);
			if (lContent == null || lContent.Length <= 0)
				return new EPoslovanjeSendResponse("File not exist or empty!");

			// The file text is sent as a string value under the XmlFile parameter.
			var lData = new Dictionary<string, object>()
			{
				[ParameterXmlFile] = lContent,
			};
			// For the SendResponse kind, ProcessResponse builds an EPoslovanjeSendResponse on both
			// the success and the error path, which the as cast depends on; exceptions from
			// parsing are rethrown to the caller.
			return Execute(CreateParameters(lData), SendPath, WebServiceMethodType, pContentType: "application/json", pResponseType: EPoslovanjeResponseType.SendResponse) as ISendResponse;
		}
		public override IResponse Resend(int pInvoiceID)
		{
			if (pInvoiceID <= 0)
				return new EPoslovanjeResponse("InvoiceID is invalid!");

			// The invoice id travels as the endpoint parameter with no data dictionary; the reply
			// is parsed like a document action, so any non-blank body counts as success.
			return Execute(CreateParameters(null), ResendPath, WebServiceMethodType, pInvoiceID.ToStr(""), "application/json", pResponseType: EPoslovanjeResponseType.ResendResponse);
		}
		public override IResponse Cancel(int pInvoiceID)
		{
			if (pInvoiceID <= 0)
				return new EPoslovanjeResponse("InvoiceID is invalid!");

			// Cancelling is a status change: NewStatus carries the numeric value of
			// DocumentStateType.Cancelled, and ChangeTime is local time with seven
			// fractional-second digits and an offset such as +01:00.
			var lData = new Dictionary<string, object>()
			{
				["NewStatus"] = (int)DocumentStateType.Cancelled,
				["ChangeTime"] = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fffffffzzz"),
			};
			return Execute(CreateParameters(lData), DocumentActionPath, WebServiceMethodType, pInvoiceID.ToStr(""), "application/json", pResponseType: EPoslovanjeResponseType.DocumentActionResponse);
		}
		public override IInvoiceResponse Get(int pInvoiceID)
		{
			if (pInvoiceID <= 0)
				return new EPoslovanjeInvoiceResponse("InvoiceID is invalid!");

			return Execute(CreateParameters(null), ReceivePath, WebServiceMethodType, pInvoiceID.ToStr(""), "application/json", pResponseType: EPoslovanjeResponseType.InvoiceResponse) as IInvoiceResponse;
		}
		/// <summary>
		/// Unlike Get, this sends any id unchanged, including zero or a negative one.
		/// </summary>
		public override IOutboxResponse GetInfo(int pInvoiceID)
		{
			return Execute(CreateParameters(null), QueryOutboxSinglePath, WebServiceMethodType, pInvoiceID.ToStr(""), "application/json", pResponseType: EPoslovanjeResponseType.OutboxResponse) as IOutboxResponse;
		}
		/// <summary>
		/// The bounds use the same format as Cancel; this method and GetDownloadLinkInfo send
		/// identical data and differ only in their path.
		/// </summary>
		public override IOutboxResponse GetInfo(DateTime pFrom, DateTime pTo)
		{
			var lData = new Dictionary<string, object>()
			{
				[ParameterFromTime] = pFrom.ToString("yyyy-MM-ddTHH:mm:ss.fffffffzzz"),
				[ParameterToTime] = pTo.ToString("yyyy-MM-ddTHH:mm:ss.fffffffzzz"),
			};
			return Execute(CreateParameters(lData), QueryOutboxPath, WebServiceMethodType, pContentType: "application/json", pResponseType: EPoslovanjeResponseType.OutboxResponse) as IOutboxResponse;
		}
		public override IOutboxResponse GetDownloadLinkInfo(DateTime pFrom, DateTime pTo)
		{
			var lData = new Dictionary<string, object>()
			{
				[ParameterFromTime] = pFrom.ToString("yyyy-MM-ddTHH:mm:ss.fffffffzzz"),
				[ParameterToTime] = pTo.ToString("yyyy-MM-ddTHH:mm:ss.fffffffzzz"),
			};
			return Execute(CreateParameters(lData), DownloadLinkClickedPath, WebServiceMethodType, pContentType: "application/json", pResponseType: EPoslovanjeResponseType.OutboxResponse) as IOutboxResponse;
		}
		public override IOutboxResponse GetDetailInfo(int pInvoiceID)
		{
			return Execute(CreateParameters(null), QueryOutboxDetailsPath, WebServiceMethodType, pInvoiceID.ToStr(""), "application/json", pResponseType: EPoslovanjeResponseType.OutboxResponse) as IOutboxResponse;
		}

		private IResponse ProcessResponse(string pResponse, EPoslovanjeResponseType pType)
		{
			try
			{
				IResponse lResult = null;
				// The prefix test keeps JObject.Parse away from XML invoice bodies; a JSON object
				// with a top-level Error key is an error, whatever response kind was asked for.
				if (pResponse.ToStr("").Trim().StartsWith("{") && JObject.Parse(pResponse)["Error"] != null)
					return ProcessExceptionResponse(pResponse, pType);
				switch (pType)
				{
					case EPoslovanjeResponseType.SendResponse:
						lResult = ProcessSendResponse(pResponse);
						break;
					case EPoslovanjeResponseType.ResendResponse:
						lResult = ProcessDocumentActionResponse(pResponse);
						break;
					case EPoslovanjeResponseType.OutboxResponse:
						lResult = ProcessOutboxResponse(pResponse);
						break;
					case EPoslovanjeResponseType.InvoiceResponse:
						lResult = ProcessInvoiceResponse(pResponse);
						break;
					case EPoslovanjeResponseType.DocumentActionResponse:
						lResult = ProcessDocumentActionResponse(pResponse);
						break;
				}

				// A null from a parser, or a kind with no case above such as None, ends as an
				// error response.
				if (lResult == null)
					lResult = ProcessExceptionResponse(pResponse, pType);
				return lResult;
			}
			catch (Exception ex)
			{
				// Writes the raw reply to LogResponse.txt, replacing any earlier copy, before the
				// exception is rethrown; with no log directory nothing is written.
				if (!this.LogDirectoryPath.IsEmpty()) File.WriteAllText(Path.Combine(this.LogDirectoryPath, "LogResponse.txt"), pResponse);
				throw ex;
			}
		}
		private IResponse ProcessDocumentActionResponse(string pResponse)
		{
			// Only the presence of a reply is checked; its content is not read.
			if (!pResponse.ToStr("").Trim().IsEmpty())
				return new EPoslovanjeResponse(ResponseType.Success);
			return null;
		}
		private ISendResponse ProcessSendResponse(string pResponse)
		{
			var lDataResult = pResponse.ToStr("").Trim();
			if (lDataResult.IsEmpty())
				return null;

			var lResult = new EPoslovanjeSendResponse();
			IInvoiceInfoResponse lInvoiceInfo = null;
			// The JSON is read as a JToken and mapped onto EPoslovanjeInvoiceInfoResponse; a
			// mapped info is marked Success, and so is the wrapper.
			JToken lToken = JsonConvert.DeserializeObject(lDataResult) as JToken;
			if (lToken != null)
				lInvoiceInfo = lToken.ToObject<EPoslovanjeInvoiceInfoResponse>();
			if (lInvoiceInfo is EPoslovanjeInvoiceInfoResponse lEPoslovanjeDocument)
				lEPoslovanjeDocument.Type = ResponseType.Success;

			lResult.InvoiceInfo = lInvoiceInfo;
			if (lResult.InvoiceInfo != null)
			{
				lResult.Type = ResponseType.Success;
				return lResult;
			}
			return null;
		}
		private IResponse ProcessOutboxResponse(string pResponse)
		{
			var lResult = pResponse.ToStr("").Trim();
			if (lResult.IsEmpty())
				return null;

			var lResultObject = new EPoslovanjeOutboxResponse();
			var lListDocuments = new List<IInvoiceInfoResponse>();
			IInvoiceInfoResponse lInvoice = null;
			// JArray is tested first because an array is also a JToken; an array maps each
			// element, and a single object maps to one entry.
			switch (JsonConvert.DeserializeObject(lResult))
			{
				case JArray lTokenArray:
				{
					if (lTokenArray != null && lTokenArray.Count > 0)
					{
						foreach (var item in lTokenArray)
						{
							lInvoice = item.ToObject<EPoslovanjeInvoiceInfoResponse>();
							if (lInvoice != null)
								lListDocuments.Add(lInvoice);
						}
					}
					break;
				}
				case JToken lToken:
				{
					lInvoice = lToken.ToObject<EPoslovanjeInvoiceInfoResponse>();
					if(lInvoice != null)
						lListDocuments.Add(lInvoice);
					break;
				}
			}
			// If nothing was mapped, InvoiceInfos is left as it was and null is returned; a reply
			// of [] therefore ends as an error-typed EPoslovanjeOutboxResponse with no messages,
			// since [] is not a JObject.
			if (!lListDocuments.IsEmpty())
				lResultObject.InvoiceInfos = lListDocuments;
			if (!lResultObject.InvoiceInfos.IsEmpty())
			{
				lResultObject.Type = ResponseType.Success;
				return lResultObject;
			}
			return null;
		}
		private IResponse ProcessInvoiceResponse(string pResponse)
		{
			String lResult = pResponse.ToStr("").Trim();
			if (lResult.IsEmpty())
				return null;

			// XDocument.Parse throws on a body that is not XML, and ProcessResponse then logs the
			// reply and rethrows.
			XDocument lResponseXml = XDocument.Parse(lResult);
			if (lResponseXml != null)
				return new EPoslovanjeInvoiceResponse(ResponseType.Success, lResponseXml);
			return null;
		}
		private IResponse ProcessExceptionResponse(string pResponse, EPoslovanjeResponseType pType)
		{
			// The error object's fields are mapped onto MessageResponse; a reply that is not a
			// JSON object leaves the response without messages.
			MessageResponse lMsgResponse = JsonConvert.DeserializeObject(pResponse) is JObject lError ? lError.ToObject<MessageResponse>() : null;
			// The class follows the requested kind, so an error result has the same class a
			// successful one of that kind would have, which the as casts in the public methods
			// rely on; Resend, document actions and None get a plain EPoslovanjeResponse.
			ResponseBase lResultObject = pType == EPoslovanjeResponseType.SendResponse ? new EPoslovanjeSendResponse() : pType == EPoslovanjeResponseType.OutboxResponse ? new EPoslovanjeOutboxResponse()
				: pType == EPoslovanjeResponseType.InvoiceResponse ? new EPoslovanjeInvoiceResponse() : (ResponseBase)new EPoslovanjeResponse();
			lResultObject.Type = ResponseType.Error;
			if(lMsgResponse != null)
				lResultObject.Messages = new List<MessageResponse>() { lMsgResponse };
			return lResultObject;
		}
		/// <summary>
		/// UploadData performs the request and returns the reply as text; pCharset defaults to
		/// UTF-8 and is passed through unchanged.
		/// </summary>
		private IResponse Execute(Dictionary<string, object> pJsonData, string pAddress, string pMethod, string pEndpointParameter = null, string pContentType = "application/json", string pCharset = "UTF-8", EPoslovanjeResponseType pResponseType = EPoslovanjeResponseType.None)
		{
			return ProcessResponse(UploadData(pJsonData, pAddress, pMethod, pEndpointParameter, pContentType, pCharset), pResponseType);
		}
	}
}
