using System;

namespace Milenex.Invoices.Attributes
{
	/// <summary>
	/// Format vrijednosti xml elementa: format datuma/vremena, broj decimala ili način pisanja enuma.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class XmlValueAttribute : Attribute
	{
		public string DateTimeFormat { get; }

		public int? NumOfDecimals { get; }

		public XmlEnumValueType EnumValue { get; }

		public XmlValueAttribute(string pDateTimeFormat)
		{
			DateTimeFormat = pDateTimeFormat;
		}

		public XmlValueAttribute(int pNumOfDecimals)
		{
			NumOfDecimals = pNumOfDecimals;
		}

		public XmlValueAttribute(XmlEnumValueType pEnumValue)
		{
			EnumValue = pEnumValue;
		}
	}
}
