/*
 * Holds the shared pieces for building invoice XML: the namespace constants that the creator's
 * namespace enum maps onto, and helpers that wrap values in named elements with optional
 * attributes. Create is a virtual hook that returns null here. InvoiceXmlAutoCreator overrides it
 * and calls CreateElement for each element it writes.
 */
using Milenex.Invoices.Models;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Milenex.Invoices.Exports
{
	public abstract class InvoiceXmlCreatorBase
	{
		#region Namespaces

		/// <summary>
		/// Root namespaces of the document kinds. The fields below are the UBL 2 component
		/// namespaces and the XML Schema namespaces behind the cbc, cac, ext, sac, sig, xsi and xsd
		/// prefixes.
		/// </summary>
		protected readonly XNamespace NamespaceRoot                 = "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2";

		protected readonly XNamespace NamespaceRootAttachedDocument = "urn:oasis:names:specification:ubl:schema:xsd:AttachedDocument-2";

		protected readonly XNamespace NamespaceRootMojERacun        = "http://fina.hr/eracun/erp/OutgoingInvoicesData/v3.2";

		protected readonly XNamespace NamespaceCbc                  = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
		protected readonly XNamespace NamespaceCac                  = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
		protected readonly XNamespace NamespaceExt                  = "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2";
		protected readonly XNamespace NamespaceSac                  = "urn:oasis:names:specification:ubl:schema:xsd:SignatureAggregateComponents-2";
		protected readonly XNamespace NamespaceSig                  = "urn:oasis:names:specification:ubl:schema:xsd:CommonSignatureComponents-2";
		protected readonly XNamespace NamespaceXsi                  = "http://www.w3.org/2001/XMLSchema-instance";
		protected readonly XNamespace NamespaceXsd                  = "http://www.w3.org/2001/XMLSchema";

		// Default HR namespace za sve Invoice tipove
		protected readonly XNamespace NamespaceXsiSchema            = "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2 HRInvoice.xsd";

		#endregion

		#region Formats

		protected readonly string DateFormat = "yyyy-MM-dd";
		protected readonly string TimeFormat = "HH:mm:ss";

		#endregion

		#region Methods

		public virtual XDocument Create(IInvoice pInvoice)
		{
			return null;
		}

		/// <summary>
		/// Returns null for a null name. Otherwise the value becomes the element's content, so a
		/// null value gives an empty element. Each dictionary entry is set as an attribute, and an
		/// entry with a null value removes that attribute.
		/// </summary>
		protected XElement CreateElement(XName pName, object pValue, Dictionary<string, string> pAttributes = null)
		{
			if (pName == null) return null;

			XElement lElement = new XElement(pName, pValue);

			if (pAttributes != null && pAttributes.Count > 0)
				foreach (var lAttribute in pAttributes)
					lElement.SetAttributeValue(lAttribute.Key, lAttribute.Value);

			return lElement;
		}

		/// <summary>
		/// Works like CreateElement but makes one element per list item, each with the same name
		/// and attributes; pValue must not be null, since it is enumerated directly.
		/// </summary>
		protected List<XElement> CreateElementList<T>(XName pName, List<T> pValue, Dictionary<string, string> pAttributes = null)
		{
			if (pName == null) return null;

			List<XElement> lElements = new List<XElement>();

			XElement lElement;

			foreach (T lValue in pValue)
			{
				lElement = new XElement(pName, lValue);

				if (pAttributes != null && pAttributes.Count > 0)
					foreach (var lAttribute in pAttributes)
						lElement.SetAttributeValue(lAttribute.Key, lAttribute.Value);

				lElements.Add(lElement);
			}

			return lElements;
		}

		#endregion
	}
}
