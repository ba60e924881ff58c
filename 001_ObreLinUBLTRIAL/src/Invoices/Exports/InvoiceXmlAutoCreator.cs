/*
 * Turns an invoice object graph into UBL XML by reflection, driven by custom Xml attributes on
 * types and properties. Create starts from the invoice's own type. GetXmlDefinition merges a
 * member's XmlName, XmlNamespaces, XmlValue and XmlOptions attributes into an XmlDefinition.
 * CreateElement(object) makes the element for an object and passes each attributed property to
 * CreateElements. That method recurses into nested IInvoice objects and lists, and formats scalar
 * values through FormatValue and GetDataTypeValue. The lowest-level CreateElement applies
 * namespace declarations and turns the attributed properties of UBL data-type objects into XML
 * attributes.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.Collections;
using System.Collections.Generic;
using Milenex.Invoices.Attributes;
using Milenex.Invoices.Converters;
using Milenex.Invoices.Models;
using Milenex.Invoices.Models.UBL;
using Milenex.Invoices.Utilities;

namespace Milenex.Invoices.Exports
{

	/// <summary>
	/// Automatski se generira .xml temeljen na Xml atributima.
	/// </summary>
	public class InvoiceXmlAutoCreator : InvoiceXmlCreatorBase
	{
		#region Properties

		private List<XNamespace> Namespaces { get; set; } = new List<XNamespace>();

		private Dictionary<string, string> EscapeCharacters { get; set; } = new Dictionary<string, string>()
		{
			{ "&", "&amp;" },	{ "<", "&lt;" },	{ ">", "&gt;" },	{ "'", "&apos;" },	{ "\"", "&quot;" }
		};

		#endregion

		#region Methods

		/// <summary>
		/// Always returns a document with an XML 1.0 UTF-8 declaration; when pInvoice is null or
		/// its type has no XmlName attribute, the document gets no root element.
		/// </summary>
		public override XDocument Create(IInvoice pInvoice)
		{
			XDocument lXmlDoc = new XDocument()
			{
				Declaration = new XDeclaration("1.0", "UTF-8", "")
			};

			XElement lElement = CreateElement(pInvoice);

			if (lElement != null)
				lXmlDoc.Add(lElement);

			return lXmlDoc;
		}

		#region Create xml XElements from C# objects

		/// <summary>
		/// The definition comes from the caller (the property holding the object) or, when none is
		/// passed, from the object's own type. Each public property with an XmlName attribute then
		/// adds its child elements, and properties without one are skipped. Child order follows the
		/// order GetProperties returns.
		/// </summary>
		private XElement CreateElement(object pObject, XmlDefinition pXmlDefinition = null)
		{
			if (pObject == null) return null;

			if (pXmlDefinition == null)
				pXmlDefinition = GetXmlDefinition(pObject.GetType());

			if (pXmlDefinition == null) return null;

			XElement lElement = CreateElement(pXmlDefinition);

			if (lElement == null) return null;

			PropertyInfo[] lProperties = pObject.GetType().GetProperties();

			if (lProperties == null || lProperties.Length == 0) return lElement;

			List<XElement> lElements = null;		
			
			foreach (PropertyInfo lProperty in lProperties)
			{
				// pXmlDefinition is reused for each property, so after this line it no longer
				// describes the parent element.
				pXmlDefinition = GetXmlDefinition(lProperty);

				if (pXmlDefinition == null) continue;

				// A null property value adds no child, because CreateElements returns null for it.
				lElements = CreateElements(pXmlDefinition, lProperty.GetValue(pObject));

				if (lElements != null)
					lElement.Add(lElements);
			}

			return lElement;
		}

		#region Xml Definitions

		/// <summary>
		/// Merges every attribute on the member, inherited ones included, into one definition; when
		/// two attributes of the same kind appear, the one enumerated last wins. A member is used
		/// only when an XmlName attribute gave it a non-empty name, so XmlValue or XmlOptions on
		/// their own are ignored.
		/// </summary>
		private XmlDefinition GetXmlDefinition(MemberInfo pMemberInfo)
		{
			if (pMemberInfo == null) return null;

			object[] lMemberAttributes = pMemberInfo.GetCustomAttributes(true);

			if (lMemberAttributes == null || lMemberAttributes.Length == 0)
				return null;

			XmlDefinition lXmlDefinition = new XmlDefinition();

			foreach (object lAttribute in lMemberAttributes)
			{
				if (lAttribute is XmlNameAttribute)
				{
					XmlNameAttribute lUBLXmlNameAttribute = (XmlNameAttribute)lAttribute;

					lXmlDefinition.Name			= lUBLXmlNameAttribute.Name;
					lXmlDefinition.Namespace	= lUBLXmlNameAttribute.Namespace;
				}
				else if (lAttribute is XmlNamespacesAttribute)
				{
					XmlNamespacesAttribute lUBLXmlNamespacesAttribute = (XmlNamespacesAttribute)lAttribute;

					lXmlDefinition.Namespaces = lUBLXmlNamespacesAttribute.Namespaces;
				}
				else if (lAttribute is XmlValueAttribute)
				{
					XmlValueAttribute lUBLXmlValueAttribute = (XmlValueAttribute)lAttribute;

					lXmlDefinition.NumOfDecimals	= lUBLXmlValueAttribute.NumOfDecimals;
					lXmlDefinition.DateTimeFormat	= lUBLXmlValueAttribute.DateTimeFormat;
					lXmlDefinition.EnumValue		= lUBLXmlValueAttribute.EnumValue;
				}
				else if (lAttribute is XmlOptionsAttribute)
				{
					XmlOptionsAttribute lUBLXmlOptionsAttribute = (XmlOptionsAttribute)lAttribute;

					lXmlDefinition.CreateListModelElemet = lUBLXmlOptionsAttribute.CreateListModelElemet;
				}
			}

			if (!lXmlDefinition.Name.IsEmpty())
				return lXmlDefinition;

			return null;
		}

		#endregion

		#region Create XElements

		/// <summary>
		/// Returns null when there is no definition or the value is null. The order of the tests
		/// matters: a nested IInvoice object comes first, then three kinds of list, and any other
		/// value is formatted and written as one element.
		/// </summary>
		private List<XElement> CreateElements(XmlDefinition pXmlDefinition, object pValue = null)
		{
			// If there's no definition for creation return
			if (pXmlDefinition == null || pValue == null) return null;


			// Initialization
			List<XElement> lElements = new List<XElement>();

			// Element
			XElement lElement = null;

			// UBL datatype value
			IDataType lUBLDataTypeValue = null;


			// A nested model object is named by the definition of the property that holds it, not
			// by its type's attributes, because pXmlDefinition is passed on.
			if (pValue is IInvoice)
			{
				lElement = CreateElement(pValue, pXmlDefinition);

				if (lElement != null) return new List<XElement>() { lElement };

				return null;
			}


			// IsList
			if (pValue.IsList())
			{
				// IsList string
				List<string> lStringList = pValue as List<string>;
				// A List<string> gives one sibling element per string, all with the same name; an
				// empty list returns an empty list rather than null.
				if (lStringList != null)
				{
					foreach (string lValue in lStringList)
					{
						lElement = CreateElement(pXmlDefinition, lValue);

						if (lElement != null)
							lElements.Add(lElement);
					}

					return lElements;
				}


				// IsList ModelType
				IList lModelList = pValue as IList;
				// Single throws unless the list type has exactly one generic argument. Item types
				// are matched to IInvoice by comparing the interface's full name.
				if (lModelList != null && pValue.GetType().GetGenericArguments().Single().GetInterface(typeof(IInvoice).FullName) != null)
				{
					// With CreateListModelElemet set, one wrapper element named by the property is
					// emitted, and each item becomes its child, named by its own type's
					// attributes. Otherwise each item is itself named by the property's
					// definition.
					XElement lListModelElemet = null;

					// Da li će se dodati element razreda ili samo vrijednost u xml
					if(pXmlDefinition.CreateListModelElemet)
					{
						lListModelElemet = CreateElement(pXmlDefinition);
						if (lListModelElemet != null)
							lElements.Add(lListModelElemet);
					}

					foreach (object lValue in lModelList)
					{
						lElement = CreateElement(lValue, (lListModelElemet != null) ? null : pXmlDefinition);

						// Da li će se dodati element razreda ili samo vrijednost u xml
						if (lListModelElemet != null)
							lListModelElemet.Add(lElement);
						else
							if (lElement != null)
								lElements.Add(lElement);
					}

					return lElements;
				}


				// IsList UBLDataType
				IList lUBLDataTypeList = pValue as IList;
				// Items of an IDataType list contribute only their value: null is passed as the
				// data type, so their attributed properties are not written as XML attributes.
				if (lUBLDataTypeList != null && pValue.GetType().GetGenericArguments().Single().GetInterface(typeof(IDataType).FullName) != null)
				{
					foreach (object lValue in lUBLDataTypeList)
					{
						lUBLDataTypeValue = lValue as IDataType;

						pValue = GetDataTypeValue(lUBLDataTypeValue, pXmlDefinition);

						lElement = CreateElement(pXmlDefinition, pValue, null);

						if (lElement != null)
							lElements.Add(lElement);
					}

					return lElements;
				}
			}
			else
			{
				// When the value is a UBL data-type object, lUBLDataTypeValue receives that object
				// so its properties can be added as attributes below.
				pValue = FormatValue(pValue, pXmlDefinition, out lUBLDataTypeValue);
			}

			lElement = CreateElement(pXmlDefinition, pValue, lUBLDataTypeValue);

			if (lElement != null) return new List<XElement>() { lElement };

			return null;
		}

		/// <summary>
		/// DateTime values use the definition's DateTimeFormat, and a double goes through
		/// FormatNumber only when NumOfDecimals is set. Enums are written by number, name or
		/// UBLValue attribute, and UBL data types go through GetDataTypeValue. Values of any other
		/// type come back unchanged.
		/// </summary>
		private object FormatValue(object pValue, XmlDefinition pXmlDefinition, out IDataType pDataTypeObject)
		{
			pDataTypeObject = null;

			// DateTime
			if (pValue is DateTime)
				pValue = ((DateTime)pValue).ToString(pXmlDefinition.DateTimeFormat);

			else
			// Float
			if (pValue is double)
			{
				if (pXmlDefinition.NumOfDecimals != null)
					pValue = ((double)pValue).FormatNumber((int)pXmlDefinition.NumOfDecimals);
			}
			else

			// Enum
			if (pValue is Enum)
			{
				// For the Value mode the underlying number is written; for example, an enum member
				// equal to 3 becomes the text 3.
				if (pXmlDefinition.EnumValue == XmlEnumValueType.Value)
					pValue = (int)pValue;

				else
				if (pXmlDefinition.EnumValue == XmlEnumValueType.Name)
					pValue = pValue.ToStr();

				else
				if (pXmlDefinition.EnumValue == XmlEnumValueType.ValueAttribute)
					pValue = (pValue as IConvertible).GetAttributeValue<UBLValueAttribute, string>();
			}

			// UBL DataType
			else
			{
				// The out parameter is set only here; it hands the caller the data-type object
				// whose properties become attributes.
				IDataType lUBLDataTypeObject = pValue as IDataType;
				if (lUBLDataTypeObject != null)
				{
					pDataTypeObject = lUBLDataTypeObject;
					pValue = GetDataTypeValue(lUBLDataTypeObject, pXmlDefinition);
				}
			}

			return pValue;
		}

		private object EscapeValue(object pValue)
		{
			string lValue = pValue.ToStr();

			bool lReplaced = false;

			foreach (var lItem in EscapeCharacters)
			{
				if(lValue.Contains(lItem.Key))
				{
					lValue = lValue.Replace(lItem.Key, lItem.Value);
					lReplaced = true;
				}
			}

			if (!lReplaced) return pValue;

			return lValue;
		}

		/// <summary>
		/// Tests the known subtypes in a fixed order, and the first match decides. An IDataType of
		/// any other type yields null, which produces an empty element.
		/// </summary>
		private object GetDataTypeValue(IDataType pDataTypeValue, XmlDefinition pXmlDefinition)
		{
			object lResult = null;

			CodeDataType					lCodeValueType					= pDataTypeValue as CodeDataType;
			AmountDataType                  lAmountValueType                = pDataTypeValue as AmountDataType;
			QuantityDataType                lQuantityValueType              = pDataTypeValue as QuantityDataType;
			MeasureDataType					lMeasureValueType				= pDataTypeValue as MeasureDataType;
			IdentifierDataType				lIdentifierValueType			= pDataTypeValue as IdentifierDataType;
			BinaryObjectDataType			lBinaryObjectValueType			= pDataTypeValue as BinaryObjectDataType;


			// Code values use the same three EnumValue modes as plain enums in FormatValue; when
			// none of them matches, the result stays null.
			if (lCodeValueType != null)
			{
				if (pXmlDefinition.EnumValue == XmlEnumValueType.Value)
					lResult = (int)(object)lCodeValueType.Code;

				else
				if (pXmlDefinition.EnumValue == XmlEnumValueType.Name)
					lResult = lCodeValueType.Code.ToStr();

				else
				if (pXmlDefinition.EnumValue == XmlEnumValueType.ValueAttribute)
					lResult = lCodeValueType.Code.GetAttributeValue<UBLValueAttribute, string>();
			}
			else
			if (lAmountValueType != null)
			{
				// A data-type object without an amount gives null, so the element is written empty
				// rather than with a zero.
				if (lAmountValueType.Amount == null) return null;

				if (pXmlDefinition.NumOfDecimals != null)
					lResult = lAmountValueType.Amount.Value.FormatNumber((int)pXmlDefinition.NumOfDecimals);
				else
					lResult = lAmountValueType.Amount.Value;
			}
			else
			if (lQuantityValueType != null)	
				lResult = lQuantityValueType.Quantity;
			else
			if (lMeasureValueType != null)
				lResult = lMeasureValueType.Measure;
			else
			if (lIdentifierValueType != null)
				lResult = lIdentifierValueType.Identifier;
			else
			if (lBinaryObjectValueType != null)
				lResult = lBinaryObjectValueType.BinaryObject;


			return lResult;
		}

		#endregion

		#region Create IdentifierType XElements

		/// <summary>
		/// The element is named by the definition's namespace and name and holds pValue as its
		/// content. For a data-type value, each non-null property that has an XmlName attribute is
		/// added as an attribute, formatted by FormatValue.
		/// </summary>
		private XElement CreateElement(XmlDefinition pXmlDefinition, object pValue = null, IDataType pDataType = null)
		{
			XElement lElement = CreateElement(GetNamespace(pXmlDefinition.Namespace) + pXmlDefinition.Name, pValue);

			// Namespaces
			if (pXmlDefinition.Namespaces != null && !pXmlDefinition.Namespaces.IsEmpty())
				foreach (var lPUBLNamespace in pXmlDefinition.Namespaces)
				{
					// Each listed namespace becomes an xmlns:prefix attribute, so child names are
					// written with that prefix. The XSI_SCHEMA entry maps to xsi:schemaLocation
					// instead, so the same loop writes the schema-location attribute.
					lElement.SetAttributeValue(GetNamespacePrefix(lPUBLNamespace), GetNamespace(lPUBLNamespace));
					Namespaces.Add(lElement.GetNamespaceOfPrefix(GetNamespacePrefix(lPUBLNamespace).LocalName));
				}
			
			// Attributes iz objekata UBLDataType (identifierType, amountType, codeType)
			if (pDataType != null)
			{
				PropertyInfo[] lProperties = pDataType.GetType().GetProperties();

				if (lProperties == null || lProperties.Length == 0) return lElement;

				XmlDefinition lXmlDefinition = null;
				object lValue = null;
				IDataType lDataTypeObject;

				foreach (PropertyInfo lProperty in lProperties)
				{
					lValue = lProperty.GetValue(pDataType);

					if (lValue == null) continue;

					lXmlDefinition = GetXmlDefinition(lProperty);

					if (lXmlDefinition == null) continue;

					lValue = FormatValue(lValue, lXmlDefinition, out lDataTypeObject);
					// Attribute names carry no namespace, since only the definition's Name is
					// used; a later property with the same name overwrites the earlier value.
					lElement.SetAttributeValue(lXmlDefinition.Name, lValue);
				}
			}

			return lElement;
		}

		/// <summary>
		/// Maps the namespace enum onto the base class constants; an unmapped value returns null.
		/// </summary>
		private XNamespace GetNamespace(XmlNamespaceType pUBLNamespace)
		{
			switch (pUBLNamespace)
			{
				case XmlNamespaceType.MAIN:					return NamespaceRoot;
				case XmlNamespaceType.MAIN_ATTACHED_DOCUMENT:	return NamespaceRootAttachedDocument;
				case XmlNamespaceType.MAIN_MOJERACUN:	return NamespaceRootMojERacun;
				case XmlNamespaceType.CAC:				return NamespaceCac;
				case XmlNamespaceType.CBC:				return NamespaceCbc;
				case XmlNamespaceType.EXT:				return NamespaceExt;
				case XmlNamespaceType.XSI:				return NamespaceXsi;
				case XmlNamespaceType.XSD:				return NamespaceXsd;
				case XmlNamespaceType.SAC:				return NamespaceSac;
				case XmlNamespaceType.SIG:				return NamespaceSig;
				case XmlNamespaceType.XSI_SCHEMA:		return NamespaceXsiSchema;
				default:								return null;
			}
		}

		/// <summary>
		/// Gives the xmlns attribute name that declares the prefix for each namespace.
		/// </summary>
		private XName GetNamespacePrefix(XmlNamespaceType pUBLNamespace)
		{
			switch (pUBLNamespace)
			{
				case XmlNamespaceType.MAIN:				return XNamespace.Xmlns + "";
				case XmlNamespaceType.MAIN_ATTACHED_DOCUMENT:	return XNamespace.Xmlns + "";
				case XmlNamespaceType.MAIN_MOJERACUN:	return XNamespace.Xmlns + "";
				case XmlNamespaceType.CAC:				return XNamespace.Xmlns + "cac";
				case XmlNamespaceType.CBC:				return XNamespace.Xmlns + "cbc";
				case XmlNamespaceType.EXT:				return XNamespace.Xmlns + "ext";
				case XmlNamespaceType.XSI:				return XNamespace.Xmlns + "xsi";
				case XmlNamespaceType.XSD:				return XNamespace.Xmlns + "xsd";
				case XmlNamespaceType.SAC:				return XNamespace.Xmlns + "sac";
				case XmlNamespaceType.SIG:				return XNamespace.Xmlns + "sig";
				// This is not a prefix declaration but the xsi:schemaLocation attribute name;
				// GetNamespace supplies NamespaceXsiSchema as its value.
				case XmlNamespaceType.XSI_SCHEMA:		return GetNamespace(XmlNamespaceType.XSI) + "schemaLocation";
				default:								return "";
			}
		}

		#endregion

		#endregion

		#endregion
	}
}
