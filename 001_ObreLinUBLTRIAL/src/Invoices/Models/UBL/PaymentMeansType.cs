/*
 * Payment means model with a means code, due date, channel code, instruction fields and payment
 * IDs as CBC values, plus nested card and payee account models in the CAC namespace.
 */
using System;
using System.Collections.Generic;
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class PaymentMeansType : IInvoice
    {
        /// <summary>
        /// Carries only an XmlName and no XmlValue(ValueAttribute), unlike PaymentChannelCode
        /// below.
        /// </summary>
        [XmlName(XmlNamespaceType.CBC, "PaymentMeansCode")]
        public CodeDataType PaymentMeansCode { get; set; }


        /// <summary>
        /// Unlike the other dates in this document, this nullable date has an XmlName but no
        /// XmlValue pattern.
        /// </summary>
        [XmlName(XmlNamespaceType.CBC, "PaymentDueDate")]
        public DateTime? PaymentDueDate { get; set; }


        [XmlName(XmlNamespaceType.CBC, "PaymentChannelCode")]
        [XmlValue(XmlEnumValueType.ValueAttribute)]
        public CodeDataType PaymentChannelCode { get; set; }


        [XmlName(XmlNamespaceType.CBC, "InstructionID")]
        public IdentifierDataType InstructionID { get; set; }


        [XmlName(XmlNamespaceType.CBC, "InstructionNote")]
        public List<string> InstructionNotes { get; set; }


        /// <summary>
        /// A list of identifiers under a singular property name.
        /// </summary>
        [XmlName(XmlNamespaceType.CBC, "PaymentID")]
        public List<IdentifierDataType> PaymentID { get; set; }


        [XmlName(XmlNamespaceType.CAC, "CardAccount")]
        public CardAccountType CardAccount { get; set; }


        [XmlName(XmlNamespaceType.CAC, "PayeeFinancialAccount")]
        public FinancialAccountType PayeeFinancialAccount { get; set; }
    }
}
