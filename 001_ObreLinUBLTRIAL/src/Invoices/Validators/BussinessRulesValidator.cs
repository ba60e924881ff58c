/*
 * Checks invoice objects against a set of business rules and records a message for each rule that
 * fails. The public Validate(object) clears a shared message list and then picks a path by runtime
 * type. An Invoice gets the full rule set, including the EU-standard checks. An
 * OutgoingInvoicesData first gets its envelope checks, then the same invoice rules on its embedded
 * invoice, without the EU-standard checks. The invoice rules test for required fields, then use
 * helper methods to add up line, allowance/charge and tax amounts, and compare those sums with the
 * document's totals rounded to two decimals. Each call returns true only if no message was added
 * during that call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Milenex.Invoices.Models;
using Milenex.Invoices.Models.MojERacun;
using Milenex.Invoices.Models.UBL;
using Milenex.Invoices.Utilities;
using BinaryObjectType = Milenex.Invoices.Models.UBL.BinaryObjectDataType;

namespace Milenex.Invoices.Validators
{
    /// <summary>
    /// Used through the single Instance object, so all callers share one ValidateMessages list.
    /// </summary>
    public class BussinessRulesValidator : IValidator
    {
        /// <summary>
        /// Created on the first read of Instance and reused after that.
        /// </summary>
        private static BussinessRulesValidator _instance;
        /// <summary>
        /// Every caller gets the same object, so one call's messages stay readable until the next
        /// call to Validate(object) clears them.
        /// </summary>
        public static BussinessRulesValidator Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new BussinessRulesValidator();
                }

                return _instance;
            }
        }

        /// <summary>
        /// ProfileID values accepted by the CST05 check. List.Contains uses default string
        /// equality, which is ordinal and case-sensitive, so "p1" is rejected while "P1" passes.
        /// </summary>
        private List<string> ValidProfileIDs { get; set; } = new System.Collections.Generic.List<string>()
        {
            "MojEracunInvoice", "P1", "P2", "P3", "P4", "P5", "P6", "P7", "P8", "P9", "P10", "P11", "P12"
        };

        /// <summary>
        /// Message texts in the order the checks run. One rule can appear more than once: BR21, for
        /// example, is added once for each invoice line that has no ID. Only Validate(object)
        /// clears the list; the private overloads only append to it.
        /// </summary>
        public System.Collections.Generic.List<string> ValidateMessages { get; set; } = new System.Collections.Generic.List<string>();

        /// <summary>
        /// Private so that instances can only come from Instance.
        /// </summary>
        private BussinessRulesValidator()
        {
          
        }
   
        /// <summary>
        /// Dispatches on runtime type. For null, or for any type other than Invoice or
        /// OutgoingInvoicesData, no rule runs, so the call returns true on the freshly cleared
        /// list.
        /// </summary>
        public bool Validate(object pValue)
        {
            // Needed because the list lives on the shared instance. Without the clear, messages
            // from an earlier call would make later, valid input fail.
            ValidateMessages.Clear();
            Invoice invoice = pValue as Invoice;
            if (invoice != null)
            {
                // Uses the default pIsEUStandard of true, so the EU-standard-only rules also run
                // (CST02, CST03, BRCO25, BRCO26 and CST04 in the tax helper).
                Validate(invoice);
            }
            else
            {
                OutgoingInvoicesData outgoing = pValue as OutgoingInvoicesData;
                if (outgoing != null)
                {
                    // Envelope checks run first, so BRMER messages appear in the list before any
                    // invoice rule messages.
                    Validate(outgoing);
                    // When the embedded invoice is missing, BRMER01 to BRMER03 have already
                    // reported it. The invoice rules are then skipped instead of being run on
                    // null.
                    if (outgoing.OutgoingInvoice != null
                        && outgoing.OutgoingInvoice.InvoiceEnvelope != null
                        && outgoing.OutgoingInvoice.InvoiceEnvelope.Invoice != null)
                    {
                        // Passes false, so the EU-standard-only rules are not applied to the
                        // embedded invoice.
                        Validate(outgoing.OutgoingInvoice.InvoiceEnvelope.Invoice, pIsEUStandard: false);
                    }
                }
            }

            return ValidateMessages.IsEmpty();
        }

        /// <summary>
        /// Runs four independent envelope checks. Each walks its whole null chain again, so several
        /// can fail together, and each adds at most one message. The argument itself must be
        /// non-null, which the caller guarantees.
        /// </summary>
        private void Validate(OutgoingInvoicesData pOutgoingInvoicesData)
        {
            // BRMER01: the supplier's first legal entity must have a non-empty company ID. Entries
            // after index 0 are never looked at.
            if (pOutgoingInvoicesData.OutgoingInvoice == null || pOutgoingInvoicesData.OutgoingInvoice.InvoiceEnvelope == null
                || pOutgoingInvoicesData.OutgoingInvoice.InvoiceEnvelope.Invoice == null
                || pOutgoingInvoicesData.OutgoingInvoice.InvoiceEnvelope.Invoice.AccountingSupplierParty == null
                || pOutgoingInvoicesData.OutgoingInvoice.InvoiceEnvelope.Invoice.AccountingSupplierParty.Party == null
                || pOutgoingInvoicesData.OutgoingInvoice.InvoiceEnvelope.Invoice.AccountingSupplierParty.Party.PartyLegalEntities.IsEmpty()
                || pOutgoingInvoicesData.OutgoingInvoice.InvoiceEnvelope.Invoice.AccountingSupplierParty.Party.PartyLegalEntities[0].CompanyID == null
                || pOutgoingInvoicesData.OutgoingInvoice.InvoiceEnvelope.Invoice.AccountingSupplierParty.Party.PartyLegalEntities[0].CompanyID.Identifier.IsEmpty())
            {
                ValidateMessages.Add(Messages.GetMessage(MessageType.BRMER01));
            }

            // BRMER02: the same requirement for the customer's first legal entity.
            if (pOutgoingInvoicesData.OutgoingInvoice == null || pOutgoingInvoicesData.OutgoingInvoice.InvoiceEnvelope == null
                || pOutgoingInvoicesData.OutgoingInvoice.InvoiceEnvelope.Invoice == null
                || pOutgoingInvoicesData.OutgoingInvoice.InvoiceEnvelope.Invoice.AccountingCustomerParty == null
                || pOutgoingInvoicesData.OutgoingInvoice.InvoiceEnvelope.Invoice.AccountingCustomerParty.Party == null
                || pOutgoingInvoicesData.OutgoingInvoice.InvoiceEnvelope.Invoice.AccountingCustomerParty.Party.PartyLegalEntities.IsEmpty()
                || pOutgoingInvoicesData.OutgoingInvoice.InvoiceEnvelope.Invoice.AccountingCustomerParty.Party.PartyLegalEntities[0].CompanyID == null
                || pOutgoingInvoicesData.OutgoingInvoice.InvoiceEnvelope.Invoice.AccountingCustomerParty.Party.PartyLegalEntities[0].CompanyID.Identifier.IsEmpty())
            {
                ValidateMessages.Add(Messages.GetMessage(MessageType.BRMER02));
            }

            // BRMER03: the customer must have an accounting contact with an email address.
            if (pOutgoingInvoicesData.OutgoingInvoice == null || pOutgoingInvoicesData.OutgoingInvoice.InvoiceEnvelope == null
                || pOutgoingInvoicesData.OutgoingInvoice.InvoiceEnvelope.Invoice == null
                || pOutgoingInvoicesData.OutgoingInvoice.InvoiceEnvelope.Invoice.AccountingCustomerParty == null
                || pOutgoingInvoicesData.OutgoingInvoice.InvoiceEnvelope.Invoice.AccountingCustomerParty.AccountingContact == null
                || pOutgoingInvoicesData.OutgoingInvoice.InvoiceEnvelope.Invoice.AccountingCustomerParty.AccountingContact.ElectronicMail.IsEmpty())
            {
                ValidateMessages.Add(Messages.GetMessage(MessageType.BRMER03));
            }

            // BRMER04: the attached document must reach down to a binary object. Only the presence
            // of that object is tested, not what it contains.
            if (pOutgoingInvoicesData.OutgoingInvoice == null
                || pOutgoingInvoicesData.OutgoingInvoice.AttachedDocumentEnvelope == null
                || pOutgoingInvoicesData.OutgoingInvoice.AttachedDocumentEnvelope.AttachedDocument == null
                || pOutgoingInvoicesData.OutgoingInvoice.AttachedDocumentEnvelope.AttachedDocument.Attachment == null
                || pOutgoingInvoicesData.OutgoingInvoice.AttachedDocumentEnvelope.AttachedDocument.Attachment.EmbeddedDocumentBinaryObject == null
                || pOutgoingInvoicesData.OutgoingInvoice.AttachedDocumentEnvelope.AttachedDocument.Attachment.EmbeddedDocumentBinaryObject.BinaryObject == null)
            {
                ValidateMessages.Add(Messages.GetMessage(MessageType.BRMER04));
            }
        }

        /// <summary>
        /// Steps, in order: required-field checks, reading the document totals, the helper sums,
        /// the cross-checks between sums and totals, and finally the EU-only rules. A missing total
        /// raises its own BR message and also counts as 0 in the cross-checks, so one gap can lead
        /// to several messages.
        /// </summary>
        private void Validate(Invoice pInvoice, bool pIsEUStandard = true)
        {
            // CST01: only the first payment means is checked for a payee account ID.
            if (pInvoice.PaymentMeans == null || !pInvoice.PaymentMeans.Any() || pInvoice.PaymentMeans[0].PayeeFinancialAccount == null
                 || pInvoice.PaymentMeans[0].PayeeFinancialAccount.ID == null)
            {
                ValidateMessages.Add(Messages.GetMessage(MessageType.CST01));
            }

            // CST05: the ProfileID must be present, non-empty and listed in ValidProfileIDs.
            if (pInvoice.ProfileID == null || pInvoice.ProfileID.Identifier.IsEmpty() || !ValidProfileIDs.Contains(pInvoice.ProfileID.Identifier))
            {
                ValidateMessages.Add(Messages.GetMessage(MessageType.CST05));
            }

            if (pInvoice.CustomizationId == null || pInvoice.CustomizationId.Identifier.IsEmpty())
            {
                ValidateMessages.Add(Messages.GetMessage(MessageType.BR01));
            }

            if (pInvoice.ID == null || pInvoice.ID.Identifier.IsEmpty())
            {
                ValidateMessages.Add(Messages.GetMessage(MessageType.BR02));
            }

            if (!pInvoice.IssueDate.HasValue || !pInvoice.IssueDate.HasValue)
            {
                ValidateMessages.Add(Messages.GetMessage(MessageType.BR03));
            }

            // BR04 and BR05 fail when the code is missing or when IsDefined returns false for it.
            if (pInvoice.InvoiceTypeCode == null || !pInvoice.InvoiceTypeCode.IsDefined())
            {
                ValidateMessages.Add(Messages.GetMessage(MessageType.BR04));
            }

            if (pInvoice.DocumentCurrencyCode == null || !pInvoice.DocumentCurrencyCode.IsDefined())
            {
                ValidateMessages.Add(Messages.GetMessage(MessageType.BR05));
            }

            // BR06 and BR07 look only at the registration name of the first legal entity of the
            // supplier and of the customer.
            if (pInvoice.AccountingSupplierParty == null || pInvoice.AccountingSupplierParty.Party == null
                 || pInvoice.AccountingSupplierParty.Party.PartyLegalEntities.IsEmpty()
                 || pInvoice.AccountingSupplierParty.Party.PartyLegalEntities[0].RegistrationName.IsEmpty())
            {
                ValidateMessages.Add(Messages.GetMessage(MessageType.BR06));
            }

            if (pInvoice.AccountingCustomerParty == null || pInvoice.AccountingCustomerParty.Party == null
                 || pInvoice.AccountingCustomerParty.Party.PartyLegalEntities.IsEmpty()
                 || pInvoice.AccountingCustomerParty.Party.PartyLegalEntities[0].RegistrationName.IsEmpty())
            {
                ValidateMessages.Add(Messages.GetMessage(MessageType.BR07));
            }

            // BR08 only needs the address object. BR09 also needs a country code that IsDefined
            // accepts, so a missing supplier address raises both BR08 and BR09. The customer
            // checks BR10 and BR11 work the same way.
            if (pInvoice.AccountingSupplierParty == null || pInvoice.AccountingSupplierParty.Party == null || pInvoice.AccountingSupplierParty.Party.PostalAddress == null)
            {
                ValidateMessages.Add(Messages.GetMessage(MessageType.BR08));
            }

            if (pInvoice.AccountingSupplierParty == null || pInvoice.AccountingSupplierParty.Party == null || pInvoice.AccountingSupplierParty.Party.PostalAddress == null
                 || pInvoice.AccountingSupplierParty.Party.PostalAddress.Country == null || pInvoice.AccountingSupplierParty.Party.PostalAddress.Country.IdentificationCode == null
                 || !pInvoice.AccountingSupplierParty.Party.PostalAddress.Country.IdentificationCode.IsDefined())
            {
                ValidateMessages.Add(Messages.GetMessage(MessageType.BR09));
            }

            if (pInvoice.AccountingCustomerParty == null || pInvoice.AccountingCustomerParty.Party == null || pInvoice.AccountingCustomerParty.Party.PostalAddress == null)
            {
                ValidateMessages.Add(Messages.GetMessage(MessageType.BR10));
            }

            if (pInvoice.AccountingCustomerParty == null || pInvoice.AccountingCustomerParty.Party == null || pInvoice.AccountingCustomerParty.Party.PostalAddress == null
                 || pInvoice.AccountingCustomerParty.Party.PostalAddress.Country == null || pInvoice.AccountingCustomerParty.Party.PostalAddress.Country.IdentificationCode == null
                 || !pInvoice.AccountingCustomerParty.Party.PostalAddress.Country.IdentificationCode.IsDefined())
            {
                ValidateMessages.Add(Messages.GetMessage(MessageType.BR11));
            }

            // BR12 to BR15 are checked one by one, so an invoice with no LegalMonetaryTotal gets
            // all four messages.
            if (pInvoice.LegalMonetaryTotal == null || pInvoice.LegalMonetaryTotal.LineExtensionAmount == null
                 || !pInvoice.LegalMonetaryTotal.LineExtensionAmount.Amount.HasValue)
            {
                ValidateMessages.Add(Messages.GetMessage(MessageType.BR12));
            }

            if (pInvoice.LegalMonetaryTotal == null || pInvoice.LegalMonetaryTotal.TaxExclusiveAmount == null
                 || !pInvoice.LegalMonetaryTotal.TaxExclusiveAmount.Amount.HasValue)
            {
                ValidateMessages.Add(Messages.GetMessage(MessageType.BR13));
            }

            if (pInvoice.LegalMonetaryTotal == null || pInvoice.LegalMonetaryTotal.TaxInclusiveAmount == null
                 || !pInvoice.LegalMonetaryTotal.TaxInclusiveAmount.Amount.HasValue)
            {
                ValidateMessages.Add(Messages.GetMessage(MessageType.BR14));
            }

            if (pInvoice.LegalMonetaryTotal == null || pInvoice.LegalMonetaryTotal.PayableAmount == null
                 || !pInvoice.LegalMonetaryTotal.PayableAmount.Amount.HasValue)
            {
                ValidateMessages.Add(Messages.GetMessage(MessageType.BR15));
            }

            if (pInvoice.InvoiceLines.IsEmpty())
            {
                ValidateMessages.Add(Messages.GetMessage(MessageType.BR16));
            }

            // BR17 applies only when a payee party is given. Its first party name must then be
            // non-empty.
            if (pInvoice.PayeeParty != null)
            {
                if (pInvoice.PayeeParty.PartyNames.IsEmpty() || pInvoice.PayeeParty.PartyNames[0].Name.IsEmpty())
                {
                    ValidateMessages.Add(Messages.GetMessage(MessageType.BR17));
                }
            }

            // BR18 to BR20 apply only when a tax representative is given. If that party has no
            // address, both BR19 and BR20 fire.
            if (pInvoice.TaxRepresentativeParty != null)
            {
                if (pInvoice.TaxRepresentativeParty.PartyNames.IsEmpty() || pInvoice.TaxRepresentativeParty.PartyNames[0].Name.IsEmpty())
                {
                    ValidateMessages.Add(Messages.GetMessage(MessageType.BR18));
                }
            }

            if (pInvoice.TaxRepresentativeParty != null && pInvoice.TaxRepresentativeParty.PostalAddress == null)
            {
                ValidateMessages.Add(Messages.GetMessage(MessageType.BR19));
            }

            if (pInvoice.TaxRepresentativeParty != null)
            {
                if (pInvoice.TaxRepresentativeParty.PostalAddress == null || pInvoice.TaxRepresentativeParty.PostalAddress.Country == null
                     || pInvoice.TaxRepresentativeParty.PostalAddress.Country.IdentificationCode == null
                     || !pInvoice.TaxRepresentativeParty.PostalAddress.Country.IdentificationCode.IsDefined())
                {
                    ValidateMessages.Add(Messages.GetMessage(MessageType.BR20));
                }
            }

            // Local copies of the document totals. Any amount that is absent stays 0. For example,
            // a missing AllowanceTotalAmount with no discount entries compares 0 with 0 and passes
            // BRCO11.
            double lineExtension = 0, invoiceLineTotalAmount = 0, invoiceAllowanceDiscountSum = 0, invoiceAllowanceCostSum = 0, taxExclusiveAmount = 0, taxInclusiveAmount = 0,
                prepaidPayment = 0, payRounding = 0, payable = 0;
            if (pInvoice.LegalMonetaryTotal != null)
            {
                if (pInvoice.LegalMonetaryTotal.LineExtensionAmount != null && pInvoice.LegalMonetaryTotal.LineExtensionAmount.Amount.HasValue)
                {
                    lineExtension = pInvoice.LegalMonetaryTotal.LineExtensionAmount.Amount.Value;
                }

                if (pInvoice.LegalMonetaryTotal.AllowanceTotalAmount != null && pInvoice.LegalMonetaryTotal.AllowanceTotalAmount.Amount.HasValue)
                {
                    invoiceAllowanceDiscountSum = pInvoice.LegalMonetaryTotal.AllowanceTotalAmount.Amount.Value;
                }

                if (pInvoice.LegalMonetaryTotal.ChargeTotalAmount != null && pInvoice.LegalMonetaryTotal.ChargeTotalAmount.Amount.HasValue)
                {
                    invoiceAllowanceCostSum = pInvoice.LegalMonetaryTotal.ChargeTotalAmount.Amount.Value;
                }

                if (pInvoice.LegalMonetaryTotal.TaxExclusiveAmount != null && pInvoice.LegalMonetaryTotal.TaxExclusiveAmount.Amount.HasValue)
                {
                    taxExclusiveAmount = pInvoice.LegalMonetaryTotal.TaxExclusiveAmount.Amount.Value;
                }

                if (pInvoice.LegalMonetaryTotal.TaxInclusiveAmount != null && pInvoice.LegalMonetaryTotal.TaxInclusiveAmount.Amount.HasValue)
                {
                    taxInclusiveAmount = pInvoice.LegalMonetaryTotal.TaxInclusiveAmount.Amount.Value;
                }

                if (pInvoice.LegalMonetaryTotal.PrepaidAmount != null && pInvoice.LegalMonetaryTotal.PrepaidAmount.Amount.HasValue)
                {
                    prepaidPayment = pInvoice.LegalMonetaryTotal.PrepaidAmount.Amount.Value;
                }

                if (pInvoice.LegalMonetaryTotal.PayableRoundingAmount != null && pInvoice.LegalMonetaryTotal.PayableRoundingAmount.Amount.HasValue)
                {
                    payRounding = pInvoice.LegalMonetaryTotal.PayableRoundingAmount.Amount.Value;
                }

                if (pInvoice.LegalMonetaryTotal.PayableAmount != null && pInvoice.LegalMonetaryTotal.PayableAmount.Amount.HasValue)
                {
                    payable = pInvoice.LegalMonetaryTotal.PayableAmount.Amount.Value;
                }
            }

            // The helpers return their sums through out parameters and also add their own
            // messages. Because they run here, their messages follow the header checks and come
            // before the BRCO cross-checks.
            ValidateInvoiceLines(pInvoice.InvoiceLines, out var invoiceLineSum);
            ValidateInvoiceAllowanceCharges(pInvoice.AllowanceCharges, out var allowanceChargeDiscountSum, out var allowanceChargeCostSum);
            // totalTaxAmount is the sum of the TaxAmount of every TaxTotal. It is used only by
            // BRCO15.
            ValidateInvoiceTaxTotals(pInvoice.TaxTotals, pInvoice.AccountingSupplierParty, pInvoice.AccountingCustomerParty, pIsEUStandard, out var totalTaxAmount);

            // BRCO09: the first two characters of the supplier's first tax-scheme company ID must
            // appear in VatPrefixes. For "AB12345" the prefix "AB" is looked up. An identifier
            // shorter than two characters sends null to Contains. The rule is skipped when there
            // is no tax scheme or no CompanyID.
            if (pInvoice.AccountingSupplierParty?.Party?.PartyTaxSchemes != null 
                && !pInvoice.AccountingSupplierParty.Party.PartyTaxSchemes.IsEmpty() 
                && pInvoice.AccountingSupplierParty.Party.PartyTaxSchemes[0].CompanyID != null
                && !Models.CodeValues.VatPrefixes.Contains(pInvoice.AccountingSupplierParty.Party.PartyTaxSchemes[0].CompanyID.Identifier?.Length >= 2
                    ? pInvoice.AccountingSupplierParty.Party.PartyTaxSchemes[0].CompanyID.Identifier.Substring(0, 2) : null))
            {
                ValidateMessages.Add(Messages.GetMessage(MessageType.BRCO09));
            }

            // All cross-checks compare values rounded to two decimals with the Round extension.
            // Example: lines of 10.00 and 5.50 sum to 15.50, so a LineExtensionAmount of 15.50
            // passes and 15.49 adds BRCO10.
            if (invoiceLineSum.Round(2) != lineExtension.Round(2))
            {
                ValidateMessages.Add(Messages.GetMessage(MessageType.BRCO10));
            }

            // BRCO11 and BRCO12 compare the discount sum and the charge sum of the document-level
            // allowance/charge entries with AllowanceTotalAmount and ChargeTotalAmount.
            if (allowanceChargeDiscountSum.Round(2) != invoiceAllowanceDiscountSum.Round(2))
            {
                ValidateMessages.Add(Messages.GetMessage(MessageType.BRCO11));
            }

            if (allowanceChargeCostSum.Round(2) != invoiceAllowanceCostSum.Round(2))
            {
                ValidateMessages.Add(Messages.GetMessage(MessageType.BRCO12));
            }

            if (taxExclusiveAmount.Round(2) != (invoiceLineSum - allowanceChargeDiscountSum + allowanceChargeCostSum).Round(2))
            {
                ValidateMessages.Add(Messages.GetMessage(MessageType.BRCO13));
            }

            // BRCO15 builds on the declared TaxExclusiveAmount. Continuing the example, tax totals
            // of 23.75 require a TaxInclusiveAmount of 118.75.
            if (taxInclusiveAmount.Round(2) != (taxExclusiveAmount + totalTaxAmount).Round(2))
            {
                ValidateMessages.Add(Messages.GetMessage(MessageType.BRCO15));
            }

            // BRCO16: with 118.75 tax-inclusive, 20.00 prepaid and 0.25 rounding, PayableAmount
            // must be 99.00.
            if (payable.Round(2) != (taxInclusiveAmount - prepaidPayment + payRounding).Round(2))
            {
                ValidateMessages.Add(Messages.GetMessage(MessageType.BRCO16));
            }

            // BRCO18 is raised in addition to any message from the tax helper, which returns early
            // with a sum of 0 when there are no tax totals.
            if (pInvoice.TaxTotals.IsEmpty())
            {
                ValidateMessages.Add(Messages.GetMessage(MessageType.BRCO18));
            }

            // BRCO19: an invoice period that is present needs at least one of its two dates;
            // either date alone passes.
            if (pInvoice.InvoicePeriod != null && !pInvoice.InvoicePeriod.StartDate.HasValue && !pInvoice.InvoicePeriod.EndDate.HasValue)
            {
                ValidateMessages.Add(Messages.GetMessage(MessageType.BRCO19));
            }

            // Rules that apply only when pIsEUStandard is true, which means only on the direct
            // Invoice path.
            if (pIsEUStandard)
            {
                // CST02: the supplier's first legal entity must carry a non-empty legal form.
                if (pInvoice.AccountingSupplierParty?.Party?.PartyLegalEntities == null || pInvoice.AccountingSupplierParty.Party.PartyLegalEntities.IsEmpty()
                || (pInvoice.AccountingSupplierParty?.Party?.PartyLegalEntities[0].CompanyLegalForm == null || pInvoice.AccountingSupplierParty.Party.PartyLegalEntities[0].CompanyLegalForm.IsEmpty()))
                {
                    ValidateMessages.Add(Messages.GetMessage(MessageType.CST02));
                }

                // CST03: the supplier's first tax scheme must have a non-empty company ID.
                if (pInvoice.AccountingSupplierParty == null || pInvoice.AccountingSupplierParty.Party == null || pInvoice.AccountingSupplierParty.Party.PartyTaxSchemes == null
                     || pInvoice.AccountingSupplierParty.Party.PartyTaxSchemes.IsEmpty() || pInvoice.AccountingSupplierParty.Party.PartyTaxSchemes[0].CompanyID == null
                     || pInvoice.AccountingSupplierParty.Party.PartyTaxSchemes[0].CompanyID.Identifier.IsEmpty())
                {
                    ValidateMessages.Add(Messages.GetMessage(MessageType.CST03));
                }

                // BRCO25: a positive payable amount with no due date requires payment terms. A
                // payable of zero or less, or a due date that is set, skips the rule.
                if (pInvoice.LegalMonetaryTotal != null && pInvoice.LegalMonetaryTotal.PayableAmount != null && pInvoice.LegalMonetaryTotal.PayableAmount.Amount.HasValue && pInvoice.LegalMonetaryTotal.PayableAmount.Amount.Value > 0 &&
                    !pInvoice.DueDate.HasValue)
                {
                    if (pInvoice.PaymentTerms == null || pInvoice.PaymentTerms.IsEmpty())
                    {
                        ValidateMessages.Add(Messages.GetMessage(MessageType.BRCO25));
                    }
                }

                // BRCO26 fails only when the supplier or its party is missing, or when all three
                // identifiers are absent: the first party identification ID, the first
                // legal-entity company ID and the first tax-scheme company ID. Any one of them is
                // enough.
                if (pInvoice.AccountingSupplierParty == null || pInvoice.AccountingSupplierParty.Party == null
                    || ((pInvoice.AccountingSupplierParty.Party.PartyIdentifications.IsEmpty() || pInvoice.AccountingSupplierParty.Party.PartyIdentifications[0].ID.IsEmpty())
                    && (pInvoice.AccountingSupplierParty.Party.PartyLegalEntities == null || pInvoice.AccountingSupplierParty.Party.PartyLegalEntities.IsEmpty() || pInvoice.AccountingSupplierParty.Party.PartyLegalEntities[0].CompanyID == null || pInvoice.AccountingSupplierParty.Party.PartyLegalEntities[0].CompanyID.Identifier.IsEmpty())
                    && (pInvoice.AccountingSupplierParty.Party.PartyTaxSchemes == null || pInvoice.AccountingSupplierParty.Party.PartyTaxSchemes.IsEmpty() || pInvoice.AccountingSupplierParty.Party.PartyTaxSchemes[0].CompanyID == null || pInvoice.AccountingSupplierParty.Party.PartyTaxSchemes[0].CompanyID.Identifier.IsEmpty())))
                {
                    ValidateMessages.Add(Messages.GetMessage(MessageType.BRCO26));
                }
            }
        }

        /// <summary>
        /// For each TaxTotal, adds up its subtotal tax amounts and compares the result with that
        /// total's own TaxAmount (BRCO14). Each subtotal is also checked against taxable × percent
        /// / 100 (BRCO17). The out value is the sum of all TaxTotal amounts, with missing ones
        /// counted as 0. An empty list gives 0 and adds no messages.
        /// </summary>
        private void ValidateInvoiceTaxTotals(List<TaxTotalType> pInvoiceTaxTotals, SupplierPartyType pSupplier, CustomerPartyType pCustomer, bool pIsEUStandard,  out double pTaxAmount)
        {
            pTaxAmount = 0;
            if (pInvoiceTaxTotals.IsEmpty())
            {
                return;
            }
            double subtotalsTaxAmount = 0;
            double taxAmount = 0;
            double taxTotalAmount = 0;

            foreach (TaxTotalType taxTotal in pInvoiceTaxTotals)
            {
                // Reset for each TaxTotal, so BRCO14 compares every total only with its own
                // subtotals.
                subtotalsTaxAmount = 0;
                taxTotalAmount = 0;
                if (taxTotal.TaxAmount != null)
                {
                    if (taxTotal.TaxAmount.Amount.HasValue)
                    {
                        taxTotalAmount = taxTotal.TaxAmount.Amount.Value;
                    }
                }

                pTaxAmount += taxTotalAmount;
                if (!taxTotal.TaxSubtotal.IsEmpty())
                {
                    foreach (TaxSubTotalType taxSubTotal in taxTotal.TaxSubtotal)
                    {
                        // Reset for each subtotal. A subtotal with no tax amount is therefore
                        // checked as 0. Example: taxable 100.00 at 25 percent expects 25.00, and 0
                        // does not match, so BRCO17 is added.
                        taxAmount = 0;
                        if (taxSubTotal.TaxAmount != null)
                        {
                            if (taxSubTotal.TaxAmount.Amount.HasValue)
                            {
                                taxAmount = taxSubTotal.TaxAmount.Amount.Value;
                                subtotalsTaxAmount += taxAmount;
                            }
                        }

                        if (taxSubTotal.TaxableAmount != null)
                        {
                            if (taxSubTotal.TaxableAmount.Amount.HasValue && taxSubTotal.TaxCategory != null)
                            {
                                if (taxSubTotal.TaxCategory.Percent.HasValue)
                                {
                                    // Percent is treated as a whole-number rate. Example: taxable
                                    // 80.00 at 25 expects 80 × 0.25 = 20.00. The check is skipped
                                    // when the taxable amount, the category or the percent is
                                    // missing. BRCO17 can be added once for each failing subtotal.
                                    if (taxAmount.Round(2) != (taxSubTotal.TaxableAmount.Amount.Value * (taxSubTotal.TaxCategory.Percent.Value / 100)).Round(2))
                                    {
                                        this.ValidateMessages.Add(Messages.GetMessage(MessageType.BRCO17));
                                    }
                                }
                            }
                        }

                        // CST04: a subtotal in the TransferredVAT category requires the customer's
                        // first tax scheme to have a company ID and a scheme ID exactly equal to
                        // "VAT" (case-sensitive). The message can repeat once for each such
                        // subtotal.
                        if (pIsEUStandard)
                        {
                            if (taxSubTotal.TaxCategory != null && taxSubTotal.TaxCategory.ID != null && (TaxCategoryDataType) taxSubTotal.TaxCategory.ID.Code == TaxCategoryDataType.TransferredVAT)
                            {
                                if (pCustomer == null || pCustomer.Party == null || pCustomer.Party.PartyTaxSchemes == null
                                    || pCustomer.Party.PartyTaxSchemes.IsEmpty() || pCustomer.Party.PartyTaxSchemes[0].CompanyID == null || pCustomer.Party.PartyTaxSchemes[0].CompanyID.Identifier.IsEmpty()
                                    || pCustomer.Party.PartyTaxSchemes[0].TaxScheme == null || pCustomer.Party.PartyTaxSchemes[0].TaxScheme.ID == null || pCustomer.Party.PartyTaxSchemes[0].TaxScheme.ID.Identifier.IsEmpty()
                                    || !pCustomer.Party.PartyTaxSchemes[0].TaxScheme.ID.Identifier.Equals("VAT"))
                                {
                                    ValidateMessages.Add(Messages.GetMessage(MessageType.CST04));
                                }
                            }
                        }
                    }
                }

                // Also runs when a total has no subtotals. The subtotal sum is then 0, so a
                // TaxAmount of 25.00 with no subtotals adds BRCO14.
                if (subtotalsTaxAmount.Round(2) != taxTotalAmount.Round(2))
                {
                    this.ValidateMessages.Add(Messages.GetMessage(MessageType.BRCO14));
                }
            }
        }

        /// <summary>
        /// Splits document-level allowance/charge amounts by ChargeIndicator: false goes to the
        /// discount sum and true to the cost sum. An entry that has no amount or no indicator is
        /// left out of both sums. Example: entries (false, 10), (true, 5) and (no indicator, 3)
        /// give a discount of 10 and a cost of 5. Adds no messages of its own.
        /// </summary>
        private void ValidateInvoiceAllowanceCharges(List<AllowanceChargeType> pAllowanceCharges, out double pAllowanceChargeDiscountSum, out double pAllowanceChargeCostSum)
        {
            pAllowanceChargeDiscountSum = 0;
            pAllowanceChargeCostSum = 0;
            if (pAllowanceCharges.IsEmpty())
            {
                return;
            }

            foreach (AllowanceChargeType allowance in pAllowanceCharges)
            {
                if (allowance.Amount != null)
                {
                    if (allowance.Amount.Amount.HasValue)
                    {
                        if (allowance.ChargeIndicator.HasValue)
                        {
                            if (!allowance.ChargeIndicator.Value)
                            {
                                pAllowanceChargeDiscountSum += allowance.Amount.Amount.Value;
                            }
                            else
                            {
                                pAllowanceChargeCostSum += allowance.Amount.Amount.Value;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds up the line extension amounts and runs checks BR21 to BR28 on each line. A message
        /// is added once for every line that fails, so three lines without an ID add BR21 three
        /// times. A null list gives a sum of 0 and no line messages; an empty line set is reported
        /// by the caller through BR16.
        /// </summary>
        private void ValidateInvoiceLines(List<InvoiceLineType> pInvoiceLines, out double pLineExtensionAmountSum)
        {
            pLineExtensionAmountSum = 0;
            if (pInvoiceLines == null)
            {
                return;
            }

            foreach (InvoiceLineType line in pInvoiceLines)
            {
                // A line with no amount adds 0 to the sum and also raises BR24, so it usually
                // leads to BRCO10 as well.
                if (line.LineExtensionAmount != null)
                {
                    if (line.LineExtensionAmount.Amount.HasValue)
                    {
                        pLineExtensionAmountSum += line.LineExtensionAmount.Amount.Value;
                    }
                }

                if (line.ID == null || line.ID.Identifier.IsEmpty())
                {
                    ValidateMessages.Add(Messages.GetMessage(MessageType.BR21));
                }

                // When InvoicedQuantity is missing, both BR22 and BR23 fire. BR23 also fires when
                // the unit is None even though a quantity is present.
                if (line.InvoicedQuantity == null || !line.InvoicedQuantity.Quantity.HasValue)
                {
                    ValidateMessages.Add(Messages.GetMessage(MessageType.BR22));
                }

                if (line.InvoicedQuantity == null || line.InvoicedQuantity.Unit == UnitDataType.None)
                {
                    ValidateMessages.Add(Messages.GetMessage(MessageType.BR23));
                }

                if (line.LineExtensionAmount == null || !line.LineExtensionAmount.Amount.HasValue)
                {
                    ValidateMessages.Add(Messages.GetMessage(MessageType.BR24));
                }

                if (line.Item == null || line.Item.Name.IsEmpty())
                {
                    ValidateMessages.Add(Messages.GetMessage(MessageType.BR25));
                }

                // BR26 fires on a missing price value and BR27 on a negative one. A price of zero
                // passes both.
                if (line.Price == null || line.Price.PriceAmount == null || !line.Price.PriceAmount.Amount.HasValue)
                {
                    ValidateMessages.Add(Messages.GetMessage(MessageType.BR26));
                }

                if (line.Price != null && line.Price.PriceAmount != null)
                {
                    if (line.Price.PriceAmount.Amount.HasValue)
                    {
                        if (line.Price.PriceAmount.Amount.Value < 0)
                        {
                            ValidateMessages.Add(Messages.GetMessage(MessageType.BR27));
                        }
                    }
                }

                // BR28 is added once for each price-level allowance/charge with a negative base
                // amount, so a single line can add it several times.
                if (line.Price != null && !line.Price.AllowanceCharges.IsEmpty())
                {
                    foreach (AllowanceChargeType allowanceCharge in line.Price.AllowanceCharges)
                    {
                        if (allowanceCharge.BaseAmount != null)
                        {
                            if (allowanceCharge.BaseAmount.Amount.HasValue)
                            {
                                if (allowanceCharge.BaseAmount.Amount.Value < 0)
                                {
                                    ValidateMessages.Add(Messages.GetMessage(MessageType.BR28));
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
