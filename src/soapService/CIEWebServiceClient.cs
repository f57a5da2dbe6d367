using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;

namespace com.mirolia.device.soapService
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    public class CIEWebServiceClient : ClientBase<CIEWebService>, CIEWebService

    {
        public CIEWebServiceClient()
        { 
        }

        public CIEWebServiceClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public CIEWebServiceClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public CIEWebServiceClient(string endpointConfigurationName, EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public CIEWebServiceClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }


        [EditorBrowsable(EditorBrowsableState.Advanced)]
        saveOrUpdateRationResponse CIEWebService.saveOrUpdateRation(saveOrUpdateRation request)
        {
            return base.Channel.saveOrUpdateRation(request);
        }

        public void saveOrUpdateRation(rnfRationTO ration)
        {
            var inValue = new saveOrUpdateRation();
            inValue.ration = ration;
            ((CIEWebService)(this)).saveOrUpdateRation(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<saveOrUpdateRationResponse> CIEWebService.saveOrUpdateRationAsync(saveOrUpdateRation request)
        {
            return base.Channel.saveOrUpdateRationAsync(request);
        }

        public System.Threading.Tasks.Task<saveOrUpdateRationResponse> saveOrUpdateRationAsync(rnfRationTO ration)
        {
            var inValue = new saveOrUpdateRation();
            inValue.ration = ration;
            return ((CIEWebService)(this)).saveOrUpdateRationAsync(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        saveCattleShipResponse CIEWebService.saveCattleShip(saveCattleShip request)
        {
            return base.Channel.saveCattleShip(request);
        }

        public void saveCattleShip(string eventDate, string sourceLotCode, string sourceHomePenCode, string sourceGroupTag, string sourcePhysicalPenCode, int head, bool allHead, string shipmentClassificationCode, string memo)
        {
            var inValue = new saveCattleShip();
            inValue.eventDate = eventDate;
            inValue.sourceLotCode = sourceLotCode;
            inValue.sourceHomePenCode = sourceHomePenCode;
            inValue.sourceGroupTag = sourceGroupTag;
            inValue.sourcePhysicalPenCode = sourcePhysicalPenCode;
            inValue.head = head;
            inValue.allHead = allHead;
            inValue.shipmentClassificationCode = shipmentClassificationCode;
            inValue.memo = memo;
            ((CIEWebService)(this)).saveCattleShip(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<saveCattleShipResponse> CIEWebService.saveCattleShipAsync(saveCattleShip request)
        {
            return base.Channel.saveCattleShipAsync(request);
        }

        public System.Threading.Tasks.Task<saveCattleShipResponse> saveCattleShipAsync(string eventDate, string sourceLotCode, string sourceHomePenCode, string sourceGroupTag, string sourcePhysicalPenCode, int head, bool allHead, string shipmentClassificationCode, string memo)
        {
            var inValue = new saveCattleShip();
            inValue.eventDate = eventDate;
            inValue.sourceLotCode = sourceLotCode;
            inValue.sourceHomePenCode = sourceHomePenCode;
            inValue.sourceGroupTag = sourceGroupTag;
            inValue.sourcePhysicalPenCode = sourcePhysicalPenCode;
            inValue.head = head;
            inValue.allHead = allHead;
            inValue.shipmentClassificationCode = shipmentClassificationCode;
            inValue.memo = memo;
            return ((CIEWebService)(this)).saveCattleShipAsync(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        saveCattleDeathResponse CIEWebService.saveCattleDeath(saveCattleDeath request)
        {
            return base.Channel.saveCattleDeath(request);
        }

        public void saveCattleDeath(string eventDate, string sourceLotCode, string sourceHomePenCode, string sourceGroupTag, string sourcePhysicalPenCode, int head, bool allHead, string causeOfDeathCode, string memo)
        {
            var inValue = new saveCattleDeath();
            inValue.eventDate = eventDate;
            inValue.sourceLotCode = sourceLotCode;
            inValue.sourceHomePenCode = sourceHomePenCode;
            inValue.sourceGroupTag = sourceGroupTag;
            inValue.sourcePhysicalPenCode = sourcePhysicalPenCode;
            inValue.head = head;
            inValue.allHead = allHead;
            inValue.causeOfDeathCode = causeOfDeathCode;
            inValue.memo = memo;
            ((CIEWebService)(this)).saveCattleDeath(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<saveCattleDeathResponse> CIEWebService.saveCattleDeathAsync(saveCattleDeath request)
        {
            return base.Channel.saveCattleDeathAsync(request);
        }

        public System.Threading.Tasks.Task<saveCattleDeathResponse> saveCattleDeathAsync(string eventDate, string sourceLotCode, string sourceHomePenCode, string sourceGroupTag, string sourcePhysicalPenCode, int head, bool allHead, string causeOfDeathCode, string memo)
        {
            var inValue = new saveCattleDeath();
            inValue.eventDate = eventDate;
            inValue.sourceLotCode = sourceLotCode;
            inValue.sourceHomePenCode = sourceHomePenCode;
            inValue.sourceGroupTag = sourceGroupTag;
            inValue.sourcePhysicalPenCode = sourcePhysicalPenCode;
            inValue.head = head;
            inValue.allHead = allHead;
            inValue.causeOfDeathCode = causeOfDeathCode;
            inValue.memo = memo;
            return ((CIEWebService)(this)).saveCattleDeathAsync(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        authenticateUserResponse CIEWebService.authenticateUser(authenticateUser request)
        {
            return base.Channel.authenticateUser(request);
        }

        public bool authenticateUser(string userName, string password)
        {
            var inValue = new authenticateUser();
            inValue.userName = userName;
            inValue.password = password;
            var retVal = ((CIEWebService)(this)).authenticateUser(inValue);
            return retVal.@return;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<authenticateUserResponse> CIEWebService.authenticateUserAsync(authenticateUser request)
        {
            return base.Channel.authenticateUserAsync(request);
        }

        public System.Threading.Tasks.Task<authenticateUserResponse> authenticateUserAsync(string userName, string password)
        {
            var inValue = new authenticateUser();
            inValue.userName = userName;
            inValue.password = password;
            return ((CIEWebService)(this)).authenticateUserAsync(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        broadcastDeviceMessageResponse CIEWebService.broadcastDeviceMessage(broadcastDeviceMessage request)
        {
            return base.Channel.broadcastDeviceMessage(request);
        }

        public bool broadcastDeviceMessage(string deviceType, string value)
        {
            var inValue = new broadcastDeviceMessage();
            inValue.deviceType = deviceType;
            inValue.value = value;
            var retVal = ((CIEWebService)(this)).broadcastDeviceMessage(inValue);
            return retVal.@return;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<broadcastDeviceMessageResponse> CIEWebService.broadcastDeviceMessageAsync(broadcastDeviceMessage request)
        {
            return base.Channel.broadcastDeviceMessageAsync(request);
        }

        public System.Threading.Tasks.Task<broadcastDeviceMessageResponse> broadcastDeviceMessageAsync(string deviceType, string value)
        {
            var inValue = new broadcastDeviceMessage();
            inValue.deviceType = deviceType;
            inValue.value = value;
            return ((CIEWebService)(this)).broadcastDeviceMessageAsync(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        getRNFSpecialInventoryResponse CIEWebService.getRNFSpecialInventory(getRNFSpecialInventory request)
        {
            return base.Channel.getRNFSpecialInventory(request);
        }

        public rnfSpecialInventoryTO[] getRNFSpecialInventory()
        {
            var inValue = new getRNFSpecialInventory();
            var retVal = ((CIEWebService)(this)).getRNFSpecialInventory(inValue);
            return retVal.@return;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getRNFSpecialInventoryResponse> CIEWebService.getRNFSpecialInventoryAsync(getRNFSpecialInventory request)
        {
            return base.Channel.getRNFSpecialInventoryAsync(request);
        }

        public System.Threading.Tasks.Task<getRNFSpecialInventoryResponse> getRNFSpecialInventoryAsync()
        {
            var inValue = new getRNFSpecialInventory();
            return ((CIEWebService)(this)).getRNFSpecialInventoryAsync(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        getShipmentsForImportResponse CIEWebService.getShipmentsForImport(getShipmentsForImport request)
        {
            return base.Channel.getShipmentsForImport(request);
        }

        public wsImportItemTO[] getShipmentsForImport(string from, string to)
        {
            var inValue = new getShipmentsForImport();
            inValue.from = from;
            inValue.to = to;
            var retVal = ((CIEWebService)(this)).getShipmentsForImport(inValue);
            return retVal.@return;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getShipmentsForImportResponse> CIEWebService.getShipmentsForImportAsync(getShipmentsForImport request)
        {
            return base.Channel.getShipmentsForImportAsync(request);
        }

        public System.Threading.Tasks.Task<getShipmentsForImportResponse> getShipmentsForImportAsync(string from, string to)
        {
            var inValue = new getShipmentsForImport();
            inValue.from = from;
            inValue.to = to;
            return ((CIEWebService)(this)).getShipmentsForImportAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        postEODBatchFeedTicketResponse CIEWebService.postEODBatchFeedTicket(postEODBatchFeedTicket request)
        {
            return base.Channel.postEODBatchFeedTicket(request);
        }

        public void postEODBatchFeedTicket(rnfFeedTicketTO[] tickets)
        {
            var inValue = new postEODBatchFeedTicket();
            inValue.tickets = tickets;
            ((CIEWebService)(this)).postEODBatchFeedTicket(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<postEODBatchFeedTicketResponse> CIEWebService.postEODBatchFeedTicketAsync(postEODBatchFeedTicket request)
        {
            return base.Channel.postEODBatchFeedTicketAsync(request);
        }

        public System.Threading.Tasks.Task<postEODBatchFeedTicketResponse> postEODBatchFeedTicketAsync(rnfFeedTicketTO[] tickets)
        {
            var inValue = new postEODBatchFeedTicket();
            inValue.tickets = tickets;
            return ((CIEWebService)(this)).postEODBatchFeedTicketAsync(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        deleteRationResponse CIEWebService.deleteRation(deleteRation request)
        {
            return base.Channel.deleteRation(request);
        }

        public void deleteRation(rnfRationTO ration)
        {
            var inValue = new deleteRation();
            inValue.ration = ration;
            ((CIEWebService)(this)).deleteRation(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<deleteRationResponse> CIEWebService.deleteRationAsync(deleteRation request)
        {
            return base.Channel.deleteRationAsync(request);
        }

        public System.Threading.Tasks.Task<deleteRationResponse> deleteRationAsync(rnfRationTO ration)
        {
            var inValue = new deleteRation();
            inValue.ration = ration;
            return ((CIEWebService)(this)).deleteRationAsync(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        deleteShipTransactionResponse CIEWebService.deleteShipTransaction(deleteShipTransaction request)
        {
            return base.Channel.deleteShipTransaction(request);
        }

        public void deleteShipTransaction(string eventDate, string lotCode, string penCode, string groupTag, int head)
        {
            var inValue = new deleteShipTransaction();
            inValue.eventDate = eventDate;
            inValue.lotCode = lotCode;
            inValue.penCode = penCode;
            inValue.groupTag = groupTag;
            inValue.head = head;
            ((CIEWebService)(this)).deleteShipTransaction(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<deleteShipTransactionResponse> CIEWebService.deleteShipTransactionAsync(deleteShipTransaction request)
        {
            return base.Channel.deleteShipTransactionAsync(request);
        }

        public System.Threading.Tasks.Task<deleteShipTransactionResponse> deleteShipTransactionAsync(string eventDate, string lotCode, string penCode, string groupTag, int head)
        {
            var inValue = new deleteShipTransaction();
            inValue.eventDate = eventDate;
            inValue.lotCode = lotCode;
            inValue.penCode = penCode;
            inValue.groupTag = groupTag;
            inValue.head = head;
            return ((CIEWebService)(this)).deleteShipTransactionAsync(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        broadcastLungScoreResponse CIEWebService.broadcastLungScore(broadcastLungScore request)
        {
            return base.Channel.broadcastLungScore(request);
        }

        public bool broadcastLungScore(string token, int lungScore, int stethoscopeId, long soundId, string messageId)
        {
            var inValue = new broadcastLungScore();
            inValue.token = token;
            inValue.lungScore = lungScore;
            inValue.stethoscopeId = stethoscopeId;
            inValue.soundId = soundId;
            inValue.messageId = messageId;
            var retVal = ((CIEWebService)(this)).broadcastLungScore(inValue);
            return retVal.@return;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<broadcastLungScoreResponse> CIEWebService.broadcastLungScoreAsync(broadcastLungScore request)
        {
            return base.Channel.broadcastLungScoreAsync(request);
        }

        public System.Threading.Tasks.Task<broadcastLungScoreResponse> broadcastLungScoreAsync(string token, int lungScore, int stethoscopeId, long soundId, string messageId)
        {
            var inValue = new broadcastLungScore();
            inValue.token = token;
            inValue.lungScore = lungScore;
            inValue.stethoscopeId = stethoscopeId;
            inValue.soundId = soundId;
            inValue.messageId = messageId;
            return ((CIEWebService)(this)).broadcastLungScoreAsync(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        getShipmentForImportResponse CIEWebService.getShipmentForImport(getShipmentForImport request)
        {
            return base.Channel.getShipmentForImport(request);
        }

        public wsImportAnimalTO[] getShipmentForImport(long eventId)
        {
            var inValue = new getShipmentForImport();
            inValue.eventId = eventId;
            var retVal = ((CIEWebService)(this)).getShipmentForImport(inValue);
            return retVal.@return;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getShipmentForImportResponse> CIEWebService.getShipmentForImportAsync(getShipmentForImport request)
        {
            return base.Channel.getShipmentForImportAsync(request);
        }

        public System.Threading.Tasks.Task<getShipmentForImportResponse> getShipmentForImportAsync(long eventId)
        {
            var inValue = new getShipmentForImport();
            inValue.eventId = eventId;
            return ((CIEWebService)(this)).getShipmentForImportAsync(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        unpostFeedTicketResponse CIEWebService.unpostFeedTicket(unpostFeedTicket request)
        {
            return base.Channel.unpostFeedTicket(request);
        }

        public void unpostFeedTicket(rnfFeedTicketTO feedTicket)
        {
            var inValue = new unpostFeedTicket();
            inValue.feedTicket = feedTicket;
            ((CIEWebService)(this)).unpostFeedTicket(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<unpostFeedTicketResponse> CIEWebService.unpostFeedTicketAsync(unpostFeedTicket request)
        {
            return base.Channel.unpostFeedTicketAsync(request);
        }

        public System.Threading.Tasks.Task<unpostFeedTicketResponse> unpostFeedTicketAsync(rnfFeedTicketTO feedTicket)
        {
            var inValue = new unpostFeedTicket();
            inValue.feedTicket = feedTicket;
            return ((CIEWebService)(this)).unpostFeedTicketAsync(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        renameLotResponse CIEWebService.renameLot(renameLot request)
        {
            return base.Channel.renameLot(request);
        }

        public void renameLot(string currentLotCode, string newLotCode)
        {
            var inValue = new renameLot();
            inValue.currentLotCode = currentLotCode;
            inValue.newLotCode = newLotCode;
            ((CIEWebService)(this)).renameLot(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<renameLotResponse> CIEWebService.renameLotAsync(renameLot request)
        {
            return base.Channel.renameLotAsync(request);
        }

        public System.Threading.Tasks.Task<renameLotResponse> renameLotAsync(string currentLotCode, string newLotCode)
        {
            var inValue = new renameLot();
            inValue.currentLotCode = currentLotCode;
            inValue.newLotCode = newLotCode;
            return ((CIEWebService)(this)).renameLotAsync(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        saveCattleMoveResponse CIEWebService.saveCattleMove(saveCattleMove request)
        {
            return base.Channel.saveCattleMove(request);
        }

        public void saveCattleMove(string eventDate, string sourceLotCode, string sourceHomePenCode, string sourceGroupTag, string sourcePhysicalPenCode, string destLotCode, string destHomePenCode, string destGroupTag, string destPhysicalPenCode, int head, bool allHead, string memo)
        {
            var inValue = new saveCattleMove();
            inValue.eventDate = eventDate;
            inValue.sourceLotCode = sourceLotCode;
            inValue.sourceHomePenCode = sourceHomePenCode;
            inValue.sourceGroupTag = sourceGroupTag;
            inValue.sourcePhysicalPenCode = sourcePhysicalPenCode;
            inValue.destLotCode = destLotCode;
            inValue.destHomePenCode = destHomePenCode;
            inValue.destGroupTag = destGroupTag;
            inValue.destPhysicalPenCode = destPhysicalPenCode;
            inValue.head = head;
            inValue.allHead = allHead;
            inValue.memo = memo;
            ((CIEWebService)(this)).saveCattleMove(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<saveCattleMoveResponse> CIEWebService.saveCattleMoveAsync(saveCattleMove request)
        {
            return base.Channel.saveCattleMoveAsync(request);
        }

        public System.Threading.Tasks.Task<saveCattleMoveResponse> saveCattleMoveAsync(string eventDate, string sourceLotCode, string sourceHomePenCode, string sourceGroupTag, string sourcePhysicalPenCode, string destLotCode, string destHomePenCode, string destGroupTag, string destPhysicalPenCode, int head, bool allHead, string memo)
        {
            var inValue = new saveCattleMove();
            inValue.eventDate = eventDate;
            inValue.sourceLotCode = sourceLotCode;
            inValue.sourceHomePenCode = sourceHomePenCode;
            inValue.sourceGroupTag = sourceGroupTag;
            inValue.sourcePhysicalPenCode = sourcePhysicalPenCode;
            inValue.destLotCode = destLotCode;
            inValue.destHomePenCode = destHomePenCode;
            inValue.destGroupTag = destGroupTag;
            inValue.destPhysicalPenCode = destPhysicalPenCode;
            inValue.head = head;
            inValue.allHead = allHead;
            inValue.memo = memo;
            return ((CIEWebService)(this)).saveCattleMoveAsync(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        getRNFHomeInventoryResponse CIEWebService.getRNFHomeInventory(getRNFHomeInventory request)
        {
            return base.Channel.getRNFHomeInventory(request);
        }

        public rnfHomeInventoryTO[] getRNFHomeInventory()
        {
            var inValue = new getRNFHomeInventory();
            var retVal = ((CIEWebService)(this)).getRNFHomeInventory(inValue);
            return retVal.@return;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getRNFHomeInventoryResponse> CIEWebService.getRNFHomeInventoryAsync(getRNFHomeInventory request)
        {
            return base.Channel.getRNFHomeInventoryAsync(request);
        }

        public System.Threading.Tasks.Task<getRNFHomeInventoryResponse> getRNFHomeInventoryAsync()
        {
            var inValue = new getRNFHomeInventory();
            return ((CIEWebService)(this)).getRNFHomeInventoryAsync(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        pingResponse CIEWebService.ping(ping request)
        {
            return base.Channel.ping(request);
        }

        public string ping()
        {
            var inValue = new ping();
            var retVal = ((CIEWebService)(this)).ping(inValue);
            return retVal.@return;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<pingResponse> CIEWebService.pingAsync(ping request)
        {
            return base.Channel.pingAsync(request);
        }

        public System.Threading.Tasks.Task<pingResponse> pingAsync()
        {
            var inValue = new ping();
            return ((CIEWebService)(this)).pingAsync(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        getActivePensResponse CIEWebService.getActivePens(getActivePens request)
        {
            return base.Channel.getActivePens(request);
        }

        public rnfPenTO[] getActivePens()
        {
            var inValue = new getActivePens();
            var retVal = ((CIEWebService)(this)).getActivePens(inValue);
            return retVal.@return;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getActivePensResponse> CIEWebService.getActivePensAsync(getActivePens request)
        {
            return base.Channel.getActivePensAsync(request);
        }

        public System.Threading.Tasks.Task<getActivePensResponse> getActivePensAsync()
        {
            var inValue = new getActivePens();
            return ((CIEWebService)(this)).getActivePensAsync(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        saveCattleReceiveResponse CIEWebService.saveCattleReceive(saveCattleReceive request)
        {
            return base.Channel.saveCattleReceive(request);
        }

        public void saveCattleReceive(string eventDate, string destLotCode, string destHomePenCode, int head, decimal perHeadPayWeight, decimal perHeadOffTruckWeight, int daysOnFeed, decimal averageDailyGain, int loadNumber, string sexCode, string riskLevelCode, string memo)
        {
            var inValue = new saveCattleReceive();
            inValue.eventDate = eventDate;
            inValue.destLotCode = destLotCode;
            inValue.destHomePenCode = destHomePenCode;
            inValue.head = head;
            inValue.perHeadPayWeight = perHeadPayWeight;
            inValue.perHeadOffTruckWeight = perHeadOffTruckWeight;
            inValue.daysOnFeed = daysOnFeed;
            inValue.averageDailyGain = averageDailyGain;
            inValue.loadNumber = loadNumber;
            inValue.sexCode = sexCode;
            inValue.riskLevelCode = riskLevelCode;
            inValue.memo = memo;
            ((CIEWebService)(this)).saveCattleReceive(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<saveCattleReceiveResponse> CIEWebService.saveCattleReceiveAsync(saveCattleReceive request)
        {
            return base.Channel.saveCattleReceiveAsync(request);
        }

        public System.Threading.Tasks.Task<saveCattleReceiveResponse> saveCattleReceiveAsync(string eventDate, string destLotCode, string destHomePenCode, int head, decimal perHeadPayWeight, decimal perHeadOffTruckWeight, int daysOnFeed, decimal averageDailyGain, int loadNumber, string sexCode, string riskLevelCode, string memo)
        {
            var inValue = new saveCattleReceive();
            inValue.eventDate = eventDate;
            inValue.destLotCode = destLotCode;
            inValue.destHomePenCode = destHomePenCode;
            inValue.head = head;
            inValue.perHeadPayWeight = perHeadPayWeight;
            inValue.perHeadOffTruckWeight = perHeadOffTruckWeight;
            inValue.daysOnFeed = daysOnFeed;
            inValue.averageDailyGain = averageDailyGain;
            inValue.loadNumber = loadNumber;
            inValue.sexCode = sexCode;
            inValue.riskLevelCode = riskLevelCode;
            inValue.memo = memo;
            return ((CIEWebService)(this)).saveCattleReceiveAsync(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        postFeedTicketResponse CIEWebService.postFeedTicket(postFeedTicket request)
        {
            return base.Channel.postFeedTicket(request);
        }

        public void postFeedTicket(rnfFeedTicketTO feedTicket)
        {
            var inValue = new postFeedTicket();
            inValue.feedTicket = feedTicket;
            ((CIEWebService)(this)).postFeedTicket(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<postFeedTicketResponse> CIEWebService.postFeedTicketAsync(postFeedTicket request)
        {
            return base.Channel.postFeedTicketAsync(request);
        }

        public System.Threading.Tasks.Task<postFeedTicketResponse> postFeedTicketAsync(rnfFeedTicketTO feedTicket)
        {
            var inValue = new postFeedTicket();
            inValue.feedTicket = feedTicket;
            return ((CIEWebService)(this)).postFeedTicketAsync(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        sendDeviceMessageResponse CIEWebService.sendDeviceMessage(sendDeviceMessage request)
        {
            return base.Channel.sendDeviceMessage(request);
        }

        public bool sendDeviceMessage(string token, string device, string message)
        {
            var inValue = new sendDeviceMessage();
            inValue.token = token;
            inValue.device = device;
            inValue.message = message;
            var retVal = ((CIEWebService)(this)).sendDeviceMessage(inValue);
            return retVal.@return;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<sendDeviceMessageResponse> CIEWebService.sendDeviceMessageAsync(sendDeviceMessage request)
        {
            return base.Channel.sendDeviceMessageAsync(request);
        }

        public System.Threading.Tasks.Task<sendDeviceMessageResponse> sendDeviceMessageAsync(string token, string device, string message)
        {
            var inValue = new sendDeviceMessage();
            inValue.token = token;
            inValue.device = device;
            inValue.message = message;
            return ((CIEWebService)(this)).sendDeviceMessageAsync(inValue);
        }
    }
}
