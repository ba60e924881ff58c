/*
 * Validates an XDocument against the invoice XML schema, which is registered for the invoice root
 * namespace from a configured location, through one shared, lazily created instance. Each Validate
 * call resets ValidateMessages and fills it with error messages, so callers must read it after a
 * call and before the next one. Every validation event is also echoed to the console.
 */
using Milenex.Invoices.Models;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using ObreLin.Models;

namespace Milenex.Invoices.Validators
{
    public class XmlSchemeValidator : IValidator
    {
        private static XmlSchemeValidator _instance;

        public static XmlSchemeValidator Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new XmlSchemeValidator();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Holds only the error-severity messages from the latest Validate call; warnings are not
        /// added.
        /// </summary>
        public List<string> ValidateMessages { get; set; }

        private XmlSchemeValidator()
        {
        }

        public bool Validate(object pValue)
        {
            var lDoc = pValue as XDocument;
            if (lDoc == null)
            {
                // Anything that is not an XDocument, including null, passes as valid.
                return true;
            }

            var lSettings = new XmlReaderSettings();
            lSettings.ValidationType = ValidationType.Schema;
            lSettings.ValidationFlags |= XmlSchemaValidationFlags.ProcessInlineSchema;
            lSettings.ValidationFlags |= XmlSchemaValidationFlags.ProcessSchemaLocation;
            lSettings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
            lSettings.Schemas.Add(InvoiceXmlConstants.NamespaceRoot.NamespaceName, AppInParameters.XmlSchemaLocation);
            ValidateMessages = new List<string>();
            bool lValid = true;
            // With a handler attached, schema problems arrive as events instead of exceptions;
            // only errors clear lValid.
            lSettings.ValidationEventHandler += (sender, args) =>
            {
                ValidationCallBack(sender, args);
                if (args.Severity == XmlSeverityType.Error)
                {
                    lValid = false;
                    ValidateMessages.Add(args.Message);
                }
            };

            XmlReader lReader;
            lReader = XmlReader.Create(lDoc.CreateReader(), lSettings);
            // Reading to the end is what drives validation; the loop body is empty because the
            // reads themselves raise the events.
            while (lReader.Read())
                ;

            return lValid;
        }

        static void ValidationCallBack(object sender, ValidationEventArgs args)
        {
            if (args.Severity == XmlSeverityType.Warning)
                Console.WriteLine("\tWarning: Matching schema not found.  No validation occurred." + args.Message);
            else
                Console.WriteLine("\tValidation error: " + args.Message);
        }
    }
}
