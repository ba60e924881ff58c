using System;
using System.Collections.Generic;

namespace Milenex.Invoices.Attributes
{
	/// <summary>
	/// Namespace-i koji se deklariraju na xml elementu.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
	public class XmlNamespacesAttribute : Attribute
	{
		public List<XmlNamespaceType> Namespaces { get; }

		public XmlNamespacesAttribute(params XmlNamespaceType[] pNamespaces)
		{
			Namespaces = new List<XmlNamespaceType>(pNamespaces);
		}
	}
}
