using System.Collections.Generic;

namespace Milenex.Invoices.Attributes
{
	/// <summary>
	/// Sve što InvoiceXmlAutoCreator pročita iz xml atributa jednog razreda ili propertyja.
	/// </summary>
	public class XmlDefinition
	{
		public string Name { get; set; }

		public XmlNamespaceType Namespace { get; set; }

		public List<XmlNamespaceType> Namespaces { get; set; }

		public int? NumOfDecimals { get; set; }

		public string DateTimeFormat { get; set; }

		public XmlEnumValueType EnumValue { get; set; }

		public bool CreateListModelElemet { get; set; }
	}
}
