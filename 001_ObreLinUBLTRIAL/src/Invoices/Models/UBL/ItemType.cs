/*
 * Item model referenced by InvoiceLineType.Item. Its descriptions, pack quantity and name are CBC
 * values, while four identification slots, the tax categories and the extra properties are nested
 * CAC models.
 */
using System.Collections.Generic;
using Milenex.Invoices.Attributes;

namespace Milenex.Invoices.Models.UBL
{
    public class ItemType : IInvoice
    {
        [XmlName(XmlNamespaceType.CBC, "Description")]
        public List<string> Descriptions { get; set; }


        [XmlName(XmlNamespaceType.CBC, "PackQuantity")]
        public QuantityDataType PackQuantity { get; set; }


        [XmlName(XmlNamespaceType.CBC, "Name")]
        public string Name { get; set; }


        /// <summary>
        /// The four identification properties share ItemIdentificationDataType and differ only in
        /// their CAC element names, so each role is told apart by its name alone.
        /// </summary>
        [XmlName(XmlNamespaceType.CAC, "BuyersItemIdentification")]
        public ItemIdentificationDataType BuyersItemIdentification { get; set; }


        [XmlName(XmlNamespaceType.CAC, "SellersItemIdentification")]
        public ItemIdentificationDataType SellersItemIdentification { get; set; }


        [XmlName(XmlNamespaceType.CAC, "ManufacturersItemIdentification")]
        public ItemIdentificationDataType ManufacturersItemIdentification { get; set; }


        [XmlName(XmlNamespaceType.CAC, "StandardItemIdentification")]
        public ItemIdentificationDataType StandardItemIdentification { get; set; }


        /// <summary>
        /// A list, so one item can carry several tax categories, each a full TaxCategoryType.
        /// </summary>
        [XmlName(XmlNamespaceType.CAC, "ClassifiedTaxCategory")]
        public List<TaxCategoryType> ClassifiedTaxCategories { get; set; }


        [XmlName(XmlNamespaceType.CAC, "AdditionalItemProperty")]
        public List<ItemPropertyDataType> AdditionalItemProperties { get; set; }
    }
}
