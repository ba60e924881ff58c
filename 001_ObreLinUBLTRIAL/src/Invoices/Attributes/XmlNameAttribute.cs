using System;

namespace Milenex.Invoices.Attributes
{
	/// <summary>
	/// Ime i namespace xml elementa (ili atributa) razreda ili propertyja.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
	public class XmlNameAttribute : Attribute
	{
		public XmlNamespaceType Namespace { get; }

		public string Name { get; }

		public XmlNameAttribute(XmlNamespaceType pNamespace, string pName)
		{
			Namespace = pNamespace;
			Name = pName;
		}
	}
}
