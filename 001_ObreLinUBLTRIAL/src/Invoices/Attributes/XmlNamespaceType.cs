namespace Milenex.Invoices.Attributes
{
	/// <summary>
	/// Xml namespace-i koje InvoiceXmlAutoCreator zna napisati.
	/// </summary>
	public enum XmlNamespaceType
	{
		MAIN,
		MAIN_ATTACHED_DOCUMENT,
		MAIN_MOJERACUN,
		CBC,
		CAC,
		EXT,
		XSI,
		XSD,
		SAC,
		SIG,
		XSI_SCHEMA
	}
}
