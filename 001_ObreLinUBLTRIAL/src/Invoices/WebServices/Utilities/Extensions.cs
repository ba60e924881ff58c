/*
 * Converts an exception or a list of message strings into a ResponseBase, so failures can be
 * returned through the same IResponse type as service results.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Newtonsoft.Json;
using Milenex.Invoices.Utilities;
using Milenex.Invoices.WebServices.Bases;
using Milenex.Invoices.WebServices.MojERacun.Responses;

namespace Milenex.Invoices.WebServices.Utilities
{
	public static class Extensions
	{
		public static IResponse ToResponse(this Exception pEx)
		{
			if (pEx == null)
                return new ResponseBase();
				
			// The exception's message and stack trace go into one message, and the response is
			// typed Exception.
			return new ResponseBase() { Type = ResponseType.Exception, Messages = new List<MessageResponse>() { new MessageResponse(pEx.Message, pEx.StackTrace) } };
		}
		public static IResponse ToResponse(this List<string> pMessages)
		{
			if (pMessages == null)
				return new ResponseBase();

			List<MessageResponse> lMessageItems = new List<MessageResponse>();
			if(!pMessages.IsEmpty())
			{
				foreach(string lMessage in pMessages)
				{
					lMessageItems.Add(new MessageResponse(lMessage, null));
				}
			}
			// Each string becomes one message with no second part; the type is Error even for an
			// empty list.
			return new ResponseBase() {  Type = ResponseType.Error, Messages = lMessageItems };
        }
    }
}
