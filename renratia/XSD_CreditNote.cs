/*
 * Turns a filled CreditNoteType into CreditNote-2 XML through XmlSerializer. Header, parties,
 * payment, allowances, taxes and totals are written first, in field order after the UblBelgeType
 * members, and then every CreditNoteLine. Fields left null are omitted. Each line repeats the
 * invoice-line pattern, with its own quantity, line amount, taxes, allowances, item and price.
 */
using System.Xml.Serialization;
using GibUblInvoice;

// UBL-TR 1.2 alacak dekontu (CreditNote) tipleri (XmlSerializer): SendadisyonCls'in kurduğu e-Adisyon
// belgesinin kökü ve satırı, yalnız kullanılan üyeleriyle, UBL-TR şemasındaki eleman sırasıyla. Ortak
// (cac/cbc) tipler faturanınkilerle aynıdır: GibUblInvoice'takiler kullanılır.
namespace XSD_CreditNote
{
    /// <summary>
    /// Empty subclass: the element keeps TextType's shape, and the field name CreditNoteTypeCode
    /// supplies the element name.
    /// </summary>
    public class CreditNoteTypeCodeType : TextType { }

    /// <summary>
    /// Quantity is written as text with the unit as an attribute; for example, unitCode "X" with
    /// Value 2.5 gives &lt;cbc:CreditedQuantity unitCode="X"&gt;2.5&lt;/cbc:CreditedQuantity&gt;. A
    /// null unitCode drops the attribute.
    /// </summary>
    public class CreditedQuantityType { [XmlAttribute] public string unitCode; [XmlText] public decimal Value; }

    /// <summary>
    /// The XmlRoot namespace applies to the root element only; every child element picks its own
    /// Cbc or Cac namespace from Ubl through its XmlElement.
    /// </summary>
    [XmlRoot("CreditNote", Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CreditNote-2")]
    public class CreditNoteType : UblBelgeType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public CreditNoteTypeCodeType CreditNoteTypeCode;
        [XmlElement("Note", Namespace = Ubl.Cbc)] public NoteType[] Note;
        [XmlElement(Namespace = Ubl.Cbc)] public DocumentCurrencyCodeType DocumentCurrencyCode;
        [XmlElement(Namespace = Ubl.Cbc)] public PricingCurrencyCodeType PricingCurrencyCode;
        [XmlElement(Namespace = Ubl.Cbc)] public LineCountNumericType LineCountNumeric;
        [XmlElement(Namespace = Ubl.Cac)] public OrderReferenceType OrderReference;
        [XmlElement("DespatchDocumentReference", Namespace = Ubl.Cac)] public DocumentReferenceType[] DespatchDocumentReference;
        [XmlElement("AdditionalDocumentReference", Namespace = Ubl.Cac)] public DocumentReferenceType[] AdditionalDocumentReference;
        [XmlElement("Signature", Namespace = Ubl.Cac)] public SignatureType[] Signature;
        [XmlElement(Namespace = Ubl.Cac)] public SupplierPartyType AccountingSupplierParty;
        [XmlElement(Namespace = Ubl.Cac)] public CustomerPartyType AccountingCustomerParty;
        [XmlElement(Namespace = Ubl.Cac)] public CustomerPartyType BuyerCustomerParty;
        [XmlElement(Namespace = Ubl.Cac)] public SupplierPartyType SellerSupplierParty;
        [XmlElement("Delivery", Namespace = Ubl.Cac)] public DeliveryType[] Delivery;
        [XmlElement("PaymentMeans", Namespace = Ubl.Cac)] public PaymentMeansType[] PaymentMeans;
        [XmlElement(Namespace = Ubl.Cac)] public ExchangeRateType PricingExchangeRate;
        [XmlElement("AllowanceCharge", Namespace = Ubl.Cac)] public AllowanceChargeType[] AllowanceCharge;
        [XmlElement("TaxTotal", Namespace = Ubl.Cac)] public TaxTotalType[] TaxTotal;
        [XmlElement(Namespace = Ubl.Cac)] public MonetaryTotalType LegalMonetaryTotal;
        /// <summary>
        /// Lines come last, after LegalMonetaryTotal, because XmlSerializer follows field order.
        /// </summary>
        [XmlElement("CreditNoteLine", Namespace = Ubl.Cac)] public CreditNoteLineType[] CreditNoteLine;
    }

    public class CreditNoteLineType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public IDType ID;
        [XmlElement(Namespace = Ubl.Cbc)] public CreditedQuantityType CreditedQuantity;
        [XmlElement(Namespace = Ubl.Cbc)] public LineExtensionAmountType LineExtensionAmount;
        [XmlElement("TaxTotal", Namespace = Ubl.Cac)] public TaxTotalType[] TaxTotal;
        [XmlElement("AllowanceCharge", Namespace = Ubl.Cac)] public AllowanceChargeType[] AllowanceCharge;
        [XmlElement(Namespace = Ubl.Cac)] public ItemType Item;
        [XmlElement(Namespace = Ubl.Cac)] public PriceType Price;
    }
}
