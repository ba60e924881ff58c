/*
 * Wraps results from the MojERacun web service and writes each one as an XML file at a path the
 * caller gives. Every class here extends ResponseBase, and each ToXml override hands a response
 * that is not Success to base.ToXml, so error output keeps the base format and only successful
 * responses write their own data. Info, outbox and send results share one element layout:
 * MojERacunInvoiceInfoResponse builds it, the outbox response adds one element per listed info,
 * and the send response writes its single info through that info's own ToXml. The JsonProperty
 * names map the service's JSON fields onto these properties.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Milenex.Invoices.WebServices.Bases;
using Newtonsoft.Json;
using Milenex.Invoices.Utilities;

namespace Milenex.Invoices.WebServices.MojERacun.Responses
{
	/// <summary>
	/// Holds a received invoice as a whole XML tree rather than as parsed fields.
	/// </summary>
	public class MojERacunInvoiceResponse : ResponseBase, IInvoiceResponse
	{
		public XDocument InvoiceXml { get; set; }
		
		public MojERacunInvoiceResponse() : base() { }
		/// <summary>
		/// Sets Type directly, so a parsed document can be marked Success in one step; ToXml writes
		/// InvoiceXml only in that case.
		/// </summary>
		public MojERacunInvoiceResponse(ResponseType pType, XDocument pDocument)
		{
			this.Type = pType;
			this.InvoiceXml = pDocument;
		}
		public MojERacunInvoiceResponse(string pMessage) : base(pMessage) { }

		public override void ToXml(string pXmlPath)
		{
			if (this.Type != ResponseType.Success)
			{
				base.ToXml(pXmlPath);
				return;
			}

			// A successful response with no document or no path writes nothing and raises no
			// error.
			if (pXmlPath.IsEmpty() || InvoiceXml == null)
				return;

			// Saves the received document unchanged, so the output file is the invoice itself and
			// not a wrapper around it.
			InvoiceXml.Save(pXmlPath);
		}
	}
	public class MojERacunMarkPaidResponse : ResponseBase
	{
		[JsonProperty("ElectronicId")]
		public int? Id { get; set; }

		[JsonProperty("InvoiceDate")]
		public DateTime? InvoiceDate { get; set; }
		
		[JsonProperty("Paid")]
		public DateTime? Paid { get; set; }

		public MojERacunMarkPaidResponse() : base() { }
		public MojERacunMarkPaidResponse(string pMessage) : base(pMessage) { }

		public override void ToXml(string pXmlPath)
		{
			if (this.Type != ResponseType.Success)
			{
				base.ToXml(pXmlPath);
				return;
			}

			if (pXmlPath.IsEmpty())
				return;

			// GetXml supplies the base document, and the fields are added under its root, so the
			// file holds the base content followed by these elements.
			XDocument lDocReturn = GetXml();
			// A null value gives an empty element such as <Paid />, so all three elements are
			// always present in the file.
			lDocReturn.Root.Add(new XElement("ElectronicId", this.Id));
			lDocReturn.Root.Add(new XElement("InvoiceDate", this.InvoiceDate));
			lDocReturn.Root.Add(new XElement("Paid", this.Paid));
			lDocReturn.Save(pXmlPath);
			return;
		}
	}
	public class MojERacunInvoiceInfoResponse : ResponseBase, IInvoiceInfoResponse
	{
		[JsonProperty("ElectronicId")]
		public int Id { get; set; }
		[JsonProperty("DocumentNr")]
		public string DocumentID { get; set; }
		[JsonProperty("DocumentTypeId")]
		public int? DocumentTypeId { get; set; }
		[JsonProperty("DocumentTypeName")]
		public string DocumentTypeName { get; set; }
		[JsonProperty("StatusId")]
		public int StateID { get; set; }
		[JsonProperty("StatusName")]
		public string StatusName { get; set; }
		[JsonProperty("RecipientBusinessNumber")]
		public string RecipientNumber { get; set; }
		[JsonProperty("RecipientBusinessName")]
		public string RecipientName { get; set; }
		[JsonProperty("RecipientBusinessUnit")]
		public string RecipientBusinessUnit { get; set; }
		[JsonProperty("Created")]
		public DateTime? Created { get; set; }
		[JsonProperty("Sent")]
		public DateTime? Sent { get; set; }
		[JsonProperty("Updated")]
		public DateTime? Updated { get; set; }
		[JsonProperty("Delivered")]
		public DateTime? Delivered { get; set; }
		[JsonProperty("DocumentProcessStatusId")]
		public int? ProcessStateID { get; set; }
		[JsonProperty("DocumentProcessStatusName")]
		public string ProcessStateName { get; set; }
		[JsonProperty("AdditionalDokumentStatusId")]
		public int? AdditionalProcessStateID { get; set; }
		[JsonProperty("RejectReason")]
		public string RejectReason { get; set; }

		public MojERacunInvoiceInfoResponse() : base() { }
		public MojERacunInvoiceInfoResponse(string pMessage) : base(pMessage) { }

		/// <summary>
		/// Writes only the fields listed below; ProcessStateID, ProcessStateName,
		/// AdditionalProcessStateID and RejectReason are read from JSON but do not reach the file.
		/// </summary>
		public override void ToXml(string pXmlPath)
		{
			if (this.Type != ResponseType.Success)
			{
				base.ToXml(pXmlPath);
				return;
			}

			if (pXmlPath.IsEmpty())
				return;

			XDocument lDocReturn = GetXml();
			lDocReturn.Root.Add(new XElement("ElectronicId", this.Id));
			lDocReturn.Root.Add(new XElement("DocumentNr", this.DocumentID));
			lDocReturn.Root.Add(new XElement("DocumentTypeId", this.DocumentTypeId));
			lDocReturn.Root.Add(new XElement("DocumentTypeName", this.DocumentTypeName));
			lDocReturn.Root.Add(new XElement("StatusId", this.StateID));
			lDocReturn.Root.Add(new XElement("StatusName", this.StatusName));
			lDocReturn.Root.Add(new XElement("RecipientBusinessNumber", this.RecipientNumber));
			lDocReturn.Root.Add(new XElement("RecipientBusinessUnit", this.RecipientBusinessUnit));
			lDocReturn.Root.Add(new XElement("RecipientBusinessName", this.RecipientName));
			lDocReturn.Root.Add(new XElement("Created", this.Created));
			lDocReturn.Root.Add(new XElement("Sent", this.Sent));
			// Updated is written under the name Modified, although it is read from the JSON field
			// Updated, so readers of the file must look for Modified.
			lDocReturn.Root.Add(new XElement("Modified", this.Updated));
			lDocReturn.Root.Add(new XElement("Delivered", this.Delivered));
			lDocReturn.Save(pXmlPath);
			return;
		}

		/// <summary>
		/// Builds the same elements as ToXml inside an Invoice element, so an outbox file lists
		/// each invoice in the layout a single-info file uses.
		/// </summary>
		public XElement GetXmlElement()
		{
			return new XElement("Invoice",
								new XElement("ElectronicId", this.Id),
								new XElement("DocumentNr", this.DocumentID),
								new XElement("DocumentTypeId", this.DocumentTypeId),
								new XElement("DocumentTypeName", this.DocumentTypeName),
								new XElement("StatusId", this.StateID),
								new XElement("StatusName", this.StatusName),
								new XElement("RecipientBusinessNumber", this.RecipientNumber),
								new XElement("RecipientBusinessUnit", this.RecipientBusinessUnit),
								new XElement("RecipientBusinessName", this.RecipientName),
								new XElement("Created", this.Created),
								new XElement("Sent", this.Sent),
								new XElement("Modified", this.Updated),
								new XElement("Delivered", this.Delivered));
		}
	}
	public class MojERacunOutboxResponse : ResponseBase, IOutboxResponse
	{
		public List<IInvoiceInfoResponse> InvoiceInfos { get; set; }

		public MojERacunOutboxResponse() : base() { }
		public MojERacunOutboxResponse(string pMessage) : base(pMessage) { }

		public override void ToXml(string pXmlPath)
		{
			if (this.Type != ResponseType.Success)
			{
				base.ToXml(pXmlPath);
				return;
			}

			if (pXmlPath.IsEmpty())
				return;

			XDocument lDocReturn = GetXml();
			// Entries that are not MojERacunInvoiceInfoResponse are skipped, because only that
			// class provides GetXmlElement; an empty list still saves the base document.
			if (!InvoiceInfos.IsEmpty())
			{
				foreach(IInvoiceInfoResponse lInfo in InvoiceInfos)
				{
					if (lInfo is MojERacunInvoiceInfoResponse lItem)
						lDocReturn.Root.Add(lItem.GetXmlElement());
				}
			}
			lDocReturn.Save(pXmlPath);
			return;
		}
	}
	public class MojERacunResponse : ResponseBase
	{
		public MojERacunResponse() : base() { }
		/// <summary>
		/// Lets a caller build a response with a chosen Type and no messages, for example a bare
		/// Success.
		/// </summary>
		public MojERacunResponse(ResponseType pType) : base()
		{
			this.Type = pType;
		}
		public MojERacunResponse(string pMessage) : base(pMessage) { }
	}
	public class MojERacunSendResponse : ResponseBase, ISendResponse
	{
		public IInvoiceInfoResponse InvoiceInfo { get; set; }

		public MojERacunSendResponse() : base() { }
		public MojERacunSendResponse(string pMessage) : base(pMessage) { }

		public override void ToXml(string pXmlPath)
		{
			if (this.Type != ResponseType.Success)
			{
				base.ToXml(pXmlPath);
				return;
			}

			// Hands off to the info's own ToXml, so the file depends on the info's Type: an info
			// marked Success writes its fields, and any other writes the base error format even
			// though this send response succeeded.
			if (pXmlPath.IsEmpty() || !(this.InvoiceInfo is MojERacunInvoiceInfoResponse lResult))
				return;
			lResult.ToXml(pXmlPath);
			return;
		}
	}
}
