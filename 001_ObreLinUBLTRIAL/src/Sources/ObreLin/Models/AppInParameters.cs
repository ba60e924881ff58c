/*
 * Holds the program's parameters as static properties shared by every command. Set fills them from
 * Name=Value text by reflection, converting the text to each property's type. Reset restores
 * defaults by reflection too. The static constructor calls Reset so defaults hold before first
 * use, and Program.Run calls it before each command so values from an earlier line never carry
 * over.
 */
using System;
using System.Reflection;
using Milenex.Invoices.Utilities;
using ObreLin.Settings;

namespace ObreLin.Models
{
    /// <summary>
    /// Ulazni parametri programa: Name=Value argumenti komande.
    /// </summary>
    public static class AppInParameters
    {
        /// <summary>
        /// A const is a field, not a property, so Set and Reset never touch it.
        /// </summary>
        public const string DefaultXmlSchemaLocation = "http://docs.oasis-open.org/ubl/os-UBL-2.1/xsd/maindoc/UBL-Invoice-2.1.xsd";

        #region Properties

        public static MediatorType Mediator { get; set; }

        public static string WebServiceBaseUri { get; set; }
        public static string WebServiceAuthorizationKey { get; set; }
        public static string WebServiceSenderUsername { get; set; }
        public static string WebServiceSenderPassword { get; set; }
        public static string WebServiceSenderCompanyId { get; set; }
        public static string WebServiceSenderCompanyBu { get; set; }
        public static string WebServiceSenderSoftwareId { get; set; }

        public static int? InvoiceID { get; set; }
        public static string InvoiceCode { get; set; }
        public static int? InvoiceYear { get; set; }
        public static DateTime? FilterFrom { get; set; }
        public static DateTime? FilterTo { get; set; }
        public static int? StateID { get; set; }
        public static DateTime? PaidDate { get; set; }

        public static string InFilePath { get; set; }
        public static string InvoiceOutFilePath { get; set; }
        public static string OutFilePath { get; set; }
        public static string AttachmentDirectoryPath { get; set; }

        public static bool ValidateBussinessRules { get; set; }
        public static bool ValidateXmlSchema { get; set; }
        public static string XmlSchemaLocation { get; set; }

        #endregion

        static AppInParameters()
        {
            Reset();
        }

        #region Methods

        /// <summary>
        /// Vraća sve parametre na početne vrijednosti.
        /// </summary>
        public static void Reset()
        {
            // Value types get their default (false, or Undefined for MediatorType), and
            // Nullable<T> comes back null from Activator.CreateInstance, as do reference types.
            foreach (PropertyInfo lProperty in typeof(AppInParameters).GetProperties(BindingFlags.Public | BindingFlags.Static))
            {
                lProperty.SetValue(null, lProperty.PropertyType.IsValueType ? Activator.CreateInstance(lProperty.PropertyType) : null);
            }

            // These two defaults must follow the loop, or it would overwrite them.
            ValidateBussinessRules = true;
            XmlSchemaLocation = DefaultXmlSchemaLocation;
        }

        /// <summary>
        /// Postavlja parametar pName (ime propertyja, bez obzira na velika/mala slova) iz teksta pValue.
        /// Vraća false ako takvog parametra nema.
        /// </summary>
        public static bool Set(string pName, string pValue)
        {
            // IgnoreCase lets "mediator=MojERacun" find Mediator; an unknown name returns false
            // and Program.Run reports it.
            PropertyInfo lProperty = typeof(AppInParameters).GetProperty(pName, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);

            if (lProperty == null) return false;

            // Nullable properties are converted through their underlying type, e.g. int? is parsed
            // as int.
            Type lType = Nullable.GetUnderlyingType(lProperty.PropertyType) ?? lProperty.PropertyType;
            object lValue;

            // Empty text gives null for any non-string; on a plain value type such as
            // ValidateXmlSchema, SetValue stores the default, so "ValidateXmlSchema=" means false.
            if (pValue.IsEmpty() && lType != typeof(string))
                lValue = null;
            else if (lType.IsEnum)
                lValue = Enum.Parse(lType, pValue, true);
            else if (lType == typeof(bool))
                lValue = pValue.ToBool();
            else
                lValue = Convert.ChangeType(pValue, lType);

            lProperty.SetValue(null, lValue);
            return true;
        }

        #endregion
    }
}
