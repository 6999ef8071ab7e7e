/*
 * Turns a filled DespatchAdviceType object graph into DespatchAdvice-2 XML through XmlSerializer.
 * Each public field becomes a cbc or cac child element, named after the field unless XmlElement
 * gives a name, and is written in declaration order. A field left null is not written at all.
 * Document-level parties and shipment sit on the root, while each DespatchLine carries its own
 * quantity, item and optional per-line shipments. The leaf types below reuse invoice value shapes.
 */
using System;
using System.Xml.Serialization;

// UBL-TR 1.2 irsaliye (DespatchAdvice) tipleri (XmlSerializer): SendirsaliyeCLS'in kurduğu e-İrsaliye,
// yalnız kullanılan üyeleriyle, UBL-TR şemasındaki eleman sırasıyla. Ortak tipler faturanınkilerdir:
// SendirsaliyeCLS UBLDespatchAdvice adıyla GibUblInvoice'u kullanır, irsaliyeye özgü tipler de buradadır.
namespace GibUblInvoice
{
    /// <summary>
    /// Each empty subclass keeps its base's XML shape (attributes and text) under a
    /// despatch-specific type; the element name still comes from the field that holds it, not from
    /// the class.
    /// </summary>
    public class DespatchAdviceTypeCodeType : TextType { }
    public class TitleType : TextType { }
    public class NationalityIDType : TextType { }
    public class LineIDType : TextType { }
    public class LicensePlateIDType : IdentifierType { }
    public class ValueAmountType : AmountType { }
    public class DeliveredQuantityType : InvoicedQuantityType { }
    public class ActualDespatchDateType : DateType { }
    public class ActualDespatchTimeType : IssueTimeType { }

    /// <summary>
    /// XmlSerializer writes the members inherited from UblBelgeType before the fields declared
    /// here, so DespatchAdviceTypeCode always follows whatever elements the base declares.
    /// </summary>
    [XmlRoot("DespatchAdvice", Namespace = "urn:oasis:names:specification:ubl:schema:xsd:DespatchAdvice-2")]
    public class DespatchAdviceType : UblBelgeType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public DespatchAdviceTypeCodeType DespatchAdviceTypeCode;
        /// <summary>
        /// An array field marked XmlElement becomes repeated sibling elements with no wrapper
        /// element; a null or empty array writes nothing.
        /// </summary>
        [XmlElement("Note", Namespace = Ubl.Cbc)] public NoteType[] Note;
        [XmlElement("OrderReference", Namespace = Ubl.Cac)] public OrderReferenceType[] OrderReference;
        [XmlElement("AdditionalDocumentReference", Namespace = Ubl.Cac)] public DocumentReferenceType[] AdditionalDocumentReference;
        [XmlElement("Signature", Namespace = Ubl.Cac)] public SignatureType[] Signature;
        [XmlElement(Namespace = Ubl.Cac)] public SupplierPartyType DespatchSupplierParty;
        [XmlElement(Namespace = Ubl.Cac)] public CustomerPartyType DeliveryCustomerParty;
        [XmlElement(Namespace = Ubl.Cac)] public ShipmentType Shipment;
        [XmlElement("DespatchLine", Namespace = Ubl.Cac)] public DespatchLineType[] DespatchLine;
    }

    public class DespatchLineType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public IDType ID;
        [XmlElement(Namespace = Ubl.Cbc)] public DeliveredQuantityType DeliveredQuantity;
        [XmlElement(Namespace = Ubl.Cac)] public OrderLineReferenceType OrderLineReference;
        [XmlElement(Namespace = Ubl.Cac)] public ItemType Item;
        /// <summary>
        /// Per-line shipments use the same ShipmentType as the document-level Shipment, so a line
        /// can carry its own goods, stages, delivery and handling units.
        /// </summary>
        [XmlElement("Shipment", Namespace = Ubl.Cac)] public ShipmentType[] Shipment;
    }

    public class OrderLineReferenceType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public LineIDType LineID;
    }

    /// <summary>
    /// Nesting runs: GoodsItem holds the value amount and invoice lines, ShipmentStage holds the
    /// vehicle plate via TransportMeans/RoadTransport plus drivers, and TransportHandlingUnit holds
    /// equipment IDs.
    /// </summary>
    public class ShipmentType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public IDType ID;
        [XmlElement("GoodsItem", Namespace = Ubl.Cac)] public GoodsItemType[] GoodsItem;
        [XmlElement("ShipmentStage", Namespace = Ubl.Cac)] public ShipmentStageType[] ShipmentStage;
        [XmlElement(Namespace = Ubl.Cac)] public DeliveryType Delivery;
        [XmlElement("TransportHandlingUnit", Namespace = Ubl.Cac)] public TransportHandlingUnitType[] TransportHandlingUnit;
    }

    public class GoodsItemType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public ValueAmountType ValueAmount;
        [XmlElement("InvoiceLine", Namespace = Ubl.Cac)] public InvoiceLineType[] InvoiceLine;
    }

    public class ShipmentStageType
    {
        [XmlElement(Namespace = Ubl.Cac)] public TransportMeansType TransportMeans;
        [XmlElement("DriverPerson", Namespace = Ubl.Cac)] public PersonType[] DriverPerson;
    }

    public class TransportMeansType
    {
        [XmlElement(Namespace = Ubl.Cac)] public RoadTransportType RoadTransport;
    }

    public class RoadTransportType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public LicensePlateIDType LicensePlateID;
    }

    public class DespatchType
    {
        /// <summary>
        /// Date and time are separate elements, each taking the value shape of its invoice base
        /// type.
        /// </summary>
        [XmlElement(Namespace = Ubl.Cbc)] public ActualDespatchDateType ActualDespatchDate;
        [XmlElement(Namespace = Ubl.Cbc)] public ActualDespatchTimeType ActualDespatchTime;
    }

    public class TransportHandlingUnitType
    {
        [XmlElement("TransportEquipment", Namespace = Ubl.Cac)] public TransportEquipmentType[] TransportEquipment;
    }

    public class TransportEquipmentType
    {
        [XmlElement(Namespace = Ubl.Cbc)] public IDType ID;
    }

    /// <summary>
    /// Pairs a cbc ID with a cac Address taken from the shared invoice types.
    /// </summary>
    public class LocationType1
    {
        [XmlElement(Namespace = Ubl.Cbc)] public IDType ID;
        [XmlElement(Namespace = Ubl.Cac)] public AddressType Address;
    }
}
