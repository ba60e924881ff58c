/*
 * Turns an in-memory UBL invoice model into an XDocument using LINQ to XML. Create adds the XML
 * declaration and passes the invoice to CreateInvoiceElement, which walks the invoice's properties
 * in a fixed order and hands each nested part to a builder that returns either one XElement or a
 * List<XElement>. Every optional value is guarded by a null or HasValue check, and list builders
 * return null for a null or empty list; XElement.Add ignores null content and adds each item of a
 * list, so absent data simply produces no element. Element names and namespaces come from
 * InvoiceXmlConstants, and leaf values go through the inherited CreateElement and
 * CreateElementList. The builders pass data only through arguments and return values, so every
 * call to Create yields a new, independent tree.
 */
using Milenex.Invoices.Models;
using Milenex.Invoices.Models.UBL;
using Milenex.Invoices.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Milenex.Invoices.Exports
{
    /// <summary>
    /// Overrides Create from InvoiceXmlCreatorBase. Each private builder takes one model object
    /// and, where the same model type appears in several places in the document, also takes an
    /// XName so the caller chooses the element name. For example, document references, allowance
    /// charges and tax categories are each built by one method but emitted under different tags.
    /// </summary>
    public class InvoiceXmlCreator : InvoiceXmlCreatorBase
    {
        /// <summary>
        /// Only runs the base constructor. The class declares no fields of its own, so one instance
        /// can be reused for many invoices.
        /// </summary>
        public InvoiceXmlCreator() : base() { }

        /// <summary>
        /// Entry point. It returns a document that holds a declaration and the root invoice
        /// element. The root's subtree reflects only the properties that are set on the model.
        /// </summary>
        public override XDocument Create(IInvoice pInvoice)
        {
            // The declaration is set directly on the document rather than added as a node, because
            // XDocument keeps it separately from its child nodes.
            XDocument xmlRacun = new XDocument();
            xmlRacun.Declaration = new XDeclaration("1.0", "UTF-8", "");
            // The 'as' cast yields null for any IInvoice that is not a Models.UBL.Invoice.
            // CreateInvoiceElement reads members of its argument without checking it first, so
            // callers must pass a UBL Invoice instance.
            var eleInvoice = CreateInvoiceElement(pInvoice as Models.UBL.Invoice);

            // Adds the root only when one was built, so a document is always returned even if no
            // root element is added.
            if (eleInvoice != null)
                xmlRacun.Add(eleInvoice);

            return xmlRacun;
        }

        private XElement CreateInvoiceElement(Invoice pInvoice)
        {
            // Declares the cac, cbc and ext prefixes on the root. When the tree is saved,
            // descendants in these namespaces can then be written with those prefixes instead of
            // repeating namespace declarations on inner elements. Children are appended in the
            // order of the blocks below, and that order becomes the element order in the output.
            // Moving a block therefore reorders the serialized invoice.
            XElement element = new XElement(InvoiceXmlConstants.TagRoot,
                new XAttribute(XNamespace.Xmlns + "cac", InvoiceXmlConstants.NamespaceCac),
                new XAttribute(XNamespace.Xmlns + "cbc", InvoiceXmlConstants.NamespaceCbc),
                new XAttribute(XNamespace.Xmlns + "ext", InvoiceXmlConstants.NamespaceExt));

            // Extensions go first under the root. Unlike the other collections, they are wrapped
            // in a single container element. For an empty list the helper returns null, so no
            // container is written.
            if (pInvoice.UBLExtensions != null)
                element.Add(CreateUBLExtensionsElements(pInvoice.UBLExtensions, InvoiceXmlConstants.TagUBLExtensions));

            if (pInvoice.UBLVersion != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagUblVersion, pInvoice.UBLVersion));

            if (pInvoice.CustomizationId != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagCustomizationID, pInvoice.CustomizationId));

            if (pInvoice.ProfileID != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagProfileID, pInvoice.ProfileID));

            if (pInvoice.ID != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagID, pInvoice.ID));

            // CopyIndicator and the dates are nullable values. HasValue decides whether they
            // appear, and .Value is passed on, so an unset value never reaches the output.
            if (pInvoice.CopyIndicator.HasValue)
                element.Add(CreateElement(InvoiceXmlConstants.TagCopyIndicator, pInvoice.CopyIndicator.Value));

            // Dates are turned into text here with the shared DateFormat pattern, so every date in
            // the document uses the same format. IssueTime is formatted separately with
            // TimeFormat.
            if (pInvoice.IssueDate.HasValue)
                element.Add(CreateElement(InvoiceXmlConstants.TagIssueDate, pInvoice.IssueDate.Value.ToString(InvoiceXmlConstants.DateFormat)));

            if (pInvoice.IssueTime.HasValue)
                element.Add(CreateElement(InvoiceXmlConstants.TagIssueTime, pInvoice.IssueTime.Value.ToString(InvoiceXmlConstants.TimeFormat)));

            if (pInvoice.DueDate.HasValue)
                element.Add(CreateElement(InvoiceXmlConstants.TagDueDate, pInvoice.DueDate.Value.ToString(InvoiceXmlConstants.DateFormat)));

            if (pInvoice.BuyerReference != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagBuyerReference, pInvoice.BuyerReference));

            // Each referenced object is written only when present. The nested builder creates its
            // own container even if none of that object's fields are set, so an empty
            // OrderReference still produces an empty element.
            if (pInvoice.OrderReference != null)
                element.Add(CreateOrderReferenceElement(pInvoice.OrderReference, InvoiceXmlConstants.TagOrderReference));

            // The collection helpers return a list of sibling elements, one per item, all named by
            // the tag passed in. Adding that list flattens it, so two billing references become
            // two consecutive BillingReference children of the root. They are not wrapped in a
            // parent.
            if (pInvoice.BillingReferences != null)
                element.Add(CreateBillingReferencesElements(pInvoice.BillingReferences, InvoiceXmlConstants.TagBillingReference));

            // One generic builder serves every kind of document reference; only the element name
            // differs. The six calls keep the order despatch, receipt, statement, originator,
            // contract, then additional.
            if (pInvoice.DespatchDocumentReferences != null)
                element.Add(CreateDocumentReferencesElements(pInvoice.DespatchDocumentReferences, InvoiceXmlConstants.TagDespatchDocumentReference));

            if (pInvoice.ReceiptDocumentReferences != null)
                element.Add(CreateDocumentReferencesElements(pInvoice.ReceiptDocumentReferences, InvoiceXmlConstants.TagReceiptDocumentReference));

            if (pInvoice.StatementDocumentReferences != null)
                element.Add(CreateDocumentReferencesElements(pInvoice.StatementDocumentReferences, InvoiceXmlConstants.TagStatementDocumentReference));

            if (pInvoice.OriginatorDocumentReferences != null)
                element.Add(CreateDocumentReferencesElements(pInvoice.OriginatorDocumentReferences, InvoiceXmlConstants.TagOriginatorDocumentReference));

            if (pInvoice.ContractDocumentReferences != null)
                element.Add(CreateDocumentReferencesElements(pInvoice.ContractDocumentReferences, InvoiceXmlConstants.TagContractDocumentReference));

            if (pInvoice.AdditionalDocumentReferences != null)
                element.Add(CreateDocumentReferencesElements(pInvoice.AdditionalDocumentReferences, InvoiceXmlConstants.TagAdditionalDocumentReference));

            // Project references are siblings named by TagProjectReference, one per list entry.
            if (pInvoice.ProjectReferences != null)
                element.Add(CreateProjectReferencesElements(pInvoice.ProjectReferences, InvoiceXmlConstants.TagProjectReference));

            // The invoice period builder uses a fixed element name rather than a passed XName,
            // because it is only called from here.
            if (pInvoice.InvoicePeriod != null)
                element.Add(CreateInvoicePeriodElement(pInvoice.InvoicePeriod));

            // Supplier and customer each get a wrapper element that contains a nested Party
            // element. Payee and tax representative, by contrast, are written directly as
            // Party-shaped elements under their own tag.
            if (pInvoice.AccountingSupplierParty != null)
                element.Add(CreateSupplierPartyElement(pInvoice.AccountingSupplierParty, InvoiceXmlConstants.TagAccountingSupplierParty));

            if (pInvoice.AccountingCustomerParty != null)
                element.Add(CreateCustomerPartyElement(pInvoice.AccountingCustomerParty, InvoiceXmlConstants.TagAccountingCustomerParty));

            // Passing a distinct tag lets the shared party builder produce PayeeParty and
            // TaxRepresentativeParty with the same inner layout used for supplier and customer
            // parties.
            if (pInvoice.PayeeParty != null)
                element.Add(CreatePartyElement(pInvoice.PayeeParty, InvoiceXmlConstants.TagPayeeParty));

            if (pInvoice.TaxRepresentativeParty != null)
                element.Add(CreatePartyElement(pInvoice.TaxRepresentativeParty, InvoiceXmlConstants.TagTaxRepresentativeParty));

            // Each delivery becomes its own Delivery sibling. An empty list adds nothing.
            if (pInvoice.Deliveries != null)
                element.Add(CreateDeliveriesElements(pInvoice.Deliveries, InvoiceXmlConstants.TagDelivery));

            if (pInvoice.DeliveryTerms != null)
                element.Add(CreateDeliveryTermsElement(pInvoice.DeliveryTerms, InvoiceXmlConstants.TagDeliveryTerms));

            // Document-level allowances and charges use TagAllowanceCharge. The same helper is
            // called with other tags for line-level and price-level entries.
            if (pInvoice.AllowanceCharges != null)
                element.Add(CreateAllowanceChargesElements(pInvoice.AllowanceCharges, InvoiceXmlConstants.TagAllowanceCharge));

            // Each tax total becomes a sibling element containing its tax subtotals.
            if (pInvoice.TaxTotals != null)
                element.Add(CreateTaxTotalsElements(pInvoice.TaxTotals, InvoiceXmlConstants.TagTaxTotal));

            // Adds a LegalMonetaryTotal element built from the whole invoice. The builder it calls
            // adds no children to that element, so the output has an empty LegalMonetaryTotal.
            if (pInvoice != null)
                element.Add(CreateLegalMonetaryTotalElement(pInvoice));

            // Invoice lines come last. Each line builds its element under the fixed TagInvoiceLine
            // name.
            if (pInvoice.InvoiceLines != null)
                element.Add(CreateInvoiceLinesElements(pInvoice.InvoiceLines));

            return element;
        }

        /// <summary>
        /// Unlike the list helpers, this returns one container holding a child per extension. With
        /// three extensions it returns one UBLExtensions element with three UBLExtension children.
        /// With a null or empty list it returns null, and the caller's Add skips it.
        /// </summary>
        private XElement CreateUBLExtensionsElements(List<UBLExtensionType> pUBLExtensions, XName pName)
        {
            if (pUBLExtensions == null || pUBLExtensions.Count <= 0)
                return null;

            // The container takes the name passed in, while its children always use
            // TagUBLExtension.
            XElement element = new XElement(pName);
            foreach (UBLExtensionType eleUBLExtensionType in pUBLExtensions)
            {
                element.Add(CreateUBLExtensionElement(eleUBLExtensionType, InvoiceXmlConstants.TagUBLExtension));
            }
            return element;
        }

        /// <summary>
        /// Writes up to ten optional fields of one extension, each as a child element, in a fixed
        /// sequence from ID to ExtensionContent. A field that is null is left out, and the
        /// remaining children keep their relative order.
        /// </summary>
        private XElement CreateUBLExtensionElement(UBLExtensionType pUBLExtension, XName pName)
        {
            XElement element = new XElement(pName);

            if (pUBLExtension.ID != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagUBLExtensionId, pUBLExtension.ID));

            if (pUBLExtension.Name != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagUBLExtensionName, pUBLExtension.Name));

            if (pUBLExtension.ExtensionAgencyID != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagUBLExtensionExtensionAgencyID, pUBLExtension.ExtensionAgencyID));

            if (pUBLExtension.ExtensionAgencyName != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagUBLExtensionExtensionAgencyName, pUBLExtension.ExtensionAgencyName));

            if (pUBLExtension.ExtensionVersionID != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagUBLExtensionExtensionVersionID, pUBLExtension.ExtensionVersionID));

            if (pUBLExtension.ExtensionAgencyURI != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagUBLExtensionExtensionAgencyURI, pUBLExtension.ExtensionAgencyURI));

            if (pUBLExtension.ExtensionURI != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagUBLExtensionExtensionURI, pUBLExtension.ExtensionURI));

            if (pUBLExtension.ExtensionReasonCode != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagUBLExtensionExtensionReasonCode, pUBLExtension.ExtensionReasonCode));

            if (pUBLExtension.ExtensionReason != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagUBLExtensionExtensionReason, pUBLExtension.ExtensionReason));

            // ExtensionContent is handed to CreateElement like the other fields. Its
            // representation in the output is decided there.
            if (pUBLExtension.ExtensionContent != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagUBLExtensionExtensionContent, pUBLExtension.ExtensionContent));

            return element;
        }

        /// <summary>
        /// Builds delivery terms from an ID and two text collections. SpecialTerms and LossRisk are
        /// passed whole to CreateElementList rather than iterated here.
        /// </summary>
        private XElement CreateDeliveryTermsElement(DeliveryTermsType pDeliveryTerms, XName pName)
        {
            XElement element = new XElement(pName);

            if (pDeliveryTerms.ID != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagDeliveryTermsId, pDeliveryTerms.ID));

            // A null SpecialTerms collection is skipped. For a non-null one, CreateElementList
            // determines how many elements appear.
            if (pDeliveryTerms.SpecialTerms != null)
                element.Add(CreateElementList(InvoiceXmlConstants.TagDeliveryTermsSpecialTerms, pDeliveryTerms.SpecialTerms));

            if (pDeliveryTerms.LossRisk != null)
                element.Add(CreateElementList(InvoiceXmlConstants.TagDeliveryTermsLossRisk, pDeliveryTerms.LossRisk));

            return element;
        }

        /// <summary>
        /// Returns one element per project reference, all named pName, or null when the list is
        /// null or empty. The caller adds the result directly to the root.
        /// </summary>
        private List<XElement> CreateProjectReferencesElements(List<ProjectReferenceType> pProjectReference, XName pName)
        {
            // Returning null rather than an empty list means nothing is emitted. An empty list
            // would also add nothing, so either value leaves the output unchanged.
            if (pProjectReference == null || pProjectReference.Count <= 0)
                return null;

            List<XElement> elements = new List<XElement>();

            foreach (ProjectReferenceType eleProjectReferenceType in pProjectReference)
            {
                elements.Add(CreateProjectReferenceElement(eleProjectReferenceType, pName));
            }
            return elements;
        }

        /// <summary>
        /// A project reference carries an ID and an optional issue date. The date is formatted with
        /// the shared DateFormat.
        /// </summary>
        private XElement CreateProjectReferenceElement(ProjectReferenceType pProjectReference, XName pName)
        {
            XElement element = new XElement(pName);

            if (pProjectReference.ID != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagProjectReferenceId, pProjectReference.ID));

            if (pProjectReference.IssueDate.HasValue)
                element.Add(CreateElement(InvoiceXmlConstants.TagProjectReferenceIssueDate, pProjectReference.IssueDate.Value.ToString(InvoiceXmlConstants.DateFormat)));

            return element;
        }

        /// <summary>
        /// Maps each billing reference to one element named pName, preserving list order. Returns
        /// null for null or empty input.
        /// </summary>
        private List<XElement> CreateBillingReferencesElements(List<BillingReferenceType> pBillingReferences, XName pName)
        {
            if (pBillingReferences == null || pBillingReferences.Count <= 0)
                return null;

            List<XElement> elements = new List<XElement>();

            foreach (var eleBillingReferenceType in pBillingReferences)
            {
                elements.Add(CreateBillingReferenceElement(eleBillingReferenceType, pName));
            }
            return elements;
        }

        /// <summary>
        /// A billing reference can hold up to seven kinds of referenced document. Each kind reuses
        /// CreateDocumentReferenceElement with its own tag, so all seven share the ID, IssueDate
        /// and IssueTime layout.
        /// </summary>
        private XElement CreateBillingReferenceElement(BillingReferenceType pBillingReference, XName pName)
        {
            XElement element = new XElement(pName);

            // Several references may be set on the same billing reference. Each one that is
            // present becomes its own child, in the order listed here.
            if (pBillingReference.InvoiceDocumentReference != null)
                element.Add(CreateDocumentReferenceElement(pBillingReference.InvoiceDocumentReference,
                    InvoiceXmlConstants.TagBillingReferenceInvoiceDocumentReference));

            if (pBillingReference.SelfBilledInvoiceDocumentReference != null)
                element.Add(CreateDocumentReferenceElement(pBillingReference.SelfBilledInvoiceDocumentReference,
                    InvoiceXmlConstants.TagBillingReferenceSelfBilledInvoiceDocumentReference));

            if (pBillingReference.CreditNoteDocumentReference != null)
                element.Add(CreateDocumentReferenceElement(pBillingReference.CreditNoteDocumentReference,
                    InvoiceXmlConstants.TagBillingReferenceCreditNoteDocumentReference));

            if (pBillingReference.SelfBilledCreditNoteDocumentReference != null)
                element.Add(CreateDocumentReferenceElement(pBillingReference.SelfBilledCreditNoteDocumentReference,
                    InvoiceXmlConstants.TagBillingReferenceSelfBilledCreditNoteDocumentReference));

            if (pBillingReference.DebitNoteDocumentReference != null)
                element.Add(CreateDocumentReferenceElement(pBillingReference.DebitNoteDocumentReference,
                    InvoiceXmlConstants.TagBillingReferenceDebitNoteDocumentReference));

            if (pBillingReference.ReminderDocumentReference != null)
                element.Add(CreateDocumentReferenceElement(pBillingReference.ReminderDocumentReference,
                    InvoiceXmlConstants.TagBillingReferenceReminderDocumentReference));

            if (pBillingReference.AdditionalDocumentReference != null)
                element.Add(CreateDocumentReferenceElement(pBillingReference.AdditionalDocumentReference,
                   InvoiceXmlConstants.TagBillingReferenceAdditionalDocumentReference));

            return element;
        }

        /// <summary>
        /// Shared by the root's six document-reference collections. It yields one element per entry
        /// in list order, or null for a null or empty list.
        /// </summary>
        private List<XElement> CreateDocumentReferencesElements(List<DocumentReferenceType> pDocumentReferences, XName pName)
        {
            if (pDocumentReferences == null || pDocumentReferences.Count <= 0)
                return null;

            List<XElement> elements = new List<XElement>();

            foreach (DocumentReferenceType eleDocumentReferenceType in pDocumentReferences)
            {
                elements.Add(CreateDocumentReferenceElement(eleDocumentReferenceType, pName));
            }
            return elements;
        }

        /// <summary>
        /// Builds the common reference shape: ID, then issue date, then issue time. Each is written
        /// only when set.
        /// </summary>
        private XElement CreateDocumentReferenceElement(DocumentReferenceType pDocumentReference, XName pName)
        {
            XElement element = new XElement(pName);

            if (pDocumentReference.ID != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagDocumentReferenceId, pDocumentReference.ID));

            if (pDocumentReference.IssueDate.HasValue)
                element.Add(CreateElement(InvoiceXmlConstants.TagDocumentReferenceIssueDate, pDocumentReference.IssueDate.Value.ToString(InvoiceXmlConstants.DateFormat)));

            // IssueTime is its own nullable property here and is formatted with TimeFormat,
            // independently of IssueDate.
            if (pDocumentReference.IssueTime.HasValue)
                element.Add(CreateElement(InvoiceXmlConstants.TagDocumentReferenceIssueTime, pDocumentReference.IssueTime.Value.ToString(InvoiceXmlConstants.TimeFormat)));

            return element;
        }

        /// <summary>
        /// Builds an order reference from ID, sales order ID, copy indicator and issue date. The
        /// field order here sets the child order.
        /// </summary>
        private XElement CreateOrderReferenceElement(OrderReferenceType pOrderReference, XName pName)
        {
            XElement element = new XElement(pName);

            if (pOrderReference.ID != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagOrderReferenceId, pOrderReference.ID));

            if (pOrderReference.SalesOrderID != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagOrderReferenceSalesOrderId, pOrderReference.SalesOrderID));

            if (pOrderReference.CopyIndicator.HasValue)
                element.Add(CreateElement(InvoiceXmlConstants.TagOrderReferenceCopyIndicator, pOrderReference.CopyIndicator.Value));

            // When an issue date is present, two children are written from that one value: one
            // formatted with DateFormat and one with TimeFormat. No separate time property is
            // read.
            if (pOrderReference.IssueDate.HasValue)
            {
                element.Add(CreateElement(InvoiceXmlConstants.TagOrderReferenceIssueDate, pOrderReference.IssueDate.Value.ToString(InvoiceXmlConstants.DateFormat)));
                // Because the time comes from the same IssueDate, a value holding only a date
                // still produces a time element, formatted from that value's time part.
                element.Add(CreateElement(InvoiceXmlConstants.TagOrderReferenceIssueTime, pOrderReference.IssueDate.Value.ToString(InvoiceXmlConstants.TimeFormat)));
            }

            return element;
        }

        /// <summary>
        /// The customer wrapper holds just its party, named by TagCustomerPartyParty.
        /// </summary>
        private XElement CreateCustomerPartyElement(CustomerPartyType pCustomerParty, XName pName)
        {
            XElement element = new XElement(pName);

            // With a null Party, an empty customer wrapper is still returned and added by the
            // caller.
            if (pCustomerParty.Party != null)
                element.Add(CreatePartyElement(pCustomerParty.Party, InvoiceXmlConstants.TagCustomerPartyParty));

            return element;
        }

        /// <summary>
        /// The supplier wrapper holds just its party, named by TagParty.
        /// </summary>
        private XElement CreateSupplierPartyElement(SupplierPartyType pSupplierParty, XName pName)
        {
            XElement element = new XElement(pName);

            if (pSupplierParty.Party != null)
                element.Add(CreatePartyElement(pSupplierParty.Party, InvoiceXmlConstants.TagParty));

            return element;
        }

        /// <summary>
        /// Shared by supplier, customer, payee, tax representative and delivery parties; the caller
        /// supplies the outer name. Children follow the order endpoint, names, tax schemes,
        /// identifications, legal entities, contact, postal address.
        /// </summary>
        private XElement CreatePartyElement(PartyType pParty, XName pName)
        {
            XElement element = new XElement(pName);

            if (pParty.EndpointID != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagPartyEndpointID, pParty.EndpointID));

            // Each multi-valued part goes through a list helper that returns null for an empty
            // list. A party with an empty PartyNames list therefore gets no PartyName elements.
            if (pParty.PartyNames != null)
                element.Add(CreatePartyNamesElements(pParty.PartyNames, InvoiceXmlConstants.TagPartyPartyName));

            if (pParty.PartyTaxSchemes != null)
                element.Add(CreatePartyTaxSchemesElements(pParty.PartyTaxSchemes, InvoiceXmlConstants.TagPartyPartyTaxScheme));

            if (pParty.PartyIdentifications != null)
                element.Add(CreatePartyIdentificationsElements(pParty.PartyIdentifications, InvoiceXmlConstants.TagPartyPartyIdentification));

            if (pParty.PartyLegalEntities != null)
                element.Add(CreatePartyLegalEntitiesElements(pParty.PartyLegalEntities, InvoiceXmlConstants.TagPartyPartyLegalEntity));

            // Contact and postal address are single objects. Each gets one child element when
            // present.
            if (pParty.Contact != null)
                element.Add(CreateContactElement(pParty.Contact, InvoiceXmlConstants.TagPartyContact));

            if (pParty.PostalAddress != null)
                element.Add(CreateAddressElement(pParty.PostalAddress, InvoiceXmlConstants.TagPartyPostalAddress));

            return element;
        }

        /// <summary>
        /// One element per legal entity, named by the caller. Returns null when the list is null or
        /// empty.
        /// </summary>
        private List<XElement> CreatePartyLegalEntitiesElements(List<PartyLegalEntityType> pPartyLegalEntities, XName pName)
        {
            if (pPartyLegalEntities == null || pPartyLegalEntities.Count <= 0)
                return null;

            List<XElement> elements = new List<XElement>();

            foreach (var elePartyLegalEntityType in pPartyLegalEntities)
            {
                elements.Add(CreatePartyLegalEntityElement(elePartyLegalEntityType, pName));
            }
            return elements;
        }

        /// <summary>
        /// Writes registration name, company ID and legal form, each only when not null.
        /// </summary>
        private XElement CreatePartyLegalEntityElement(PartyLegalEntityType pPartyLegalEntity, XName pName)
        {
            XElement element = new XElement(pName);

            if (pPartyLegalEntity.RegistrationName != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagPartyLegalEntityRegistrationName, pPartyLegalEntity.RegistrationName));

            if (pPartyLegalEntity.CompanyID != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagPartyLegalEntityCompanyID, pPartyLegalEntity.CompanyID));

            if (pPartyLegalEntity.CompanyLegalForm != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagPartyLegalEntityCompanyLegalForm, pPartyLegalEntity.CompanyLegalForm));

            return element;
        }

        /// <summary>
        /// One element per party identification, or null for a null or empty list.
        /// </summary>
        private List<XElement> CreatePartyIdentificationsElements(List<PartyIdentificationType> pPartyIdentifications, XName pName)
        {
            if (pPartyIdentifications == null || pPartyIdentifications.Count <= 0)
                return null;

            List<XElement> elements = new List<XElement>();

            foreach (var elePartyIdentificationType in pPartyIdentifications)
            {
                elements.Add(CreatePartyIdentificationElement(elePartyIdentificationType, pName));
            }

            return elements;
        }

        /// <summary>
        /// An identification carries only an ID. An entry with a null ID still yields an empty
        /// element.
        /// </summary>
        private XElement CreatePartyIdentificationElement(PartyIdentificationType pPartyIdentification, XName pName)
        {
            XElement element = new XElement(pName);

            if (pPartyIdentification.ID != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagPartyIdentificationId, pPartyIdentification.ID));

            return element;
        }

        /// <summary>
        /// One element per party tax scheme, in list order, or null when there are none.
        /// </summary>
        private List<XElement> CreatePartyTaxSchemesElements(List<PartyTaxSchemeType> pPartyTaxScheme, XName pName)
        {
            if (pPartyTaxScheme == null || pPartyTaxScheme.Count <= 0)
                return null;

            List<XElement> elements = new List<XElement>();

            foreach (var elePartyTaxSchemeType in pPartyTaxScheme)
            {
                elements.Add(CreatePartyTaxSchemeElement(elePartyTaxSchemeType, pName));
            }

            return elements;
        }

        /// <summary>
        /// Only CompanyID is read from the tax scheme entry.
        /// </summary>
        private XElement CreatePartyTaxSchemeElement(PartyTaxSchemeType pPartyTaxScheme, XName pName)
        {
            XElement element = new XElement(pName);

            if (pPartyTaxScheme.CompanyID != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagPartyTaxSchemeCompanyID, pPartyTaxScheme.CompanyID));

            return element;
        }

        /// <summary>
        /// One element per party name, or null for a null or empty list.
        /// </summary>
        private List<XElement> CreatePartyNamesElements(List<PartyNameType> pPartyNames, XName pName)
        {
            if (pPartyNames == null || pPartyNames.Count <= 0)
                return null;

            List<XElement> elements = new List<XElement>();

            foreach (var elePartyNameType in pPartyNames)
            {
                elements.Add(CreatePartyNameElement(elePartyNameType, pName));
            }
            return elements;
        }

        /// <summary>
        /// Writes the Name field as the single child. A null name leaves an empty element.
        /// </summary>
        private XElement CreatePartyNameElement(PartyNameType pPartyName, XName pName)
        {
            XElement element = new XElement(pName);

            if (pPartyName.Name != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagPartyNameName, pPartyName.Name));

            return element;
        }

        /// <summary>
        /// Builds a contact from name, e-mail and telephone, plus any number of notes.
        /// </summary>
        private XElement CreateContactElement(ContactType pContact, XName pName)
        {
            XElement element = new XElement(pName);

            if (pContact.Name != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagContactName, pContact.Name));

            if (pContact.ElectronicMail != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagContactElectronicMail, pContact.ElectronicMail));

            if (pContact.Telephone != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagContactTelephone, pContact.Telephone));

            // Notes are a collection handed to CreateElementList in one call, rather than built
            // one at a time.
            if (pContact.Notes != null)
                element.Add(CreateElementList(InvoiceXmlConstants.TagContactNote, pContact.Notes));

            return element;
        }

        /// <summary>
        /// Builds an address in the order street, additional street, city, postal zone, country
        /// subentity, address lines, country. Each part is optional.
        /// </summary>
        private XElement CreateAddressElement(AddressType pAddress, XName pName)
        {
            XElement element = new XElement(pName);

            if (pAddress.StreetName != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagAddressStreetName, pAddress.StreetName));

            if (pAddress.AdditionalStreetName != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagAddressAdditionalStreetName, pAddress.AdditionalStreetName));

            if (pAddress.CityName != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagAddressCityName, pAddress.CityName));

            if (pAddress.PostalZone != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagAddressPostalZone, pAddress.PostalZone));

            if (pAddress.CountrySubentity != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagAddressCountrySubentity, pAddress.CountrySubentity));

            // Address lines go through their own list helper, so an empty list adds no AddressLine
            // elements.
            if (pAddress.AddressLines != null)
                element.Add(CreateAddressLinesElements(pAddress.AddressLines, InvoiceXmlConstants.TagAddressAddressLine));

            // Country becomes a nested element carrying only its Name.
            if (pAddress.Country != null)
                element.Add(CreateCountryElement(pAddress.Country, InvoiceXmlConstants.TagAddressCountry));

            return element;
        }

        /// <summary>
        /// One element per address line, named by the caller. Returns null for a null or empty
        /// list.
        /// </summary>
        private List<XElement> CreateAddressLinesElements(List<AddressLineType> pAddressLines, XName pName)
        {
            if (pAddressLines == null || pAddressLines.Count <= 0)
                return null;

            List<XElement> elements = new List<XElement>();

            foreach (var eleAddressLineType in pAddressLines)
            {
                elements.Add(CreateAddressLineElement(eleAddressLineType, pName));
            }

            return elements;
        }

        /// <summary>
        /// Each address line element wraps its Line text in a child element.
        /// </summary>
        private XElement CreateAddressLineElement(AddressLineType pAddressLine, XName pName)
        {
            XElement element = new XElement(pName);

            if (pAddressLine.Line != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagAddressLineLine, pAddressLine.Line));

            return element;
        }

        /// <summary>
        /// Only the country's Name is written.
        /// </summary>
        private XElement CreateCountryElement(CountryType pCountry, XName pName)
        {
            XElement element = new XElement(pName);

            if (pCountry.Name != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagCountryName, pCountry.Name));

            return element;
        }

        /// <summary>
        /// One element per delivery, named by the caller, in list order. Returns null when the list
        /// is null or empty.
        /// </summary>
        private List<XElement> CreateDeliveriesElements(List<DeliveryType> pDeliveries, XName pName)
        {
            if (pDeliveries == null || pDeliveries.Count <= 0)
                return null;

            List<XElement> elements = new List<XElement>();

            foreach (var eleDelivery in pDeliveries)
            {
                elements.Add(CreateDeliveryElement(eleDelivery, pName));
            }

            return elements;
        }

        /// <summary>
        /// Builds a delivery from an actual delivery moment, a location and a party. The party
        /// reuses the shared party layout.
        /// </summary>
        private XElement CreateDeliveryElement(DeliveryType pDelivery, XName pName)
        {
            XElement element = new XElement(pName);

            // As with order references, one nullable value supplies both the date child and the
            // time child, formatted with DateFormat and TimeFormat respectively.
            if (pDelivery.ActualDeliveryDate.HasValue)
            {
                element.Add(CreateElement(InvoiceXmlConstants.TagDeliveryActualDeliveryDate, pDelivery.ActualDeliveryDate.Value.ToString(InvoiceXmlConstants.DateFormat)));
                element.Add(CreateElement(InvoiceXmlConstants.TagDeliveryActualDeliveryTime, pDelivery.ActualDeliveryDate.Value.ToString(InvoiceXmlConstants.TimeFormat)));
            }

            // The location is optional and has its own builder, named by
            // TagDeliveryDeliveryLocation.
            if (pDelivery.DeliveryLocation != null)
                element.Add(CreateLocationElement(pDelivery.DeliveryLocation, InvoiceXmlConstants.TagDeliveryDeliveryLocation));

            // The delivery party is built exactly like the other parties, only under the delivery
            // party tag.
            if (pDelivery.DeliveryParty != null)
                element.Add(CreatePartyElement(pDelivery.DeliveryParty, InvoiceXmlConstants.TagDeliveryDeliveryParty));

            return element;
        }

        /// <summary>
        /// A location has an ID and a collection of descriptions, passed to CreateElementList as a
        /// whole.
        /// </summary>
        private XElement CreateLocationElement(LocationType pLocation, XName pName)
        {
            XElement element = new XElement(pName);

            if (pLocation.ID != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagLocationId, pLocation.ID));

            if (pLocation.Descriptions != null)
                element.Add(CreateElementList(InvoiceXmlConstants.TagLocationDescription, pLocation.Descriptions));

            return element;
        }

        /// <summary>
        /// Takes the whole invoice but reads none of its properties. It returns an element named
        /// TagLegalMonetaryTotal with no children.
        /// </summary>
        private XElement CreateLegalMonetaryTotalElement(Invoice pInvoice)
        {
            XElement element = new XElement(InvoiceXmlConstants.TagLegalMonetaryTotal);

            return element;
        }

        /// <summary>
        /// Builds a payment means element under the fixed TagPaymentMeans name. Payment IDs and
        /// instruction notes go through CreateElementList, followed by the means code, card account
        /// and payee financial account.
        /// </summary>
        private XElement CreatePaymentMeansElement(PaymentMeansType pPaymentMeans)
        {
            XElement element = new XElement(InvoiceXmlConstants.TagPaymentMeans);

            // PaymentID is handled as a collection through CreateElementList, the same way
            // instruction notes are.
            if (pPaymentMeans.PaymentID != null)
                element.Add(CreateElementList(InvoiceXmlConstants.TagPaymentMeansPaymentID, pPaymentMeans.PaymentID));

            if (pPaymentMeans.InstructionNotes != null)
                element.Add(CreateElementList(InvoiceXmlConstants.TagPaymentMeansInstructionNote, pPaymentMeans.InstructionNotes));

            if (pPaymentMeans.PaymentMeansCode != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagPaymentMeansCode, pPaymentMeans.PaymentMeansCode));

            // The card account and financial account builders use fixed element names, so they
            // take no XName argument.
            if (pPaymentMeans.CardAccount != null)
                element.Add(CreateCardAccountElement(pPaymentMeans.CardAccount));

            if (pPaymentMeans.PayeeFinancialAccount != null)
                element.Add(CreateFinancialAccountElement(pPaymentMeans.PayeeFinancialAccount));

            return element;
        }

        /// <summary>
        /// Wraps payment-term notes under the fixed TagPaymentTerms name.
        /// </summary>
        private XElement CreatePaymentTermsElement(PaymentTermsType pPaymentTerms)
        {
            XElement element = new XElement(InvoiceXmlConstants.TagPaymentTerms);

            // Unlike most guards here, this also checks Count, so an empty notes list skips
            // CreateElementList entirely. The PaymentTerms element itself is still returned.
            if (pPaymentTerms.Notes != null && pPaymentTerms.Notes.Count > 0)
                element.Add(CreateElementList(InvoiceXmlConstants.TagPaymentTermNote, pPaymentTerms.Notes));

            return element;
        }

        /// <summary>
        /// Builds a card account from account number, holder name, expiry date and CV2 ID, each
        /// written only when set.
        /// </summary>
        private XElement CreateCardAccountElement(CardAccountType pCardAccount)
        {
            XElement element = new XElement(InvoiceXmlConstants.TagPaymentMeansCardAccount);

            if (pCardAccount.PrimaryAccountNumberID != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagCardAccountPrimaryAccountNumberID, pCardAccount.PrimaryAccountNumberID));

            if (pCardAccount.HolderName != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagCardAccountHolderName, pCardAccount.HolderName));

            // The expiry date uses the shared DateFormat, the same pattern as the invoice dates.
            if (pCardAccount.ExpiryDate.HasValue)
                element.Add(CreateElement(InvoiceXmlConstants.TagCardAccountExpiryDate, pCardAccount.ExpiryDate.Value.ToString(InvoiceXmlConstants.DateFormat)));

            if (pCardAccount.CV2ID != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagCardAccountCV2ID, pCardAccount.CV2ID));

            return element;
        }

        /// <summary>
        /// Builds the payee financial account from ID and name, with an optional nested branch.
        /// </summary>
        private XElement CreateFinancialAccountElement(FinancialAccountType pFinancialAccount)
        {
            XElement element = new XElement(InvoiceXmlConstants.TagCardAccountPayeeFinancialAccount);

            if (pFinancialAccount.ID != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagFinancialAccountId, pFinancialAccount.ID));

            if (pFinancialAccount.Name != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagFinancialAccountName, pFinancialAccount.Name));

            // The branch is nested inside the account element rather than added as a sibling.
            if (pFinancialAccount.FinancialInstitutionBranch != null)
                element.Add(CreateBranchElement(pFinancialAccount.FinancialInstitutionBranch));

            return element;
        }

        /// <summary>
        /// Builds a branch element holding the branch ID and name, each only when present.
        /// </summary>
        private XElement CreateBranchElement(BranchType pBranch)
        {
            XElement element = new XElement(InvoiceXmlConstants.TagCardAccountPayeeFinancialAccount);

            if (pBranch.ID != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagBranchId, pBranch.ID));

            if (pBranch.Name != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagBranchName, pBranch.Name));

            return element;
        }

        /// <summary>
        /// Builds the invoice period. Children come out in the order start date, start time, end
        /// date, end time.
        /// </summary>
        private XElement CreateInvoicePeriodElement(PeriodType pPeriod)
        {
            XElement element = new XElement(InvoiceXmlConstants.TagInvoicePeriod);

            // Start date and start time both derive from the single StartDate value. The second
            // check repeats the condition so the time follows the date, and a missing StartDate
            // drops both.
            if (pPeriod.StartDate.HasValue)
                element.Add(CreateElement(InvoiceXmlConstants.TagPeriodStartDate, pPeriod.StartDate.Value.ToString(InvoiceXmlConstants.DateFormat)));

            if (pPeriod.StartDate.HasValue)
                element.Add(CreateElement(InvoiceXmlConstants.TagPeriodStartTime, pPeriod.StartDate.Value.ToString(InvoiceXmlConstants.TimeFormat)));

            if (pPeriod.EndDate.HasValue)
                element.Add(CreateElement(InvoiceXmlConstants.TagPeriodEndDate, pPeriod.EndDate.Value.ToString(InvoiceXmlConstants.DateFormat)));

            if (pPeriod.EndDate.HasValue)
                element.Add(CreateElement(InvoiceXmlConstants.TagPeriodEndTime, pPeriod.EndDate.Value.ToString(InvoiceXmlConstants.TimeFormat)));

            return element;
        }

        /// <summary>
        /// Builds each invoice line in list order under the fixed TagInvoiceLine name. Returns null
        /// when there are no lines, so the root then has no InvoiceLine children.
        /// </summary>
        private List<XElement> CreateInvoiceLinesElements(List<InvoiceLineType> pInvoiceLines)
        {
            if (pInvoiceLines == null || pInvoiceLines.Count <= 0)
                return null;

            List<XElement> elements = new List<XElement>();

            // Ten entries yield ten InvoiceLine siblings in the same order as the model's list.
            foreach (InvoiceLineType eleInvoiceLineType in pInvoiceLines)
            {
                elements.Add(CreateInvoiceLineElement(eleInvoiceLineType));
            }
            return elements;
        }

        /// <summary>
        /// Builds one line from ID, notes, accounting cost, item, line-level allowance charges and
        /// price, in that order.
        /// </summary>
        private XElement CreateInvoiceLineElement(InvoiceLineType pInvoiceLine)
        {
            XElement element = new XElement(InvoiceXmlConstants.TagInvoiceLine);

            if (pInvoiceLine.ID != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagInvoiceLineId, pInvoiceLine.ID));

            if (pInvoiceLine.Notes != null)
                element.Add(CreateElementList(InvoiceXmlConstants.TagInvoiceLineNote, pInvoiceLine.Notes));

            if (pInvoiceLine.AccountingCost != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagInvoiceLineAccountingCost, pInvoiceLine.AccountingCost));

            // The item subtree carries names, identifications, properties and tax categories. It
            // is built by CreateItemElement under TagInvoiceLineItem.
            if (pInvoiceLine.Item != null)
                element.Add(CreateItemElement(pInvoiceLine.Item, InvoiceXmlConstants.TagInvoiceLineItem));

            // Reuses the document-level allowance charge helper with the line tag, so line charges
            // have the same inner layout as document charges.
            if (pInvoiceLine.AllowanceCharges != null)
                element.Add(CreateAllowanceChargesElements(pInvoiceLine.AllowanceCharges, InvoiceXmlConstants.TagInvoiceLineAllowanceCharge));

            // The price element is written even when it holds no allowance charges, as long as
            // Price itself is not null.
            if (pInvoiceLine.Price != null)
                element.Add(CreatePriceElement(pInvoiceLine.Price, InvoiceXmlConstants.TagInvoiceLinePrice));

            return element;
        }

        /// <summary>
        /// Only the price's allowance charges are read. They use the same helper again, under
        /// TagPriceAllowanceCharge.
        /// </summary>
        private XElement CreatePriceElement(PriceType pPrice, XName pName)
        {
            XElement element = new XElement(pName);

            if (pPrice.AllowanceCharges != null)
                element.Add(CreateAllowanceChargesElements(pPrice.AllowanceCharges, InvoiceXmlConstants.TagPriceAllowanceCharge));

            return element;
        }

        /// <summary>
        /// Builds an item from name, descriptions, four identification kinds, additional properties
        /// and classified tax categories.
        /// </summary>
        private XElement CreateItemElement(ItemType pItem, XName pName)
        {
            XElement element = new XElement(pName);

            if (pItem.Name != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagItemName, pItem.Name));

            if (pItem.Descriptions != null)
                element.Add(CreateElementList(InvoiceXmlConstants.TagItemDescription, pItem.Descriptions));

            // All four identification kinds share CreateIdentificationElement and differ only in
            // the tag. Each appears only when its object is set.
            if (pItem.StandardItemIdentification != null)
                element.Add(CreateIdentificationElement(pItem.StandardItemIdentification, InvoiceXmlConstants.TagItemStandardItemIdentification));

            if (pItem.BuyersItemIdentification != null)
                element.Add(CreateIdentificationElement(pItem.BuyersItemIdentification, InvoiceXmlConstants.TagItemBuyersItemIdentification));

            if (pItem.SellersItemIdentification != null)
                element.Add(CreateIdentificationElement(pItem.SellersItemIdentification, InvoiceXmlConstants.TagItemSellersItemIdentification));

            if (pItem.ManufacturersItemIdentification != null)
                element.Add(CreateIdentificationElement(pItem.ManufacturersItemIdentification, InvoiceXmlConstants.TagItemManufacturersItemIdentification));

            // Each additional property becomes its own sibling under the caller's tag, through the
            // item-property list helper.
            if (pItem.AdditionalItemProperties != null)
                element.Add(CreateItemPropertiesElements(pItem.AdditionalItemProperties, InvoiceXmlConstants.TagItemAdditionalItemProperty));

            // Classified tax categories reuse the tax category list helper, so they share the
            // layout used under allowance charges and tax subtotals.
            if (pItem.ClassifiedTaxCategories != null)
                element.Add(CreateTaxCategoriesElements(pItem.ClassifiedTaxCategories, InvoiceXmlConstants.TagItemClassifiedTaxCategory));

            return element;
        }

        /// <summary>
        /// One element per tax category, named by the caller, or null for a null or empty list.
        /// </summary>
        private List<XElement> CreateTaxCategoriesElements(List<TaxCategoryType> pTaxCategories, XName pName)
        {
            if (pTaxCategories == null || pTaxCategories.Count <= 0)
                return null;

            List<XElement> elements = new List<XElement>();

            foreach (var eleTaxCategoryType in pTaxCategories)
            {
                elements.Add(CreateTaxCategoryElement(eleTaxCategoryType, pName));
            }

            return elements;
        }

        /// <summary>
        /// Shared by item classified categories, allowance charge categories and tax subtotal
        /// categories. Writes name, percent, tax scheme and the two exemption fields when set.
        /// </summary>
        private XElement CreateTaxCategoryElement(TaxCategoryType pTaxCategory, XName pName)
        {
            XElement element = new XElement(pName);

            if (pTaxCategory.Name != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagTaxCategoryName, pTaxCategory.Name));

            // The HasValue check keeps an unset percent out of the output. The nullable itself is
            // what gets passed to CreateElement.
            if (pTaxCategory.Percent.HasValue)
                element.Add(CreateElement(InvoiceXmlConstants.TagTaxCategoryPercent, pTaxCategory.Percent));

            // The tax scheme is nested inside the category, named by TagTaxCategoryTaxScheme.
            if (pTaxCategory.TaxScheme != null)
                element.Add(CreateTaxSchemeElement(pTaxCategory.TaxScheme, InvoiceXmlConstants.TagTaxCategoryTaxScheme));

            if (pTaxCategory.TaxExemptionReason != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagTaxCategoryTaxExemptionReason, pTaxCategory.TaxExemptionReason));

            if (pTaxCategory.TaxExemptionReasonCode != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagTaxCategoryTaxExemptionReasonCode, pTaxCategory.TaxExemptionReasonCode));

            return element;
        }

        /// <summary>
        /// Maps each tax scheme to one element named pName, reusing CreateTaxSchemeElement. Returns
        /// null for a null or empty list.
        /// </summary>
        private List<XElement> CreateTaxSchemesElements(List<TaxSchemeType> pTaxSchemes, XName pName)
        {
            if (pTaxSchemes == null || pTaxSchemes.Count <= 0)
                return null;

            List<XElement> elements = new List<XElement>();

            foreach (var eleTaxSchemes in pTaxSchemes)
            {
                elements.Add(CreateTaxSchemeElement(eleTaxSchemes, pName));
            }

            return elements;
        }

        /// <summary>
        /// A tax scheme carries an ID and a name, each optional.
        /// </summary>
        private XElement CreateTaxSchemeElement(TaxSchemeType pTaxScheme, XName pName)
        {
            XElement element = new XElement(pName);

            if (pTaxScheme.ID != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagTaxSchemeId, pTaxScheme.ID));

            if (pTaxScheme.Name != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagTaxSchemeName, pTaxScheme.Name));

            return element;
        }

        /// <summary>
        /// Writes an item identification's Id and ExtendedID. The caller decides which kind of
        /// identification the element represents.
        /// </summary>
        private XElement CreateIdentificationElement(ItemIdentificationDataType pItemIdentification, XName pName)
        {
            XElement element = new XElement(pName);

            if (pItemIdentification.Id != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagItemIdentificationId, pItemIdentification.Id));

            if (pItemIdentification.ExtendedID != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagItemIdentificationExtendedId, pItemIdentification.ExtendedID));

            return element;
        }

        /// <summary>
        /// One element per additional item property, in list order, or null when there are none.
        /// </summary>
        private List<XElement> CreateItemPropertiesElements(List<ItemPropertyDataType> pItemProperties, XName pName)
        {
            if (pItemProperties == null || pItemProperties.Count <= 0)
                return null;

            List<XElement> elements = new List<XElement>();

            foreach (var eleItemProperty in pItemProperties)
            {
                elements.Add(CreateItemPropertyElement(eleItemProperty, pName));
            }

            return elements;
        }

        /// <summary>
        /// A property is written as up to three children: Id, Name and Value, each only when not
        /// null.
        /// </summary>
        private XElement CreateItemPropertyElement(ItemPropertyDataType pItemProperty, XName pName)
        {
            XElement element = new XElement(pName);

            if (pItemProperty.Id != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagItemPropertyId, pItemProperty.Id));

            if (pItemProperty.Name != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagItemPropertyName, pItemProperty.Name));

            if (pItemProperty.Value != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagItemPropertyValue, pItemProperty.Value));

            return element;
        }

        /// <summary>
        /// Shared by the document, line and price levels. It yields one element per charge named
        /// pName, or null for a null or empty list, which the caller's Add then ignores.
        /// </summary>
        private List<XElement> CreateAllowanceChargesElements(List<AllowanceChargeType> pAllowanceCharges, XName pName)
        {
            if (pAllowanceCharges == null || pAllowanceCharges.Count <= 0)
                return null;

            List<XElement> elements = new List<XElement>();

            foreach (AllowanceChargeType eleAllowanceCharge in pAllowanceCharges)
            {
                elements.Add(CreateAllowanceChargeElement(eleAllowanceCharge, pName));
            }

            return elements;
        }

        /// <summary>
        /// Builds one allowance or charge from ID, indicator, multiplier, reasons, accounting cost
        /// and tax categories, in that order.
        /// </summary>
        private XElement CreateAllowanceChargeElement(AllowanceChargeType pAllowanceCharge, XName pName)
        {
            XElement element = new XElement(pName);

            if (pAllowanceCharge.ID != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagAllowanceChargeId, pAllowanceCharge.ID));

            // ChargeIndicator is nullable, so a charge with no indicator set omits the element
            // instead of writing a default.
            if (pAllowanceCharge.ChargeIndicator.HasValue)
                element.Add(CreateElement(InvoiceXmlConstants.TagAllowanceChargeChargeIndicator, pAllowanceCharge.ChargeIndicator.Value));

            // The multiplier is turned into text through the FormatNumber extension with argument
            // 2 before it reaches CreateElement. It is not passed as a raw number.
            if (pAllowanceCharge.MultiplierFactorNumeric.HasValue)
                element.Add(CreateElement(InvoiceXmlConstants.TagAllowanceChargeMultiplierFactorNumeric,
                    pAllowanceCharge.MultiplierFactorNumeric.Value.FormatNumber(2)));

            // Reasons are a collection passed whole to CreateElementList.
            if (pAllowanceCharge.AllowanceChargeReasons != null)
                element.Add(CreateElementList(InvoiceXmlConstants.TagAllowanceChargeAllowanceChargeReason, pAllowanceCharge.AllowanceChargeReasons));

            if (pAllowanceCharge.AccountingCost != null)
                element.Add(CreateElement(InvoiceXmlConstants.TagAllowanceChargeAccountingCost, pAllowanceCharge.AccountingCost));

            // Tax categories of an allowance or charge reuse the shared tax category helper under
            // their own tag.
            if (pAllowanceCharge.TaxCategories != null)
                element.Add(CreateTaxCategoriesElements(pAllowanceCharge.TaxCategories, InvoiceXmlConstants.TagAllowanceChargeTaxCategory));

            return element;
        }

        /// <summary>
        /// One element per tax total, or null for a null or empty list. The caller adds them as
        /// consecutive root children.
        /// </summary>
        private List<XElement> CreateTaxTotalsElements(List<TaxTotalType> pTaxTotals, XName pName)
        {
            if (pTaxTotals == null || pTaxTotals.Count <= 0)
                return null;

            List<XElement> elements = new List<XElement>();

            foreach (TaxTotalType eleTaxTotalType in pTaxTotals)
            {
                elements.Add(CreateTaxTotalElement(eleTaxTotalType, pName));
            }
            return elements;
        }

        /// <summary>
        /// Only the subtotals of a tax total are read. A total with a null subtotal list still
        /// yields an empty element.
        /// </summary>
        private XElement CreateTaxTotalElement(TaxTotalType pTaxTotal, XName pName)
        {
            XElement element = new XElement(pName);

            // The subtotal list helper returns null for an empty list, so an empty TaxSubtotal
            // list adds nothing inside the total.
            if(pTaxTotal.TaxSubtotal != null)
                element.Add(CreateTaxSubtotalsElements(pTaxTotal.TaxSubtotal, InvoiceXmlConstants.TagTaxTotalTaxSubtotal));

            return element;
        }

        /// <summary>
        /// One element per tax subtotal, named by the caller, in list order. Returns null when the
        /// list is null or empty.
        /// </summary>
        private List<XElement> CreateTaxSubtotalsElements(List<TaxSubTotalType> pTaxSubtotals, XName pName)
        {
            if (pTaxSubtotals == null || pTaxSubtotals.Count <= 0)
                return null;

            List<XElement> elements = new List<XElement>();

            foreach (TaxSubTotalType eleTaxSubTotalType in pTaxSubtotals)
            {
                elements.Add(CreateTaxSubTotalElement(eleTaxSubTotalType, pName));
            }

            return elements;
        }

        /// <summary>
        /// A subtotal is written with just its tax category, which reuses the shared category
        /// layout.
        /// </summary>
        private XElement CreateTaxSubTotalElement(TaxSubTotalType pTaxSubTotal, XName pName)
        {
            XElement element = new XElement(pName);

            // Each category is nested under the subtotal using TagTaxSubTotalTaxCategory.
            if (pTaxSubTotal.TaxCategory != null)
                element.Add(CreateTaxCategoryElement(pTaxSubTotal.TaxCategory, InvoiceXmlConstants.TagTaxSubTotalTaxCategory));

            return element;
        }
    }
}
