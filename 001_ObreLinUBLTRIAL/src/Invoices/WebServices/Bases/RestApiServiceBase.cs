using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Milenex.Invoices.Utilities;

namespace Milenex.Invoices.WebServices.Bases
{
	/// <summary>
	/// Osnova za REST spletne storitve (ePoslovanje, moj-eRačun): poti in imena parametrov nastavi storitev,
	/// klic pošlje JSON telo z metodo POST in vrne odgovor storitve kot besedilo.
	/// </summary>
	public abstract class RestApiServiceBase : ServiceBase
	{
		#region Paths

		protected string SendPath { get; set; }
		protected string ResendPath { get; set; }
		protected string QueryOutboxPath { get; set; }
		protected string QueryOutboxSinglePath { get; set; }
		protected string QueryOutboxDetailsPath { get; set; }
		protected string ReceivePath { get; set; }
		protected string DocumentActionPath { get; set; }
		protected string DownloadLinkClickedPath { get; set; }

		#endregion

		#region Parameter names

		protected string ParameterUsername { get; set; }
		protected string ParameterPassword { get; set; }
		protected string ParameterCompanyID { get; set; }
		protected string ParameterCompanyBU { get; set; }
		protected string ParameterSoftwareID { get; set; }
		protected string ParameterXmlFile { get; set; }
		protected string ParameterFromTime { get; set; }
		protected string ParameterToTime { get; set; }

		#endregion

		/// <summary>
		/// HTTP metoda klica; vsak klic nosi JSON telo.
		/// </summary>
		protected string WebServiceMethodType { get; set; } = "POST";

		/// <summary>
		/// Parametri klica: podatki pošiljatelja pod imeni Parameter* in podatki klica (lahko null).
		/// </summary>
		protected Dictionary<string, object> CreateParameters(Dictionary<string, object> pData)
		{
			// Every Parameter* name must be set, since a null key makes the dictionary indexer
			// throw. Sender fields go in first, so pData entries with the same key override them.
			var lParameters = new Dictionary<string, object>()
			{
				[ParameterUsername] = SenderUsername,
				[ParameterPassword] = SenderPassword,
				[ParameterCompanyID] = SenderCompanyId,
				[ParameterCompanyBU] = SenderCompanyBu,
				[ParameterSoftwareID] = SenderSoftwareId,
			};
			if (pData != null)
			{
				foreach (var lItem in pData)
					lParameters[lItem.Key] = lItem.Value;
			}
			return lParameters;
		}

		/// <summary>
		/// Pošlje JSON podatke na BaseUri + pAddress (+ "/" + pEndpointParameter) in vrne telo odgovora,
		/// tudi pri HTTP napaki (storitev tedaj vrne {"Error", "Details"}).
		/// </summary>
		protected string UploadData(Dictionary<string, object> pJsonData, string pAddress, string pMethod, string pEndpointParameter, string pContentType, string pCharset)
		{
			// The path is resolved against BaseUri. For example, pAddress "send" with parameter
			// "42" requests "send/42".
			Uri lAddress = new Uri(BaseUri, pAddress + (pEndpointParameter.IsEmpty() ? "" : "/" + pEndpointParameter));
			// An unknown charset name throws here, before any request is sent.
			Encoding lEncoding = Encoding.GetEncoding(pCharset);
			string lResponse;
			using (var lClient = new WebClient())
			{
				lClient.Headers[HttpRequestHeader.ContentType] = pContentType + "; charset=" + pCharset;
				if (!SenderAuthorizationApiKey.IsEmpty())
					lClient.Headers[HttpRequestHeader.Authorization] = SenderAuthorizationApiKey;
				try
				{
					// The same encoding serialises the body and decodes the reply.
					lResponse = lEncoding.GetString(lClient.UploadData(lAddress, pMethod, lEncoding.GetBytes(JsonConvert.SerializeObject(pJsonData))));
				}
				catch (WebException ex) when (ex.Response != null)
				{
					// Error statuses still carry the service's JSON body, so it is returned rather
					// than thrown. Failures with no response still propagate.
					using (var lReader = new StreamReader(ex.Response.GetResponseStream(), lEncoding))
						lResponse = lReader.ReadToEnd();
				}
			}

			// Logs go to one file per day and hold only the method, the address and the response,
			// not the request body.
			if (IsLogMode && !LogDirectoryPath.IsEmpty())
				File.AppendAllText(Path.Combine(LogDirectoryPath, "Log_" + DateTime.Now.ToString("yyyyMMdd") + ".txt"), DateTime.Now.ToString("s") + " " + pMethod + " " + lAddress + Environment.NewLine + lResponse + Environment.NewLine);
			return lResponse;
		}
	}
}
