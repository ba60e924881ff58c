namespace Milenex.Invoices.WebServices.ePoslovanje
{
	/// <summary>
	/// Vrsta odgovora ePoslovanje servisa, po kojoj se odgovor obrađuje.
	/// </summary>
	public enum EPoslovanjeResponseType
	{
		/// <summary>
		/// Default of Execute's response type. ProcessResponse has no case for it, so such a call
		/// always ends in an error response.
		/// </summary>
		None,
		SendResponse,
		/// <summary>
		/// Processed exactly like DocumentActionResponse.
		/// </summary>
		ResendResponse,
		OutboxResponse,
		InvoiceResponse,
		DocumentActionResponse
	}
}
