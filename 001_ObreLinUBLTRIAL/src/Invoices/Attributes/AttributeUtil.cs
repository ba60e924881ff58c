using System;
using System.Linq;
using System.Reflection;

namespace Milenex.Invoices.Attributes
{
	public static class AttributeUtil
	{
		/// <summary>
		/// Vraća Value atributa TAttribute na enum vrijednosti (npr. UBLValue), ili default ako ga nema.
		/// </summary>
		public static TResult GetAttributeValue<TAttribute, TResult>(this IConvertible pValue) where TAttribute : Attribute
		{
			if (!(pValue is Enum)) return default(TResult);

			FieldInfo lField = pValue.GetType().GetField(pValue.ToString());

			TAttribute lAttribute = lField?.GetCustomAttributes(typeof(TAttribute), false).OfType<TAttribute>().FirstOrDefault();

			if (lAttribute == null) return default(TResult);

			return (TResult)typeof(TAttribute).GetProperty("Value").GetValue(lAttribute);
		}
	}
}
