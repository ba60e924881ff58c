using System;

namespace Milenex.Invoices.Attributes
{
	/// <summary>
	/// Dodatne opcije pisanja xml elementa.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class XmlOptionsAttribute : Attribute
	{
		/// <summary>
		/// Lista modela se piše unutar elementa propertyja, a svaki model pod imenom svog razreda.
		/// </summary>
		public bool CreateListModelElemet { get; set; }
	}
}
