/*
 * Declares the SOAP operations the client calls on the server and, for each one, a request class
 * and a reply class that WCF turns into the message body. Every operation appears twice in the
 * interface: once as a blocking method and once as a Task-returning method with the Async suffix.
 * Each pair shares one request class and one reply class, so either form puts the same XML on the
 * wire. ConfigurationName is the name a client endpoint in the application's configuration must
 * give as its contract. The member-less classes at the end are the element types that some
 * messages carry.
 */
using System.ServiceModel;
using System.Threading.Tasks;

namespace com.mirolia.device.soapService
{
    // The service contract, messages and transfer types of the server's SOAP web service, as
    // CIEWebServiceClient calls them. Each operation is a wrapped message in the service's
    // namespace whose members are unqualified elements.
    [ServiceContract(Namespace = "http://device.mirolia.com/", ConfigurationName = "CIEWebService")]
    public interface CIEWebService
    {
        /// <summary>
        /// An empty Action sends each request with an empty SOAP action, so only the body's wrapper
        /// element tells the server which operation is meant. ReplyAction "*" accepts a reply
        /// whatever action it carries. Every other operation repeats both values.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*")]
        saveOrUpdateRationResponse saveOrUpdateRation(saveOrUpdateRation request);

        /// <summary>
        /// WCF strips the Async suffix from a Task-returning method, so this is the same operation
        /// as saveOrUpdateRation and must keep taking and returning the same classes. The task ends
        /// either with the reply or with the exception the blocking call would have thrown.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*")]
        Task<saveOrUpdateRationResponse> saveOrUpdateRationAsync(saveOrUpdateRation request);

        [OperationContract(Action = "", ReplyAction = "*")]
        saveCattleShipResponse saveCattleShip(saveCattleShip request);

        [OperationContract(Action = "", ReplyAction = "*")]
        Task<saveCattleShipResponse> saveCattleShipAsync(saveCattleShip request);

        [OperationContract(Action = "", ReplyAction = "*")]
        saveCattleDeathResponse saveCattleDeath(saveCattleDeath request);

        [OperationContract(Action = "", ReplyAction = "*")]
        Task<saveCattleDeathResponse> saveCattleDeathAsync(saveCattleDeath request);

        /// <summary>
        /// The bool in the reply is the only result. A transport or SOAP failure raises an
        /// exception from the call instead of returning false, so a caller has both outcomes to
        /// handle.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*")]
        authenticateUserResponse authenticateUser(authenticateUser request);

        [OperationContract(Action = "", ReplyAction = "*")]
        Task<authenticateUserResponse> authenticateUserAsync(authenticateUser request);

        [OperationContract(Action = "", ReplyAction = "*")]
        broadcastDeviceMessageResponse broadcastDeviceMessage(broadcastDeviceMessage request);

        [OperationContract(Action = "", ReplyAction = "*")]
        Task<broadcastDeviceMessageResponse> broadcastDeviceMessageAsync(broadcastDeviceMessage request);

        [OperationContract(Action = "", ReplyAction = "*")]
        getRNFSpecialInventoryResponse getRNFSpecialInventory(getRNFSpecialInventory request);

        [OperationContract(Action = "", ReplyAction = "*")]
        Task<getRNFSpecialInventoryResponse> getRNFSpecialInventoryAsync(getRNFSpecialInventory request);

        /// <summary>
        /// The plural name takes a from and to pair and returns wsImportItemTO items.
        /// getShipmentForImport, further down, takes one eventId and returns wsImportAnimalTO items
        /// instead.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*")]
        getShipmentsForImportResponse getShipmentsForImport(getShipmentsForImport request);

        [OperationContract(Action = "", ReplyAction = "*")]
        Task<getShipmentsForImportResponse> getShipmentsForImportAsync(getShipmentsForImport request);

        /// <summary>
        /// Sends an array of tickets in one request, where postFeedTicket sends a single ticket;
        /// both reply with an empty message.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*")]
        postEODBatchFeedTicketResponse postEODBatchFeedTicket(postEODBatchFeedTicket request);

        [OperationContract(Action = "", ReplyAction = "*")]
        Task<postEODBatchFeedTicketResponse> postEODBatchFeedTicketAsync(postEODBatchFeedTicket request);

        [OperationContract(Action = "", ReplyAction = "*")]
        deleteRationResponse deleteRation(deleteRation request);

        [OperationContract(Action = "", ReplyAction = "*")]
        Task<deleteRationResponse> deleteRationAsync(deleteRation request);

        [OperationContract(Action = "", ReplyAction = "*")]
        deleteShipTransactionResponse deleteShipTransaction(deleteShipTransaction request);

        [OperationContract(Action = "", ReplyAction = "*")]
        Task<deleteShipTransactionResponse> deleteShipTransactionAsync(deleteShipTransaction request);

        /// <summary>
        /// Returns a bool, like sendDeviceMessage. Its request pairs a token with a lung score and
        /// the ids of the stethoscope, the sound and the message.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*")]
        broadcastLungScoreResponse broadcastLungScore(broadcastLungScore request);

        [OperationContract(Action = "", ReplyAction = "*")]
        Task<broadcastLungScoreResponse> broadcastLungScoreAsync(broadcastLungScore request);

        [OperationContract(Action = "", ReplyAction = "*")]
        getShipmentForImportResponse getShipmentForImport(getShipmentForImport request);

        [OperationContract(Action = "", ReplyAction = "*")]
        Task<getShipmentForImportResponse> getShipmentForImportAsync(getShipmentForImport request);

        /// <summary>
        /// Takes one ticket in the same form postFeedTicket sends and, like it, gets back an empty
        /// reply.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*")]
        unpostFeedTicketResponse unpostFeedTicket(unpostFeedTicket request);

        [OperationContract(Action = "", ReplyAction = "*")]
        Task<unpostFeedTicketResponse> unpostFeedTicketAsync(unpostFeedTicket request);

        [OperationContract(Action = "", ReplyAction = "*")]
        renameLotResponse renameLot(renameLot request);

        [OperationContract(Action = "", ReplyAction = "*")]
        Task<renameLotResponse> renameLotAsync(renameLot request);

        [OperationContract(Action = "", ReplyAction = "*")]
        saveCattleMoveResponse saveCattleMove(saveCattleMove request);

        [OperationContract(Action = "", ReplyAction = "*")]
        Task<saveCattleMoveResponse> saveCattleMoveAsync(saveCattleMove request);

        [OperationContract(Action = "", ReplyAction = "*")]
        getRNFHomeInventoryResponse getRNFHomeInventory(getRNFHomeInventory request);

        [OperationContract(Action = "", ReplyAction = "*")]
        Task<getRNFHomeInventoryResponse> getRNFHomeInventoryAsync(getRNFHomeInventory request);

        /// <summary>
        /// Needs no arguments, so the request is a bare wrapper element, and the reply holds only a
        /// string.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*")]
        pingResponse ping(ping request);

        [OperationContract(Action = "", ReplyAction = "*")]
        Task<pingResponse> pingAsync(ping request);

        [OperationContract(Action = "", ReplyAction = "*")]
        getActivePensResponse getActivePens(getActivePens request);

        [OperationContract(Action = "", ReplyAction = "*")]
        Task<getActivePensResponse> getActivePensAsync(getActivePens request);

        [OperationContract(Action = "", ReplyAction = "*")]
        saveCattleReceiveResponse saveCattleReceive(saveCattleReceive request);

        [OperationContract(Action = "", ReplyAction = "*")]
        Task<saveCattleReceiveResponse> saveCattleReceiveAsync(saveCattleReceive request);

        [OperationContract(Action = "", ReplyAction = "*")]
        postFeedTicketResponse postFeedTicket(postFeedTicket request);

        [OperationContract(Action = "", ReplyAction = "*")]
        Task<postFeedTicketResponse> postFeedTicketAsync(postFeedTicket request);

        /// <summary>
        /// The only request here that carries a device name, together with a token and a free-text
        /// message; the reply is a bool.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*")]
        sendDeviceMessageResponse sendDeviceMessage(sendDeviceMessage request);

        [OperationContract(Action = "", ReplyAction = "*")]
        Task<sendDeviceMessageResponse> sendDeviceMessageAsync(sendDeviceMessage request);
    }

    /// <summary>
    /// WrapperName, not the class name, sets the body's element name. Renaming the class leaves the
    /// wire unchanged, but editing WrapperName changes the element the server receives. Each
    /// message class below follows this pattern with its own operation name.
    /// </summary>
    [MessageContract(WrapperName = "saveOrUpdateRation", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class saveOrUpdateRation
    {
        /// <summary>
        /// An empty Namespace writes this child element with no namespace, even though the wrapper
        /// has one. Order 0 makes it the wrapper's first child.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        public rnfRationTO ration;
    }

    /// <summary>
    /// Has no body members, so the call returns nothing to the caller beyond the fact that no SOAP
    /// fault came back.
    /// </summary>
    [MessageContract(WrapperName = "saveOrUpdateRationResponse", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class saveOrUpdateRationResponse
    {
    }

    [MessageContract(WrapperName = "saveCattleShip", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class saveCattleShip
    {
        /// <summary>
        /// Dates travel as plain strings, so the text format is whatever the caller writes, and
        /// nothing in this contract converts or checks it. The same holds for every eventDate
        /// below.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        public string eventDate;

        [MessageBodyMember(Namespace = "", Order = 1)]
        public string sourceLotCode;

        [MessageBodyMember(Namespace = "", Order = 2)]
        public string sourceHomePenCode;

        [MessageBodyMember(Namespace = "", Order = 3)]
        public string sourceGroupTag;

        [MessageBodyMember(Namespace = "", Order = 4)]
        public string sourcePhysicalPenCode;

        /// <summary>
        /// int and bool members are value types, so they are always sent, as 0 and false when the
        /// caller never sets them; a string member, by contrast, can be left null.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 5)]
        public int head;

        [MessageBodyMember(Namespace = "", Order = 6)]
        public bool allHead;

        [MessageBodyMember(Namespace = "", Order = 7)]
        public string shipmentClassificationCode;

        [MessageBodyMember(Namespace = "", Order = 8)]
        public string memo;
    }

    [MessageContract(WrapperName = "saveCattleShipResponse", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class saveCattleShipResponse
    {
    }

    /// <summary>
    /// Orders 0 to 6 repeat saveCattleShip's members and names. Order 7 carries causeOfDeathCode
    /// where saveCattleShip has shipmentClassificationCode.
    /// </summary>
    [MessageContract(WrapperName = "saveCattleDeath", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class saveCattleDeath
    {
        [MessageBodyMember(Namespace = "", Order = 0)]
        public string eventDate;

        [MessageBodyMember(Namespace = "", Order = 1)]
        public string sourceLotCode;

        [MessageBodyMember(Namespace = "", Order = 2)]
        public string sourceHomePenCode;

        [MessageBodyMember(Namespace = "", Order = 3)]
        public string sourceGroupTag;

        [MessageBodyMember(Namespace = "", Order = 4)]
        public string sourcePhysicalPenCode;

        [MessageBodyMember(Namespace = "", Order = 5)]
        public int head;

        [MessageBodyMember(Namespace = "", Order = 6)]
        public bool allHead;

        [MessageBodyMember(Namespace = "", Order = 7)]
        public string causeOfDeathCode;

        [MessageBodyMember(Namespace = "", Order = 8)]
        public string memo;
    }

    [MessageContract(WrapperName = "saveCattleDeathResponse", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class saveCattleDeathResponse
    {
    }

    [MessageContract(WrapperName = "authenticateUser", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class authenticateUser
    {
        /// <summary>
        /// Both credentials are plain string elements in the request body, with userName first.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        public string userName;

        [MessageBodyMember(Namespace = "", Order = 1)]
        public string password;
    }

    [MessageContract(WrapperName = "authenticateUserResponse", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class authenticateUserResponse
    {
        /// <summary>
        /// The @ prefix lets the C# keyword serve as a field name, so the reply's child element is
        /// read under the name return. The other replies use the same form.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        public bool @return;
    }

    [MessageContract(WrapperName = "broadcastDeviceMessage", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class broadcastDeviceMessage
    {
        /// <summary>
        /// Carries a deviceType and a value but no token, unlike sendDeviceMessage, which sends a
        /// token first.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        public string deviceType;

        [MessageBodyMember(Namespace = "", Order = 1)]
        public string value;
    }

    [MessageContract(WrapperName = "broadcastDeviceMessageResponse", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class broadcastDeviceMessageResponse
    {
        [MessageBodyMember(Namespace = "", Order = 0)]
        public bool @return;
    }

    /// <summary>
    /// With no members, the request body is just the empty wrapper element. getRNFHomeInventory,
    /// ping and getActivePens send the same kind of body.
    /// </summary>
    [MessageContract(WrapperName = "getRNFSpecialInventory", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class getRNFSpecialInventory
    {
    }

    [MessageContract(WrapperName = "getRNFSpecialInventoryResponse", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class getRNFSpecialInventoryResponse
    {
        /// <summary>
        /// The array is read from the single return element. Its items are rnfSpecialInventoryTO, a
        /// class that declares no fields.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        public rnfSpecialInventoryTO[] @return;
    }

    [MessageContract(WrapperName = "getShipmentsForImport", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class getShipmentsForImport
    {
        /// <summary>
        /// The range bounds travel as text, from before to, and their format is left entirely to
        /// the caller.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        public string from;

        [MessageBodyMember(Namespace = "", Order = 1)]
        public string to;
    }

    [MessageContract(WrapperName = "getShipmentsForImportResponse", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class getShipmentsForImportResponse
    {
        [MessageBodyMember(Namespace = "", Order = 0)]
        public wsImportItemTO[] @return;
    }

    [MessageContract(WrapperName = "postEODBatchFeedTicket", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class postEODBatchFeedTicket
    {
        /// <summary>
        /// The whole batch goes as one element holding every ticket, in array order.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        public rnfFeedTicketTO[] tickets;
    }

    [MessageContract(WrapperName = "postEODBatchFeedTicketResponse", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class postEODBatchFeedTicketResponse
    {
    }

    [MessageContract(WrapperName = "deleteRation", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class deleteRation
    {
        /// <summary>
        /// Takes the same rnfRationTO type that saveOrUpdateRation sends, so one object can be
        /// passed to either call.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        public rnfRationTO ration;
    }

    [MessageContract(WrapperName = "deleteRationResponse", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class deleteRationResponse
    {
    }

    [MessageContract(WrapperName = "deleteShipTransaction", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class deleteShipTransaction
    {
        /// <summary>
        /// Unlike saveCattleShip, these members have no source prefix, and there is no physical pen
        /// code or allHead member.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        public string eventDate;

        [MessageBodyMember(Namespace = "", Order = 1)]
        public string lotCode;

        [MessageBodyMember(Namespace = "", Order = 2)]
        public string penCode;

        [MessageBodyMember(Namespace = "", Order = 3)]
        public string groupTag;

        [MessageBodyMember(Namespace = "", Order = 4)]
        public int head;
    }

    [MessageContract(WrapperName = "deleteShipTransactionResponse", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class deleteShipTransactionResponse
    {
    }

    [MessageContract(WrapperName = "broadcastLungScore", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class broadcastLungScore
    {
        [MessageBodyMember(Namespace = "", Order = 0)]
        public string token;

        [MessageBodyMember(Namespace = "", Order = 1)]
        public int lungScore;

        [MessageBodyMember(Namespace = "", Order = 2)]
        public int stethoscopeId;

        /// <summary>
        /// A 64-bit id, unlike the int stethoscopeId before it.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 3)]
        public long soundId;

        [MessageBodyMember(Namespace = "", Order = 4)]
        public string messageId;
    }

    [MessageContract(WrapperName = "broadcastLungScoreResponse", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class broadcastLungScoreResponse
    {
        [MessageBodyMember(Namespace = "", Order = 0)]
        public bool @return;
    }

    [MessageContract(WrapperName = "getShipmentForImport", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class getShipmentForImport
    {
        /// <summary>
        /// A single 64-bit event id, where getShipmentsForImport takes a from and to range.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        public long eventId;
    }

    [MessageContract(WrapperName = "getShipmentForImportResponse", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class getShipmentForImportResponse
    {
        [MessageBodyMember(Namespace = "", Order = 0)]
        public wsImportAnimalTO[] @return;
    }

    [MessageContract(WrapperName = "unpostFeedTicket", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class unpostFeedTicket
    {
        /// <summary>
        /// Same member name and type as postFeedTicket's request, so one ticket object can be
        /// posted and later unposted.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        public rnfFeedTicketTO feedTicket;
    }

    [MessageContract(WrapperName = "unpostFeedTicketResponse", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class unpostFeedTicketResponse
    {
    }

    [MessageContract(WrapperName = "renameLot", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class renameLot
    {
        /// <summary>
        /// Order fixes currentLotCode as the first child and newLotCode as the second.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        public string currentLotCode;

        [MessageBodyMember(Namespace = "", Order = 1)]
        public string newLotCode;
    }

    [MessageContract(WrapperName = "renameLotResponse", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class renameLotResponse
    {
    }

    [MessageContract(WrapperName = "saveCattleMove", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class saveCattleMove
    {
        [MessageBodyMember(Namespace = "", Order = 0)]
        public string eventDate;

        [MessageBodyMember(Namespace = "", Order = 1)]
        public string sourceLotCode;

        [MessageBodyMember(Namespace = "", Order = 2)]
        public string sourceHomePenCode;

        [MessageBodyMember(Namespace = "", Order = 3)]
        public string sourceGroupTag;

        [MessageBodyMember(Namespace = "", Order = 4)]
        public string sourcePhysicalPenCode;

        /// <summary>
        /// Orders 5 to 8 mirror the source members at Orders 0 to 4 with a dest prefix. head,
        /// allHead and memo then follow, as in saveCattleShip.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 5)]
        public string destLotCode;

        [MessageBodyMember(Namespace = "", Order = 6)]
        public string destHomePenCode;

        [MessageBodyMember(Namespace = "", Order = 7)]
        public string destGroupTag;

        [MessageBodyMember(Namespace = "", Order = 8)]
        public string destPhysicalPenCode;

        [MessageBodyMember(Namespace = "", Order = 9)]
        public int head;

        [MessageBodyMember(Namespace = "", Order = 10)]
        public bool allHead;

        [MessageBodyMember(Namespace = "", Order = 11)]
        public string memo;
    }

    [MessageContract(WrapperName = "saveCattleMoveResponse", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class saveCattleMoveResponse
    {
    }

    [MessageContract(WrapperName = "getRNFHomeInventory", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class getRNFHomeInventory
    {
    }

    [MessageContract(WrapperName = "getRNFHomeInventoryResponse", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class getRNFHomeInventoryResponse
    {
        [MessageBodyMember(Namespace = "", Order = 0)]
        public rnfHomeInventoryTO[] @return;
    }

    [MessageContract(WrapperName = "ping", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class ping
    {
    }

    [MessageContract(WrapperName = "pingResponse", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class pingResponse
    {
        /// <summary>
        /// This is the only reply whose return is a string.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        public string @return;
    }

    [MessageContract(WrapperName = "getActivePens", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class getActivePens
    {
    }

    [MessageContract(WrapperName = "getActivePensResponse", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class getActivePensResponse
    {
        /// <summary>
        /// Pens come back as rnfPenTO items, which, like the other transfer classes, declare no
        /// fields.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        public rnfPenTO[] @return;
    }

    [MessageContract(WrapperName = "saveCattleReceive", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class saveCattleReceive
    {
        /// <summary>
        /// Has only destination members, with no source members. Weights, days, load number and
        /// codes follow after head.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        public string eventDate;

        [MessageBodyMember(Namespace = "", Order = 1)]
        public string destLotCode;

        [MessageBodyMember(Namespace = "", Order = 2)]
        public string destHomePenCode;

        [MessageBodyMember(Namespace = "", Order = 3)]
        public int head;

        /// <summary>
        /// decimal goes over the wire as xs:decimal text, so a weight such as 612.5 keeps its exact
        /// digits instead of becoming a binary floating-point approximation. The same holds for
        /// perHeadOffTruckWeight and averageDailyGain.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 4)]
        public decimal perHeadPayWeight;

        [MessageBodyMember(Namespace = "", Order = 5)]
        public decimal perHeadOffTruckWeight;

        [MessageBodyMember(Namespace = "", Order = 6)]
        public int daysOnFeed;

        [MessageBodyMember(Namespace = "", Order = 7)]
        public decimal averageDailyGain;

        [MessageBodyMember(Namespace = "", Order = 8)]
        public int loadNumber;

        [MessageBodyMember(Namespace = "", Order = 9)]
        public string sexCode;

        [MessageBodyMember(Namespace = "", Order = 10)]
        public string riskLevelCode;

        [MessageBodyMember(Namespace = "", Order = 11)]
        public string memo;
    }

    [MessageContract(WrapperName = "saveCattleReceiveResponse", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class saveCattleReceiveResponse
    {
    }

    [MessageContract(WrapperName = "postFeedTicket", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class postFeedTicket
    {
        [MessageBodyMember(Namespace = "", Order = 0)]
        public rnfFeedTicketTO feedTicket;
    }

    [MessageContract(WrapperName = "postFeedTicketResponse", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class postFeedTicketResponse
    {
    }

    [MessageContract(WrapperName = "sendDeviceMessage", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class sendDeviceMessage
    {
        /// <summary>
        /// The token is the first child, ahead of device and message.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        public string token;

        [MessageBodyMember(Namespace = "", Order = 1)]
        public string device;

        [MessageBodyMember(Namespace = "", Order = 2)]
        public string message;
    }

    [MessageContract(WrapperName = "sendDeviceMessageResponse", WrapperNamespace = "http://device.mirolia.com/", IsWrapped = true)]
    public class sendDeviceMessageResponse
    {
        [MessageBodyMember(Namespace = "", Order = 0)]
        public bool @return;
    }

    /// <summary>
    /// Declares no members, so an instance sent in a request is written as an element with no
    /// children. The other transfer classes below are declared the same way.
    /// </summary>
    public class rnfRationTO
    {
    }

    public class rnfSpecialInventoryTO
    {
    }

    public class wsImportItemTO
    {
    }

    public class rnfFeedTicketTO
    {
    }

    public class wsImportAnimalTO
    {
    }

    public class rnfHomeInventoryTO
    {
    }

    public class rnfPenTO
    {
    }
}
