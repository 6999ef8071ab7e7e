// The integrator's e-document service: its contract, the client that the forms create, and the
// types they send and read. Messages are SOAP 1.1 over basicHttpBinding. The types carry no
// DataContract attribute (HizliService.ResponseMessage extends renratia.ResponseMessage, which has
// none), so every public property is a member, in the namespace set below. The address comes from
// app.config (HizliServiceAdresi).
using System;
using System.Configuration;
using System.Runtime.Serialization;
using System.ServiceModel;

[assembly: ContractNamespace("http://schemas.datacontract.org/2004/07/HizliWebApp.Services", ClrNamespace = "renratia.HizliService")]

namespace renratia.HizliService
{
    /// <summary>
    /// With no Name given the contract name is IHizliService, so each operation's default SOAP
    /// action is the tempuri namespace, then "IHizliService/", then the method name; renaming the
    /// interface or a method changes what is sent.
    /// </summary>
    [ServiceContract(Namespace = "http://tempuri.org/", ConfigurationName = "HizliService.IHizliService")]
    public interface IHizliService
    {
        /// <summary>
        /// Parameter names become the request's element names, so AppType, Identifier and the
        /// others must keep their exact spelling and case.
        /// </summary>
        [OperationContract]
        GibUserList GetGibUserList(int AppType, string Type, string Identifier);

        [OperationContract]
        DocumentContent GetGibUserFile(int AppType, string Type);

        [OperationContract]
        DocumentList GetDocumentList(int AppType, string DateType, DateTime StartDate, DateTime EndDate, bool IsNew, bool IsExport, bool IsTaken, string DocumentStatus, string TargetIdentifier);

        [OperationContract]
        DocumentList GetDocumentListGUID(int AppType, string[] UUIDs);

        [OperationContract]
        DocumentContent GetDocumentFile(int AppType, string UUID, string FileType, bool IsStandardXslt);

        /// <summary>
        /// Sends a batch of documents in one call and gets back an array of answers rather than a
        /// single one.
        /// </summary>
        [OperationContract]
        ResponseMessage[] SendDocument(InputDocument[] Documents);

        [OperationContract]
        ResponseMessage SendApplicationResponse(SendApplicationResponse Response);

        [OperationContract]
        ResponseMessage SetDocumentFlag(int AppType, string UUID, string FlagName, int FlagValue);

        [OperationContract]
        CustomerCredit GetCustomerCreditCount(string Identifier);

        [OperationContract]
        LastInvoice GetLastInvoiceIdAndDate(int AppType, string Prefix);

        [OperationContract]
        ResponseMessage CancelEArsivInvoice(string UUID, string Reason);
    }

    /// <summary>
    /// Each client owns one channel; as with any ClientBase, it is closed or aborted after use and
    /// can't be reused once faulted.
    /// </summary>
    public class HizliServiceClient : ClientBase<IHizliService>, IHizliService
    {
        /// <summary>
        /// The binding is built in code, so binding settings in app.config don't apply;
        /// MaxReceivedMessageSize raised from the default 65536 to int.MaxValue lets large answers
        /// such as DocumentFile bytes through. A missing HizliServiceAdresi key gives a null
        /// address and EndpointAddress throws, and with BasicHttpBinding's default security mode
        /// the address must use http.
        /// </summary>
        public HizliServiceClient()
            : base(new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, new EndpointAddress(ConfigurationManager.AppSettings["HizliServiceAdresi"]))
        {
        }

        /// <summary>
        /// Every method forwards to Channel unchanged: transport errors and SOAP faults surface as
        /// exceptions, while a failure the service reports itself comes back in the result's
        /// IsSucceeded and Message.
        /// </summary>
        public GibUserList GetGibUserList(int AppType, string Type, string Identifier) { return Channel.GetGibUserList(AppType, Type, Identifier); }
        public DocumentContent GetGibUserFile(int AppType, string Type) { return Channel.GetGibUserFile(AppType, Type); }
        public DocumentList GetDocumentList(int AppType, string DateType, DateTime StartDate, DateTime EndDate, bool IsNew, bool IsExport, bool IsTaken, string DocumentStatus, string TargetIdentifier) { return Channel.GetDocumentList(AppType, DateType, StartDate, EndDate, IsNew, IsExport, IsTaken, DocumentStatus, TargetIdentifier); }
        public DocumentList GetDocumentListGUID(int AppType, string[] UUIDs) { return Channel.GetDocumentListGUID(AppType, UUIDs); }
        public DocumentContent GetDocumentFile(int AppType, string UUID, string FileType, bool IsStandardXslt) { return Channel.GetDocumentFile(AppType, UUID, FileType, IsStandardXslt); }
        public ResponseMessage[] SendDocument(InputDocument[] Documents) { return Channel.SendDocument(Documents); }
        public ResponseMessage SendApplicationResponse(SendApplicationResponse Response) { return Channel.SendApplicationResponse(Response); }
        public ResponseMessage SetDocumentFlag(int AppType, string UUID, string FlagName, int FlagValue) { return Channel.SetDocumentFlag(AppType, UUID, FlagName, FlagValue); }
        public CustomerCredit GetCustomerCreditCount(string Identifier) { return Channel.GetCustomerCreditCount(Identifier); }
        public LastInvoice GetLastInvoiceIdAndDate(int AppType, string Prefix) { return Channel.GetLastInvoiceIdAndDate(AppType, Prefix); }
        public ResponseMessage CancelEArsivInvoice(string UUID, string Reason) { return Channel.CancelEArsivInvoice(UUID, Reason); }
    }

    /// <summary>The service's answer: IsSucceeded and Message (renratia.ResponseMessage) plus unread data.</summary>
    public class ResponseMessage : renratia.ResponseMessage, IExtensibleDataObject
    {
        /// <summary>The parts of the answer that no member reads.</summary>
        public ExtensionDataObject ExtensionData { get; set; }
    }

    /// <summary>
    /// With no DataContract, the serializer writes every public read/write property, base-class
    /// members first and the rest in alphabetical order, not in declaration order.
    /// </summary>
    public class GibUser
    {
        public string Identifier { get; set; }
        public string Alias { get; set; }
        public string Title { get; set; }
        public string Type { get; set; }
    }

    public class GibUserList : ResponseMessage
    {
        /// <summary>
        /// The lower-case name is the wire name and must stay as spelled for the list to be filled.
        /// </summary>
        public GibUser[] gibUserLists { get; set; }
    }

    public class DocumentContent : ResponseMessage
    {
        public byte[] DocumentFile { get; set; }
    }

    public class Document
    {
        public string UUID { get; set; }
        public string DocumentId { get; set; }
        public string DocumentTypeCode { get; set; }
        /// <summary>
        /// These dates aren't nullable, so an absent element leaves DateTime's default; decimal and
        /// bool members likewise stay 0 and false.
        /// </summary>
        public DateTime IssueDate { get; set; }
        public DateTime CreatedDate { get; set; }
        public string TargetIdentifier { get; set; }
        public string TargetTitle { get; set; }
        public string TargetAlias { get; set; }
        public decimal PayableAmount { get; set; }
        public string ProfileId { get; set; }
        public string EnvelopeExp { get; set; }
        public string StatusExp { get; set; }
        public bool IsAccount { get; set; }
        public bool IsArchive { get; set; }
        public bool IsInternetSale { get; set; }
        public bool IsPrinted { get; set; }
        public bool IsRead { get; set; }
        public bool IsTransferred { get; set; }
    }

    public class DocumentList : ResponseMessage
    {
        public Document[] documents { get; set; }
    }

    public class InputDocument
    {
        public int AppType { get; set; }
        public string DestinationIdentifier { get; set; }
        public string DestinationUrn { get; set; }
        public string SourceUrn { get; set; }
        public string DocumentDate { get; set; }
        public string DocumentId { get; set; }
        public string DocumentUUID { get; set; }
        public bool IsDraft { get; set; }
        public bool IsDraftSend { get; set; }
        public string LocalId { get; set; }
        public bool UpdateDocument { get; set; }
        /// <summary>
        /// XmlContent carries the whole UBL document as a string inside the SOAP message.
        /// </summary>
        public string XmlContent { get; set; }
    }

    public class ApplicationReponseDocumentInfo
    {
        public DateTime DocumentDate { get; set; }
        public string DocumentId { get; set; }
        public string DocumentUUID { get; set; }
    }

    public class SendApplicationResponse
    {
        public int AppType { get; set; }
        public string ResponseCode { get; set; }
        public string ResponseDescription { get; set; }
        public ApplicationReponseDocumentInfo[] Documents { get; set; }
    }

    public class CustomerCredit : ResponseMessage
    {
        /// <summary>
        /// totalCredit and remainCredit keep their lower-case wire names and stay 0 when absent.
        /// </summary>
        public decimal totalCredit { get; set; }
        public decimal remainCredit { get; set; }
    }

    public class LastInvoice : ResponseMessage
    {
        public string InvoiceId { get; set; }
        public DateTime InvoiceDate { get; set; }
    }
}
