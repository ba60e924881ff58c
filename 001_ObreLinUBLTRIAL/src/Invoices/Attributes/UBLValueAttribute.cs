using System;

namespace Milenex.Invoices.Attributes
{
	/// <summary>
	/// UBL šifra (vrijednost iz šifrarnika) enum vrijednosti.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class UBLValueAttribute : Attribute
	{
		public string Value { get; }

		public UBLValueAttribute(string pValue)
		{
			Value = pValue;
		}
	}
}
