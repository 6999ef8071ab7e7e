/*
 * Plain classes that XmlSerializer turns into UBL-TR XML: each field's attribute gives its element
 * name and its cbc, cac or ext namespace from the Ubl constants. Small value wrappers write their
 * Value as element text, some with an attribute such as schemeID, currencyID or unitCode, and the
 * aggregate classes nest those wrappers into parties, taxes, totals and lines. A document is built
 * by filling an InvoiceType tree; null fields are not written, arrays marked XmlElement become
 * repeated sibling elements, and base-class fields come before derived ones, so moving a
 * declaration moves its element.
 */
using System;
using System.Xml.Serialization;

// UBL-TR 1.2 fatura tipleri (XmlSerializer): sendInvoiceCls'in kurduğu InvoiceType ve altındaki tipler,
// yalnız kullanılan üyeleriyle, UBL-TR şemasındaki eleman sırası ve ad alanlarıyla. Kök InvoiceType ad
// alanısız yazılır; CreateXml onu Invoice-2 ad alanlı <Invoice> ile değiştirir. Ortak (cac/cbc) tipleri
// XSD_CreditNote'un alacak dekontları (e-Adisyon, e-Müstahsil) da kullanır.
namespace GibUblInvoice
{
    static class Ubl
    {
        /// <summary>
        /// Namespace of the single-value elements such as IDs, dates, codes and amounts.
        /// </summary>
        public const string Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
        /// <summary>
        /// Namespace of the elements that group other elements.
        /// </summary>
        public const string Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
        /// <summary>
        /// Namespace of the UBLExtensions block and its ExtensionContent.
        /// </summary>
        public const string Ext = "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2";
    }

    // ---- temel (cbc) değer tipleri ----
    public class TextType { [XmlText] public string Value; }
    /// <summary>
    /// schemeID is written only when set, since XmlSerializer skips a null attribute; Kimlik in
    /// InvoiceBarkodManager finds party IDs by the schemeID values "VKN" and "TCKN".
    /// </summary>
    public class IdentifierType { [XmlAttribute] public string schemeID; [XmlText] public string Value; }
    /// <summary>
    /// The decimal is written with invariant digits and keeps its scale: 12.50m gives "12.50" and
    /// 12.5m gives "12.5", so the decimals shown follow how the value was computed.
    /// </summary>
    public class AmountType { [XmlAttribute] public string currencyID; [XmlText] public decimal Value; }
    public class NumericType { [XmlText] public decimal Value; }
    /// <summary>
    /// Written as the XML boolean text "true" or "false".
    /// </summary>
    public class IndicatorType { [XmlText] public bool Value; }
    /// <summary>
    /// The date DataType writes only the year-month-day part, so any time held in Value is dropped;
    /// the time goes separately through IssueTimeType.
    /// </summary>
    public class DateType { [XmlText(DataType = "date")] public DateTime Value; }

    /// <summary>
    /// These subclasses add no members and serialize exactly like their base; the element name
    /// comes from the field that uses them, not from the class name.
    /// </summary>
    public class IDType : IdentifierType { }
    public class UUIDType : IdentifierType { }
    public class UBLVersionIDType : IdentifierType { }
    public class CustomizationIDType : IdentifierType { }
    public class ProfileIDType : IdentifierType { }
    public class URIType : IdentifierType { }
    public class WebsiteURIType : IdentifierType { }

    /// <summary>
    /// Code, name and free-text wrappers carry plain text with no attribute.
    /// </summary>
    public class InvoiceTypeCodeType : TextType { }
    public class DocumentCurrencyCodeType : TextType { }
    public class PricingCurrencyCodeType : TextType { }
    public class CurrencyCodeType : TextType { }
    public class SourceCurrencyCodeType : TextType { }
    public class TargetCurrencyCodeType : TextType { }
    public class TaxTypeCodeType : TextType { }
    public class TaxExemptionReasonCodeType : TextType { }
    public class DocumentTypeCodeType : TextType { }
    public class PaymentMeansCodeType : TextType { }
    public class PaymentChannelCodeType : TextType { }
    public class NameType1 : TextType { }
    public class NoteType : TextType { }
    public class TaxExemptionReasonType : TextType { }
    public class ElectronicMailType : TextType { }
    public class TelefaxType : TextType { }
    public class TelephoneType : TextType { }
    public class StreetNameType : TextType { }
    public class BuildingNameType : TextType { }
    public class CitySubdivisionNameType : TextType { }
    public class CityNameType : TextType { }
    public class FirstNameType : TextType { }
    public class FamilyNameType : TextType { }
    public class DocumentTypeType : TextType { }
    public class InstructionNoteType : TextType { }
    public class AllowanceChargeReasonType : TextType { }
    public class RoomType : TextType { }
    public class BuildingNumberType : TextType { }
    public class PostalZoneType : TextType { }

    /// <summary>
    /// Every amount wrapper carries currencyID, which appears as an attribute only on those amounts
    /// where it is set.
    /// </summary>
    public class TaxableAmountType : AmountType { }
    public class TaxAmountType : AmountType { }
    public class AmountType2 : AmountType { }
    public class BaseAmountType : AmountType { }
    public class LineExtensionAmountType : AmountType { }
    public class PriceAmountType : AmountType { }
    public class TaxExclusiveAmountType : AmountType { }
    public class TaxInclusiveAmountType : AmountType { }
    public class AllowanceTotalAmountType : AmountType { }
    public class PayableAmountType : AmountType { }

    /// <summary>
    /// Numeric wrappers write a bare decimal with no unit or currency, e.g. a tax Percent of 18 as
    /// "18".
    /// </summary>
    public class PercentType1 : NumericType { }
    public class MultiplierFactorNumericType : NumericType { }
    public class LineCountNumericType : NumericType { }
    public class CalculationRateType : NumericType { }

    /// <summary>
    /// Boolean wrappers; as reference fields they can be left null, which omits the element rather
    /// than writing false.
    /// </summary>
    public class ChargeIndicatorType : IndicatorType { }
    public class CopyIndicatorType : IndicatorType { }

    /// <summary>
    /// All three write a date without time.
    /// </summary>
    public class IssueDateType : DateType { }
    public class PaymentDueDateType : DateType { }
    public class DateType1 : DateType { }

    /// <summary>Saat, saat dilimi eki olmadan (Mono'nun "time" yazımı saati kaydırıyor).</summary>
    public class IssueTimeType
    {
        /// <summary>
        /// The serializer ignores Value; only Metin is written and read.
        /// </summary>
        [XmlIgnore] public DateTime Value;
        /// <summary>
        /// The getter writes Value's 24-hour time, e.g. 14:05:30, and drops the date; the setter
        /// parses with DateTime.Parse, so a time read back lands on the current day, and unparsable
        /// text throws.
        /// </summary>
        [XmlText] public string Metin { get { return Value.ToString("HH:mm:ss"); } set { Value = DateTime.Parse(value); } }
    }

    /// <summary>
    /// unitCode becomes an attribute beside the quantity text and is left out when null.
    /// </summary>
    public class InvoicedQuantityType { [XmlAttribute] public string unitCode; [XmlText] public decimal Value; }

    public class EmbeddedDocumentBinaryObjectType
    {
        [XmlAttribute] public string characterSetCode;
        [XmlAttribute] public string encodingCode;
        [XmlAttribute] public string filename;
        [XmlAttribute] public string mimeCode;
        /// <summary>
        /// The bytes are written base64-encoded as element text; the four attributes above describe
        /// the embedded file and each is omitted when null.
        /// </summary>
        [XmlText(DataType = "base64Binary")] public byte[] Value;
    }

    // ---- toplu (cac) tipler ----
    public class UBLExtensionType
    {
        /// <summary>
        /// Typed as a ready-made XmlElement, so the extension's content is built outside these
        /// classes rather than from typed members.
        /// </summary>
        [XmlElement(Namespace = Ubl.Ext)] public System.Xml.XmlElement ExtensionContent;
    }

    /// <summary>The opening elements that every UBL-TR document (invoice, credit note, despatch advice) shares.</summary>
    public class UblBelgeType
    {
        /// <summary>
        /// XmlArray writes one ext:UBLExtensions wrapper with an ext:UBLExtension child per item; a
        /// null array writes no wrapper at all.
        /// </summary>
        [XmlArray(Namespace = Ubl.Ext), XmlArrayItem("UBLExtension", Namespace = Ubl.Ext)] public UBLExtensionType[] UBLExtensions;
        /// <summary>
        /// These fields are written before any field of a derived type, so they open every document
        /// built from this class, in this order.
        /// </summary>
        [XmlElement(Namespace = Ubl.Cbc)] public UBLVersionIDType UBLVersionID;
        [XmlElement(Namespace = Ubl.Cbc)] public CustomizationIDType CustomizationID;
        [XmlElement(Namespace = Ubl.Cbc)] public ProfileIDType ProfileID;
        [XmlElement(Namespace = Ubl.Cbc)] public IDType ID;
        /// <summary>
        /// CopyIndicator is a reference wrapper, so leaving it null omits the element instead of
        /// writing false.
        /// </summary>
        [XmlElement(Namespace = Ubl.Cbc)] public CopyIndicatorType CopyIndicator;
        [XmlElement(Namespace = Ubl.Cbc)] public UUIDType UUID;
        [XmlElement(Namespace = Ubl.Cbc)] public IssueDateType IssueDate;
        [XmlElement(Namespace = Ubl.Cbc)] public IssueTimeType IssueTime;
    }

    public class InvoiceType : UblBelgeType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public InvoiceTypeCodeType InvoiceTypeCode;
        /// <summary>
        /// Arrays marked XmlElement are written as repeated siblings with no wrapper, e.g. two
        /// notes give two cbc:Note elements; a null or empty array writes none.
        /// </summary>
        [XmlElement("Note", Namespace = Ubl.Cbc)] public NoteType[] Note;
        [XmlElement(Namespace = Ubl.Cbc)] public DocumentCurrencyCodeType DocumentCurrencyCode;
        [XmlElement(Namespace = Ubl.Cbc)] public PricingCurrencyCodeType PricingCurrencyCode;
        [XmlElement(Namespace = Ubl.Cbc)] public LineCountNumericType LineCountNumeric;
        [XmlElement(Namespace = Ubl.Cac)] public OrderReferenceType OrderReference;
        [XmlElement("DespatchDocumentReference", Namespace = Ubl.Cac)] public DocumentReferenceType[] DespatchDocumentReference;
        /// <summary>
        /// Despatch and additional references share DocumentReferenceType and differ only in
        /// element name.
        /// </summary>
        [XmlElement("AdditionalDocumentReference", Namespace = Ubl.Cac)] public DocumentReferenceType[] AdditionalDocumentReference;
        [XmlElement("Signature", Namespace = Ubl.Cac)] public SignatureType[] Signature;
        /// <summary>
        /// InvoiceBarkodCreate reads both accounting parties through Kimlik, so each needs a
        /// PartyIdentification with a VKN or TCKN scheme for the karekod's party keys to be
        /// non-empty.
        /// </summary>
        [XmlElement(Namespace = Ubl.Cac)] public SupplierPartyType AccountingSupplierParty;
        [XmlElement(Namespace = Ubl.Cac)] public CustomerPartyType AccountingCustomerParty;
        /// <summary>
        /// BuyerCustomerParty reuses CustomerPartyType and is omitted when null.
        /// </summary>
        [XmlElement(Namespace = Ubl.Cac)] public CustomerPartyType BuyerCustomerParty;
        [XmlElement("Delivery", Namespace = Ubl.Cac)] public DeliveryType[] Delivery;
        [XmlElement("PaymentMeans", Namespace = Ubl.Cac)] public PaymentMeansType[] PaymentMeans;
        [XmlElement("AllowanceCharge", Namespace = Ubl.Cac)] public AllowanceChargeType[] AllowanceCharge;
        [XmlElement(Namespace = Ubl.Cac)] public ExchangeRateType PricingExchangeRate;
        /// <summary>
        /// InvoiceBarkodCreate walks every TaxTotal's TaxSubtotal, so this array and each
        /// TaxSubtotal array inside it must be set when a karekod is built.
        /// </summary>
        [XmlElement("TaxTotal", Namespace = Ubl.Cac)] public TaxTotalType[] TaxTotal;
        /// <summary>
        /// Withholding totals reuse TaxTotalType but sit in their own element after TaxTotal, and
        /// the karekod code doesn't read them.
        /// </summary>
        [XmlElement("WithholdingTaxTotal", Namespace = Ubl.Cac)] public TaxTotalType[] WithholdingTaxTotal;
        /// <summary>
        /// LineExtensionAmount, TaxInclusiveAmount and PayableAmount of this total feed the invoice
        /// karekod and must be filled before InvoiceBarkodCreate runs.
        /// </summary>
        [XmlElement(Namespace = Ubl.Cac)] public MonetaryTotalType LegalMonetaryTotal;
        /// <summary>
        /// Lines come last, one cac:InvoiceLine per array item.
        /// </summary>
        [XmlElement("InvoiceLine", Namespace = Ubl.Cac)] public InvoiceLineType[] InvoiceLine;
    }

    public class OrderReferenceType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public IDType ID;
        [XmlElement(Namespace = Ubl.Cbc)] public IssueDateType IssueDate;
    }

    public class DocumentReferenceType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public IDType ID;
        [XmlElement(Namespace = Ubl.Cbc)] public IssueDateType IssueDate;
        [XmlElement(Namespace = Ubl.Cbc)] public DocumentTypeCodeType DocumentTypeCode;
        [XmlElement(Namespace = Ubl.Cbc)] public DocumentTypeType DocumentType;
        /// <summary>
        /// An attachment can hold the file inline through EmbeddedDocumentBinaryObject or point to
        /// it through ExternalReference.
        /// </summary>
        [XmlElement(Namespace = Ubl.Cac)] public AttachmentType Attachment;
    }

    public class AttachmentType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public EmbeddedDocumentBinaryObjectType EmbeddedDocumentBinaryObject;
        [XmlElement(Namespace = Ubl.Cac)] public ExternalReferenceType ExternalReference;
    }

    public class ExternalReferenceType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public URIType URI;
    }

    /// <summary>
    /// A signature entry names the signing party and can carry the signature itself as an
    /// attachment.
    /// </summary>
    public class SignatureType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public IDType ID;
        [XmlElement(Namespace = Ubl.Cac)] public PartyType SignatoryParty;
        [XmlElement(Namespace = Ubl.Cac)] public AttachmentType DigitalSignatureAttachment;
    }

    /// <summary>
    /// DespatchContact exists only on the supplier side; CustomerPartyType carries just the party.
    /// </summary>
    public class SupplierPartyType
    {
        [XmlElement(Namespace = Ubl.Cac)] public PartyType Party;
        [XmlElement(Namespace = Ubl.Cac)] public ContactType DespatchContact;
    }

    public class CustomerPartyType
    {
        [XmlElement(Namespace = Ubl.Cac)] public PartyType Party;
    }

    public class PartyType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public WebsiteURIType WebsiteURI;
        /// <summary>
        /// Several identifications can appear as repeated elements, each an ID with its own
        /// schemeID; Kimlik takes the first whose scheme is VKN or TCKN.
        /// </summary>
        [XmlElement("PartyIdentification", Namespace = Ubl.Cac)] public PartyIdentificationType[] PartyIdentification;
        [XmlElement(Namespace = Ubl.Cac)] public PartyNameType PartyName;
        [XmlElement(Namespace = Ubl.Cac)] public AddressType PostalAddress;
        [XmlElement(Namespace = Ubl.Cac)] public LocationType1 PhysicalLocation;
        [XmlElement(Namespace = Ubl.Cac)] public PartyTaxSchemeType PartyTaxScheme;
        [XmlElement(Namespace = Ubl.Cac)] public ContactType Contact;
        [XmlElement(Namespace = Ubl.Cac)] public PersonType Person;
    }

    public class PartyIdentificationType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public IDType ID;
    }

    public class PartyNameType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public NameType1 Name;
    }

    public class AddressType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public IDType ID;
        [XmlElement(Namespace = Ubl.Cbc)] public RoomType Room;
        [XmlElement(Namespace = Ubl.Cbc)] public StreetNameType StreetName;
        [XmlElement(Namespace = Ubl.Cbc)] public BuildingNameType BuildingName;
        [XmlElement(Namespace = Ubl.Cbc)] public BuildingNumberType BuildingNumber;
        [XmlElement(Namespace = Ubl.Cbc)] public CitySubdivisionNameType CitySubdivisionName;
        [XmlElement(Namespace = Ubl.Cbc)] public CityNameType CityName;
        [XmlElement(Namespace = Ubl.Cbc)] public PostalZoneType PostalZone;
        [XmlElement(Namespace = Ubl.Cac)] public CountryType Country;
    }

    public class CountryType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public NameType1 Name;
    }

    public class PartyTaxSchemeType
    {
        [XmlElement(Namespace = Ubl.Cac)] public TaxSchemeType TaxScheme;
    }

    public class TaxSchemeType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public NameType1 Name;
        /// <summary>
        /// InvoiceBarkodCreate matches this code against "0015" on each tax subtotal's category to
        /// pick the subtotals it lists.
        /// </summary>
        [XmlElement(Namespace = Ubl.Cbc)] public TaxTypeCodeType TaxTypeCode;
    }

    public class ContactType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public NameType1 Name;
        [XmlElement(Namespace = Ubl.Cbc)] public TelephoneType Telephone;
        [XmlElement(Namespace = Ubl.Cbc)] public TelefaxType Telefax;
        [XmlElement(Namespace = Ubl.Cbc)] public ElectronicMailType ElectronicMail;
    }

    public class PersonType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public FirstNameType FirstName;
        [XmlElement(Namespace = Ubl.Cbc)] public FamilyNameType FamilyName;
        [XmlElement(Namespace = Ubl.Cbc)] public TitleType Title;
        [XmlElement(Namespace = Ubl.Cbc)] public NationalityIDType NationalityID;
    }

    public class DeliveryType
    {
        [XmlElement(Namespace = Ubl.Cac)] public AddressType DeliveryAddress;
        [XmlElement(Namespace = Ubl.Cac)] public PartyType CarrierParty;
        [XmlElement(Namespace = Ubl.Cac)] public DespatchType Despatch;
    }

    public class PaymentMeansType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public PaymentMeansCodeType PaymentMeansCode;
        [XmlElement(Namespace = Ubl.Cbc)] public PaymentDueDateType PaymentDueDate;
        [XmlElement(Namespace = Ubl.Cbc)] public PaymentChannelCodeType PaymentChannelCode;
        [XmlElement(Namespace = Ubl.Cbc)] public InstructionNoteType InstructionNote;
        [XmlElement(Namespace = Ubl.Cac)] public FinancialAccountType PayeeFinancialAccount;
    }

    public class FinancialAccountType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public IDType ID;
        [XmlElement(Namespace = Ubl.Cbc)] public CurrencyCodeType CurrencyCode;
    }

    public class AllowanceChargeType
    {
        /// <summary>
        /// In UBL, ChargeIndicator false marks an allowance and true a charge; BaseAmount and
        /// MultiplierFactorNumeric describe the amount it derives from.
        /// </summary>
        [XmlElement(Namespace = Ubl.Cbc)] public ChargeIndicatorType ChargeIndicator;
        [XmlElement(Namespace = Ubl.Cbc)] public AllowanceChargeReasonType AllowanceChargeReason;
        [XmlElement(Namespace = Ubl.Cbc)] public MultiplierFactorNumericType MultiplierFactorNumeric;
        [XmlElement(Namespace = Ubl.Cbc)] public AmountType2 Amount;
        [XmlElement(Namespace = Ubl.Cbc)] public BaseAmountType BaseAmount;
    }

    public class ExchangeRateType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public SourceCurrencyCodeType SourceCurrencyCode;
        [XmlElement(Namespace = Ubl.Cbc)] public TargetCurrencyCodeType TargetCurrencyCode;
        [XmlElement(Namespace = Ubl.Cbc)] public CalculationRateType CalculationRate;
        [XmlElement(Namespace = Ubl.Cbc)] public DateType1 Date;
    }

    /// <summary>
    /// The same type serves the invoice-level array, the withholding array and the single TaxTotal
    /// of each line; TaxSubtotal repeats once per subtotal.
    /// </summary>
    public class TaxTotalType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public TaxAmountType TaxAmount;
        [XmlElement("TaxSubtotal", Namespace = Ubl.Cac)] public TaxSubtotalType[] TaxSubtotal;
    }

    public class TaxSubtotalType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public TaxableAmountType TaxableAmount;
        [XmlElement(Namespace = Ubl.Cbc)] public TaxAmountType TaxAmount;
        /// <summary>
        /// InvoiceBarkodCreate formats Percent with "0.##" and puts it into the karekod key names.
        /// </summary>
        [XmlElement(Namespace = Ubl.Cbc)] public PercentType1 Percent;
        [XmlElement(Namespace = Ubl.Cac)] public TaxCategoryType TaxCategory;
    }

    public class TaxCategoryType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public TaxExemptionReasonCodeType TaxExemptionReasonCode;
        [XmlElement(Namespace = Ubl.Cbc)] public TaxExemptionReasonType TaxExemptionReason;
        [XmlElement(Namespace = Ubl.Cac)] public TaxSchemeType TaxScheme;
    }

    /// <summary>
    /// The karekod builders read LineExtensionAmount, TaxInclusiveAmount, PayableAmount and
    /// AllowanceTotalAmount from their documents' monetary totals.
    /// </summary>
    public class MonetaryTotalType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public LineExtensionAmountType LineExtensionAmount;
        [XmlElement(Namespace = Ubl.Cbc)] public TaxExclusiveAmountType TaxExclusiveAmount;
        [XmlElement(Namespace = Ubl.Cbc)] public TaxInclusiveAmountType TaxInclusiveAmount;
        [XmlElement(Namespace = Ubl.Cbc)] public AllowanceTotalAmountType AllowanceTotalAmount;
        [XmlElement(Namespace = Ubl.Cbc)] public PayableAmountType PayableAmount;
    }

    public class InvoiceLineType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public IDType ID;
        [XmlElement(Namespace = Ubl.Cbc)] public InvoicedQuantityType InvoicedQuantity;
        [XmlElement(Namespace = Ubl.Cbc)] public LineExtensionAmountType LineExtensionAmount;
        [XmlElement("AllowanceCharge", Namespace = Ubl.Cac)] public AllowanceChargeType[] AllowanceCharge;
        /// <summary>
        /// A line carries a single TaxTotal, not an array as the invoice does.
        /// </summary>
        [XmlElement(Namespace = Ubl.Cac)] public TaxTotalType TaxTotal;
        [XmlElement(Namespace = Ubl.Cac)] public ItemType Item;
        /// <summary>
        /// Price holds only the unit price amount, with its own currencyID.
        /// </summary>
        [XmlElement(Namespace = Ubl.Cac)] public PriceType Price;
    }

    public class ItemType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public NameType1 Name;
        [XmlElement(Namespace = Ubl.Cac)] public ItemIdentificationType SellersItemIdentification;
    }

    public class ItemIdentificationType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public IDType ID;
    }

    public class PriceType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public PriceAmountType PriceAmount;
    }
}
