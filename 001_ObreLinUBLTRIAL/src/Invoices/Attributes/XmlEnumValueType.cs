namespace Milenex.Invoices.Attributes
{
	/// <summary>
	/// Kako se enum vrijednost piše u xml: broj, ime ili vrijednost UBLValue atributa.
	/// </summary>
	public enum XmlEnumValueType
	{
		Value,
		Name,
		ValueAttribute
	}
}
