/*
 * Builds UBL invoice XML from an invoice object, checks it against business rules and the XML
 * schema, and can write either the XML or a validation response to a file. GetXml hands the work
 * to InvoiceXmlAutoCreator. Validate and ValidateXmlScheme return null when their check passes,
 * and a response built from the validator's messages when it fails. Export chains the steps:
 * business rules, then XML creation, then the optional schema check, and saves the XML only when
 * every enabled check passed.
 */
using System.Xml.Linq;
using Milenex.Invoices.Attributes;
using Milenex.Invoices.Converters;
using Milenex.Invoices.Models;
using Milenex.Invoices.Utilities;
using Milenex.Invoices.Validators;
using Milenex.Invoices.WebServices.Bases;
using Milenex.Invoices.WebServices.Models.Response;
using Milenex.Invoices.WebServices.Utilities;

namespace Milenex.Invoices.Exports
{
	public class InvoiceExporter : InvoiceExporterBase
	{
		#region Methods

		public XDocument GetXml(IInvoice pInvoice, string pExportFilePath = null)
		{
			// A new creator is made on each call, so the namespace list it collects during one
			// export is not shared with the next.
			XDocument lXml = new InvoiceXmlAutoCreator().Create(pInvoice);

			if (lXml != null && !pExportFilePath.IsEmpty())
				lXml.Save(pExportFilePath);

			return lXml;
		}

		public IResponse Validate(IInvoice pInvoice, string pExportResponseFilePath = null)
		{
			// ValidateMessages is read from the same singleton after Validate returns false; the
			// null-conditional leaves the response null when no messages are set.
			if (!BussinessRulesValidator.Instance.Validate(pInvoice))
			{
				// Prikaži error rule-ove
				IResponse lResponse = BussinessRulesValidator.Instance.ValidateMessages?.ToResponse();

				if (lResponse != null && !pExportResponseFilePath.IsEmpty())
					lResponse.ToXml(pExportResponseFilePath);

				return lResponse;
			}

			return null;
		}

		public IResponse ValidateXmlScheme(XDocument pInvoiceXml, string pExportResponseFilePath = null)
		{
			if(!XmlSchemeValidator.Instance.Validate(pInvoiceXml))
			{
				IResponse lResponse = XmlSchemeValidator.Instance.ValidateMessages?.ToResponse();

				if (lResponse != null && !pExportResponseFilePath.IsEmpty())
					lResponse.ToXml(pExportResponseFilePath);

				return lResponse;
			}

			return null;
		}

		/// <summary>
		/// Returns nothing, so the outcome shows only in which file gets written: the XML at pPath,
		/// or the failed validator's response at pResponsePath.
		/// </summary>
		public void Export(IInvoice pInvoice, string pPath = null, bool pValidateBussinessRules = true, bool pValidateXmlScheme = false, string pResponsePath = null)
		{
			if (pInvoice == null) return;

			// FINA PRAVILA
			if (pValidateBussinessRules && !BussinessRulesValidator.Instance.Validate(pInvoice))
			{
				// Prikaži error rule-ove
				BussinessRulesValidator.Instance.ValidateMessages?.ToResponse()?.ToXml(pResponsePath);
			}
			else
			{
				// XML
				XDocument lXml = GetXml(pInvoice);

				// HR XML SCHEME (XSD)
				if (pValidateXmlScheme && !XmlSchemeValidator.Instance.Validate(lXml))
				{
					// Prikaži error rule-ove
					XmlSchemeValidator.Instance.ValidateMessages?.ToResponse()?.ToXml(pResponsePath);
				}
				else
				{
					// Spremi XML
					if (!pPath.IsEmpty())
						lXml.Save(pPath);
				}
			}
		}

		#endregion
	}
}
