// Stand-in for the application server: the types of this namespace that src/ uses, with only the members its calls need.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Enums;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using Kingdee.K3.Core.BD;
using Kingdee.K3.Core.MFG.ENG.ParamOption;
using Kingdee.K3.Core.MFG.EnumConst;
using Kingdee.K3.Core.MFG.PRD.BackFlush;
using Kingdee.K3.Core.MFG.PRD.MoDirectSending;
using Kingdee.K3.Core.MFG.PRD.MoSchedulDetail;
using Kingdee.K3.Core.MFG.PRD.ParamOption;
using Kingdee.K3.Core.MFG.PRD.PickedMtrl;
using Kingdee.K3.Core.MFG.PRD.SrcOrderSchedule;
using Kingdee.K3.Core.MFG.SFC.SFCStruct;

namespace Kingdee.K3.MFG.Contracts.PRD
{
    public interface IBFReturnMtrlService
    {
        IOperationResult BackFlushMtrl(Context ctx, BackFlushParam param, string computeId);
        List<DynamicObject> GetBackFlushData(Context ctx, BackFlushParam param, string computeId);
        List<DynamicObject> GetDynamicObjectItems(Context ctx, SearchParam filterParam);
    }

    public interface IBackFlushService
    {
        IOperationResult BackFlushMtrl(Context ctx, BackFlushParam param, string computeId);
        bool ClearConflict(Context ctx);
        List<DynamicObject> GetBackFlushData(Context ctx, BackFlushParam param, string computeId);
        List<DynamicObject> GetDynamicObjectItems(Context ctx, SearchParam filterParam);
        IOperationResult GetProgressRate(Context ctx, string computeId);
    }

    public interface ICVAService
    {
        IOperationResult BuildFeedMtrlBill(Context ctx, CVAConvertOption convertOption);
        IOperationResult BuildReturnMtrlBill(Context ctx, CVAConvertOption convertOption);
        IOperationResult CountAmortization(Context ctx, CVAOption option);
        Dictionary<long, long> GetDesOrgMaterialIds(Context ctx, List<long> matIds, long SourOrgId, long DesOrgId);
        DynamicObjectCollection GetInveryStockDatas(Context ctx, CVAFilterOption filterOption);
        IOperationResult GetMOEntityData(Context ctx, CVAFilterOption filterOption);
        IOperationResult GetProMaterialIds(Context ctx, List<string> moId);
        IOperationResult GetStockEntityData(Context ctx, CVAFilterOption filterOption);
        DynamicObjectCollection GetTargetBills(Context ctx, List<long> entryIds);
    }

    public interface IFeedMtrlService
    {
        DynamicObjectCollection GetFeedEntryIdsByMoEntryIds(Context ctx, List<long> moEntryList);
        DynamicObjectCollection GetFeedEntryIdsByPrdEntryIdsForTransfer(Context ctx, List<long> prdEntryIds);
        List<DynamicObject> GetPPBOMDatasByFeedData(Context ctx, List<DynamicObject> feedEntryDatas, DynamicObject feedData);
    }

    public interface IInStockService
    {
        List<string> GetCanScanSerials(Context ctx, DynamicObject parData, DynamicObject moBillTypePara);
        DynamicObjectCollection GetDatasByMOSendRowIds(Context ctx, List<string> rowIds);
        DynamicObjectCollection GetInstockEntryIdsByMoEntryIds(Context ctx, List<long> moEntryList);
        DynamicObjectCollection GetMoRptToInStkSNInfo(Context ctx, List<long> entryIds, List<string> instockType);
        bool IsAduitInstock(Context ctx, List<long> inStockIds);
        bool IsExistUnAduitInstock(Context ctx, List<long> moEntryIds);
    }

    public interface IIssueMtrlQueryService
    {
        void GeneratePickAndFeedMtrl(Context ctx, IssueMtrlOption queryOption, IOperationResult result);
        IOperationResult GetInveryData(Context ctx, IssueMtrlOption queryOption);
        DynamicObjectCollection GetIssueNoticeDatasByEntryId(Context ctx, List<long> detailEntryIds);
        DynamicObjectCollection GetPPBOMTabByPPBOMEntryIds(Context ctx, List<long> tabIds, string entryKey);
        DynamicObjectCollection GetPickDataByNoticeEntryIds(Context ctx, List<long> ppBomEntryIds);
        DynamicObjectCollection GetPickEntryIdsByPrdEntryIds(Context ctx, List<long> prdEntryIds);
        List<DynamicObject> GetPickMtrlDatasByIssueEntryId(Context ctx, List<long> issueEntryIds);
        DynamicObjectCollection GetPpBomEntryData(Context ctx, List<long> ppBomEntryIds);
        DynamicObjectCollection GetReserveLinkDatas(Context ctx, List<string> invIds);
        DynamicObjectCollection GetSourceAndTargetIdsByPickEntryIds(Context ctx, List<long> pickEntryIds);
        DynamicObjectCollection GetStockDatas(Context ctx, List<long> stockIds);
        void RecomputeIssueActPickedQty(Context ctx, List<long> issueIds, List<long> issueEntryIds);
        void UpdateIssueMtrlPickStaus(Context ctx, List<long> issueMtrlIds);
        void WriteBackPPBOMInfo(Context ctx, List<long> srcEntryIds);
        void WriteBackWhenDeleteEntry(Context ctx, List<DynamicObject> delCollection);
        void Writeback2MaOnDeleteEntry(Context ctx, DynamicObject moEntry);
    }

    public interface IMOService
    {
        void ClearForceCloseReason(Context ctx, List<long> moEntryid);
        IOperationResult DeleteLCProdcut(Context ctx, List<long> moIds, List<long> moEntryIds);
        DynamicObjectCollection GetBillTypeUnAudit(Context ctx, string formId);
        DynamicObjectCollection GetCobyEntityBySelectEntryIds(Context ctx, List<long> lstMoEntryIds);
        DynamicObjectCollection GetConveryDateByMoEntryIds(Context ctx, List<long> moEntryIds);
        DynamicObjectCollection GetDetailMoInfoByMoEntryId(Context ctx, List<long> moEntryIds);
        List<DynamicObject> GetFlexProductLines(Context ctx, long prdOrgId);
        List<DynamicObject> GetLatestSelLines(Context ctx, long prdOrgId);
        DynamicObjectCollection GetMOAnalysisData(Context ctx, string userName, DateTime dtNow);
        DynamicObjectCollection GetMOQtyOfThisWeek(Context ctx, string userName, DateTime dtNow);
        DynamicObjectCollection GetMORowDataObject(Context ctx, FormMetadata moMeta, int count);
        DynamicObjectCollection GetMaterialInfo(Context ctx, List<long> moEntryId);
        List<string> GetMoBillNOByMoId(Context ctx, List<long> moIds);
        Dictionary<long, IGrouping<long, DynamicObject>> GetMoChNotAuditDatas(Context ctx, List<long> moEntryIds);
        DynamicObjectCollection GetMoEntityIdsByPPBomEntityId(Context ctx, List<long> lstPPBomEntityId);
        List<long> GetMoEntryIdsByMoIds(Context ctx, List<long> lMoIds);
        DynamicObjectCollection GetMoEntryRelatedBillNo(Context ctx, List<long> lMoEntryId);
        DynamicObjectCollection GetMoEntrySelQty(Context ctx, long moEntryId);
        DynamicObjectCollection GetMoEntryStatus(Context ctx, List<long> lMoEntryId);
        DynamicObjectCollection GetMoEntryStatus(Context ctx, bool isEntryId, List<long> lsKeyId, List<Enums.Enu_MOREQ_Status> allowStatus);
        DynamicObject GetMoEntryStatus(Context ctx, long lMoEntryId);
        DynamicObjectCollection GetMoEntryStockLimit(Context ctx, List<long> lMoEntryId);
        DynamicObjectCollection GetMoEntryStockLimitById(Context ctx, List<long> lMoId);
        DynamicObjectCollection GetMoEntryStockandRPTSelectBill(Context ctx, List<long> MoEntryIdList, List<long> PRDReprotBill);
        DynamicObjectCollection GetMoEntrySuspend(Context ctx, bool isEntryId, List<long> lsKeyId, int isSuspend);
        DynamicObjectCollection GetMoInfoByMoEntryId(Context ctx, List<long> moEntryIds);
        DynamicObjectCollection GetMoInfoByPPBomId(Context ctx, List<long> lstPPBomId);
        DynamicObjectCollection GetMoPlanEntity(Context ctx, List<long> lstMoKey);
        DynamicObjectCollection GetMoRptInfoByEntryId(Context ctx, List<long> moEntryid);
        DynamicObjectCollection GetMoStatus(Context ctx, List<long> lMoId);
        DynamicObject GetMoStatus(Context ctx, long lMoId);
        Dictionary<long, string> GetMoTypeByMoId(Context ctx, List<long> moIds);
        Dictionary<long, IGrouping<long, DynamicObject>> GetOperationPlanningByMoEntryId(Context ctx, List<long> moEntryIdLst);
        DynamicObject GetSampleMoe(Context ctx, long lMoId, long lMoEntryId);
        IOperationResult GetSimulatedPPBOM(Context ctx, List<DynamicObject> moEntryData, Dictionary<string, List<long>> dicMoentryId, OperateOption option);
        List<long> IsFitBackFlush(Context ctx, List<long> MoEntryIds, string backFlushType);
        bool IsSamePrdOrg(Context ctx, List<long> Ids);
        DynamicObjectCollection MOBillEntryStateByMOId(Context ctx, List<long> lMoId);
        IOperationResult MOStateTransfer(Context ctx, IEnumerable<long> moEntryIds, string operation, OperateOption option);
        string MoInit(Context ctx);
        void ModifyMoConveyDate(Context ctx, UpdateMoConveyDateOption option, IOperationResult result);
        void SplitMoBill(Context ctx, long moBillId, long rowId, DynamicObject moBillSplitRow);
        bool SuspendMoEntryByEntryId(Context ctx, List<long> entryIdList, int isSuspend);
        IOperationResult SyncBomToSimulatedPPBOM(Context ctx, List<DynamicObject> moEntryData, Dictionary<string, List<long>> dicMoentryId);
        IOperationResult SyncBomToSimulatedPPBOM(Context ctx, List<DynamicObject> moEntryData, Dictionary<string, List<long>> dicMoentryId, bool isSkip);
        IOperationResult SyncBomToSimulatedPPBOM(Context ctx, List<DynamicObject> moEntryData, Dictionary<string, List<long>> dicMoentryId, bool isSkip, bool deleteSkipRow);
        void UpdateMoPickQty(Context ctx, List<long> moEntryId, bool isCount);
        void UpdateNoStockInQty(Context ctx, List<DynamicObject> moEntryDatas);
        void UpdateNoStockInQtyInDB(Context ctx, List<long> moEntryIds);
        IOperationResult UpdatePPBOMNeedDateFromMO(Context ctx, IEnumerable<DynamicObject> roeData, bool cantainChanged);
    }

    public interface IMoBatchEditService
    {
        Dictionary<long, DynamicObject> GetMoHeadInfo(Context ctx, List<long> moEntryIds);
        List<DynamicObject> GetMoOrderInfo(Context ctx, List<long> moEntryIds);
        IOperationResult UpdateMoInfo(Context ctx, List<DynamicObject> moInfos);
    }

    public interface IMoBillListQueryService
    {
        IOperationResult GetMoBillListData(Context ctx, List<long> bomIds, List<long> userOrgIds);
        void SynsUpDatePPBom(Context ctx, string operation, SynsUpdatePPBomOption updatePPBomOption, IOperationResult result);
    }

    public interface IMoBillSplitService
    {
        void CreateBillMoAndSubOrder(Context ctx, MoSplitOption queryOption, IOperationResult result);
        DynamicObjectCollection GetMoConveyDateByEntryId(Context ctx, List<long> moEntryId);
        List<string> GetMoNetworkCtrl(Context ctx, string netCtrlId);
        List<DynamicObject> GetMoOrderInfo(Context ctx, List<string> moEntryIds, string fieldKey);
    }

    public interface IMoChangeService
    {
        IOperationResult BuildReturnMtrlByParams(Context ctx, List<DynamicObject> mochQHDatas);
        IOperationResult UpdateMoDataFromMOCH(Context ctx, IEnumerable<DynamicObject> mocheData);
        IOperationResult UpdatePPBOMDateFromMO(Context ctx, IEnumerable<DynamicObject> moeData);
    }

    public interface IMoDirectSendingService
    {
        IOperationResult BuildInStockAction(Context ctx, BuildBillParam buildBillParam);
        IOperationResult BuildPickMtrlAction(Context ctx, BuildBillParam buildBillParam);
        void BuildTargetBills(Context ctx, DynamicObject directSendData, string taskId);
        IOperationResult GetDynamicObjectItems(Context ctx, MoSearchParam moSearchParam);
        List<DynamicObject> GetPickMtrlEntryItems(Context ctx, QueryPickParam queryPickParam);
        List<DynamicObject> GetTargetDataByBillConvertOnInStock(Context ctx, BuildBillParam buildBillParam);
        List<DynamicObject> GetTargetDataByBillConvertOnPickMtrl(Context ctx, BuildBillParam buildBillParam);
        void UpdatePickMtrlSelQty(Context ctx, List<long> moRptEntryIds);
        void UpdatePickMtrlSelQty2Mo(Context ctx, List<long> moEntryIds);
        void UpdateStockInSelQty(Context ctx, List<long> moRptEntryIds);
    }

    public interface IMoExecuteRobotService
    {
        List<DynamicObject> GetInstockDatas(Context ctx, MoExecuteRobotOption option);
        List<DynamicObject> GetMoCloseDatas(Context ctx, MoExecuteRobotOption option);
        List<DynamicObject> GetMoDatas(Context ctx, MoExecuteRobotOption option);
    }

    public interface IMoPriorityCalcService
    {
        IOperationResult CalcMo(Context ctx, List<long> moIds, out List<string> materialNumbers);
    }

    public interface IMoReserveService
    {
        decimal CalMustQty(Context ctx, DynamicObject ppbomData, decimal reqQty);
        decimal CalNeedQty(Context ctx, DynamicObject ppbomData, decimal reqQty);
        decimal CalStdQty(Context ctx, DynamicObject ppbomData, decimal reqQty);
        IOperationResult GetMoDatas(Context ctx, PrdReserveOption queryOption);
        List<DynamicObject> GetMrpPPBomDatas(Context ctx, List<DynamicObject> ppbomDatas);
        List<DynamicObject> GetNeedDatasBySupplyData(Context ctx, List<DynamicObject> supplyDatas);
        IOperationResult GetPPBomDatas(Context ctx, PrdReserveOption queryOption);
        List<DynamicObject> GetPPBomEntryDatas(Context ctx, List<long> ppbomEntryIds);
        Dictionary<long, UnitConvert> GetPPUnitConvertRateList(Context ctx, List<DynamicObject> ppbomDatas, bool isForward);
        DynamicObjectCollection GetReserveLinkDatas(Context ctx, List<string> ppbomEntryIds);
        List<DynamicObject> GetReserveLinkDatasBySupplyData(Context ctx, List<DynamicObject> supplyDatas);
        List<DynamicObject> GetReserveLinkDatasBySupplyData(Context ctx, List<DynamicObject> supplyDatas, List<DynamicObject> ppbomDatas);
        void UpdatePPBomReserveType(Context ctx, List<long> ppbomEntryIds);
    }

    public interface IMoRptService
    {
        DynamicObjectCollection GetMoRptDocStatus(Context ctx, List<long> lsKeyId, List<BOSEnums.Enu_BillStatus> allowDocStatus);
        DynamicObjectCollection GetMoRptEntryData(Context ctx, List<long> lstFid);
        List<long> GetMoRptEntryIdsByMoEntryId(Context ctx, List<long> lstMoEntryId, bool isMoeId);
        DynamicObjectCollection GetMoRptSerialNos(Context ctx, List<long> materialIds, List<string> serialNos);
        Dictionary<long, DateTime> GetRelateInspectEndDateInfo(Context ctx, List<long> moRptEntryIds);
        DynamicObjectCollection GetSerialInfoForPrdTrace(Context ctx, List<long> orgId, List<string> serialNos, List<long> materialIds);
        DynamicObjectCollection GetSerialInfoFromPrdSerialMaster(Context ctx, List<long> orgId, List<long> materialIds);
        DynamicObjectCollection GetSerialStatus(Context ctx, List<long> orgId, List<string> serialNos, List<long> materialIds);
        DynamicObjectCollection GetSerialStatusByMaAndOrg(Context ctx, List<long> orgId, List<long> materialIds);
        DynamicObjectCollection GetSerialStatusFromArchivedSerial(Context ctx, List<long> orgId, List<string> serialNos, List<long> materialIds);
        DynamicObjectCollection GetSerialStatusFromArchivedSerialByMaOrg(Context ctx, List<long> orgId, List<long> materialIds);
    }

    public interface IMoSNService
    {
        void DeleteSerialIdForCloseNoSave(Context ctx, Dictionary<long, List<string>> delSnInfo, long orgId);
        void DeleteSerialIdForPrdCloseNoSave(Context ctx, Dictionary<long, List<string>> delSnInfo, long orgId);
        DynamicObjectCollection GetMoSNInfo(Context ctx, List<long> entryIds);
        DynamicObjectCollection GetMoSerialNos(Context ctx, List<long> materialIds, List<string> serialNos);
        DynamicObjectCollection GetSnManageInfo(Context ctx, List<long> masterIds, List<long> prdOrgIds);
    }

    public interface IMoSchedulDetailService
    {
        List<DynamicObject> GetCanNotCanceleRowId(List<string> scheduleRowId, long prdOrgid, Context ctx);
        IOperationResult GetMoScheduleDetailData(Context ctx, MoSchedulDetailOption queryOption);
    }

    public interface IMoScheduleService
    {
        IOperationResult GetProgressRate(Context ctx, string computeId);
        DynamicObject GetRunExceptionObject(Context ctx, string computerId);
        IOperationResult RunSchedule(Context ctx, DynamicObject conditionObject, OperateOption option);
    }

    public interface IMoSchedulingService
    {
        IOperationResult DeleteReScheduledData(Context ctx, Dictionary<long, IGrouping<long, DynamicObject>> detailEntrySelect);
        IOperationResult DoMoScheduling(MoSchedulingOption schedulingOption, Context ctx);
        void EntryMappingFun(Context ctx, DynamicObject scheduleObj, DynamicObject moObj, DynamicObject moEntryObj, string entityKey);
        DynamicObjectCollection GetDailyLoad(Context ctx, DateTime dateTime, long productLine);
        IOperationResult GetMoEInfo4ScheduledTab(long ProductionLineId, Context ctx);
        IOperationResult GetMoEInfo4SchedulingTab(List<string> moEntryIds, long ProductionLineId, Context ctx);
        Dictionary<long, UnitConvert> GetUnitConvertRate(List<Tuple<long, long, long, long>> lstIds, Context ctx);
        void UpdateLockFieldInDB(Context ctx, List<string> scheduledRowId, int IsLock);
    }

    public interface IMoveMtrlService
    {
        void DoMoveMtrl(Context ctx, DynamicObject moveMtrlData, BulkMoveMtrlParam bulkMoveMtrlParam);
        void DoMoveMtrl(Context ctx, DynamicObject moveMtrlData, List<KeyValuePair<object, object>> pkEntryIdValues, int rowIndex);
        IOperationResult DoMoveMtrlWithReturn(Context ctx, DynamicObject moveMtrlData, BulkMoveMtrlParam bulkMoveMtrlParam);
        void DrawPPBOM(Context ctx, DynamicObject moveMtrlData, List<KeyValuePair<object, object>> pkEntryIdValues, int rowIndex);
        DynamicObjectCollection GetMaterialAndBomIdByMoEntryIds(Context ctx, List<long> moEntryIds);
        List<long> GetMoveMtrlEntryIdsByPPBomEntryId(Context ctx, List<long> lstPPBomEntryId);
        List<long> GetPPBOMEntryIdsByMoveMtrlEntryID(Context ctx, List<long> lstMoveEntryId, bool isMoeId);
        DynamicObjectCollection GetSourceAndTargetIdsByPickEntryIds(Context ctx, List<long> pickEntryIds);
        DynamicObjectCollection GetSourceAndTargetIdsByPickMtrl(Context ctx, List<long> Ids, bool isEntryId);
        DynamicObjectCollection GetSourceAndTargetIdsByReturnEntryIds(Context ctx, List<long> returnEntryIds);
        void MoAutoMoveMtrl(Context ctx, MonBatchMoveMtrlOption monBatchMoveMtrlOption, string taskId);
        void RefreshCanMoveQtyAndMoveQty(Context ctx, DynamicObject moveMtrlData);
    }

    public interface IMulScheduleIssueService
    {
        void GenerateIssueNotice(Context ctx, MulScheduleIssueOption issueOption, IOperationResult result);
        DynamicObjectCollection GetMoDatas(Context ctx, List<long> moEntryIds);
        DynamicObjectCollection GetMoDatasByFilter(Context ctx, MulScheduleIssueOption issueOption);
        IOperationResult GetMoScheduleDatas(Context ctx, MulScheduleIssueOption queryOption);
    }

    public interface IMultiLineMoScheduleService
    {
        IOperationResult DeleteReScheduledData(Context ctx, Dictionary<long, IGrouping<long, DynamicObject>> detailEntrySelect, bool IsAdjust);
        IOperationResult DoMoScheduling(MoSchedulingOption schedulingOption, Context ctx);
        DynamicObjectCollection GetDailyLoad(Context ctx, DateTime dateTime, List<long> lineIds);
        List<long> GetLinesByMainMtrlId(List<long> mainMtrlIds, List<long> workIds, Context ctx);
        List<DynamicObject> GetLinesByQueryOption(MoSchedulDetailOption option, Context ctx);
        DynamicObjectCollection GetMoEInfo4LineTab(List<long> lineIds, Context ctx);
        DynamicObjectCollection GetMoEInfo4Query(List<long> lineIds, Context ctx, DateTime starDate, DateTime endDate);
        IOperationResult GetMoEInfo4ScheduledTab(List<long> mainMtrlIds, Context ctx);
        IOperationResult GetMoEInfo4SchedulingTab(List<string> moEntryIds, Context ctx);
        DynamicObjectCollection GetMoScheduleAdjustData(MoLineScheduleAdjustOption moLineScheduleAdjustOption, Context ctx);
        IOperationResult GetMoScheduleDatasForOnline(Context ctx, MulScheduleIssueOption queryOption);
        List<DynamicObject> GetMoScheduleDetailExecutedData(Context ctx, List<string> scheduleDetailRowIdStr);
        DynamicObjectCollection MoDailyScheduleDetail(DailyScheduleDetailOption dailyScheDetailOpt, Context ctx);
        IOperationResult MoScheduledDelete(List<DynamicObject> selectRows, DateTime reScheduleDate, Context ctx);
        IOperationResult SaveLineChangeEntity(LineChangeOption lineChangeOpt, Context ctx);
        void UpdateLockFieldInDB(Context ctx, List<string> scheduledRowId, int IsLock);
    }

    public interface IPPBOMCalQtyService
    {
        decimal CalConsumeQty(Context ctx, DynamicObject ppbomData, int row);
        decimal CalMustQty(Context ctx, DynamicObject ppbomData, int row);
        decimal CalNeedQty(Context ctx, DynamicObject ppbomData, int row);
        decimal CalNoPickedQty(Context ctx, DynamicObject ppbomData, int row);
        decimal CalPickedQty(Context ctx, DynamicObject ppbomData, int row);
        decimal CalStdQty(Context ctx, DynamicObject ppbomData, int row);
        decimal CalWipQty(Context ctx, DynamicObject ppbomData, int row);
        DynamicObject LoadMoData(Context ctx, long moEntryId);
    }

    public interface IPPBOMChangeService
    {
        IOperationResult UpdatePPBOMDataFromChange(Context ctx, List<DynamicObject> listPPBOMCHData);
        void UpdatePPBomByPPMDetail(Context ctx, Enums.Enu_SysParaLossFormula sysParaLossFormula, IEnumerable<DynamicObject> ppmDatas);
    }

    public interface IPPBOMService
    {
        DynamicObject AddExpandRToPPBOMEntrys(Context ctx, List<DynamicObject> lstMoDatas, DynamicObject ppbomEntry, bool isRet);
        int DeletePPBOMByMOEntryId(Context ctx, List<long> lMoEntryId);
        IOperationResult DeleteWBPPBOMEntryData(Context ctx, List<long> ppbomEntryIds, string ppbomEntryType);
        List<PickedMtrlParam> GetBasePickedPcs(Context ctx, List<long> lstMoEntryId, Enums.Enu_MOPMCtrlItem CtrlItem);
        List<PickedMtrlParam> GetBasePickedPcs(Context ctx, List<long> lstMoEntryId, bool isMoPickQty, Enums.Enu_MOPMCtrlItem CtrlItem);
        Dictionary<long, Dictionary<long, decimal>> GetBasePickedQty(Context ctx, Dictionary<long, Dictionary<long, ScrapQtyVO>> lstMoEntryId, List<long> excludeOptRptIds, Enums.Enu_MOPMCtrlItem ctrlItem);
        Dictionary<long, decimal> GetBasePickedQty(Context ctx, List<long> entryIds, DateTime beginDate, DateTime endDate, string ctrlItem);
        Dictionary<long, decimal> GetBasePickedQty(Context ctx, List<long> lstMoEntryId, Enums.Enu_MOPMCtrlItem CtrlItem);
        Dictionary<long, decimal> GetBasePickedQty(Context ctx, List<long> lstMoEntryId, bool isMoPickQty, Enums.Enu_MOPMCtrlItem CtrlItem);
        Dictionary<long, Dictionary<long, decimal>> GetBasePickedQty(Context ctx, List<long> lstMoEntryId, bool isMoPickQty, bool isGroupByProcess, Enums.Enu_MOPMCtrlItem ctrlItem);
        Dictionary<long, Dictionary<long, decimal>> GetBasePickedQtyGetlstPmp(Context ctx, Dictionary<long, Dictionary<long, ScrapQtyVO>> lstMoEntryId, List<long> excludeOptRptIds, ref List<PickedMtrlParam> lstPmp, Enums.Enu_MOPMCtrlItem ctrlItem, bool isValidatOpt);
        DynamicObjectCollection GetBaseWipInfo(Context ctx, List<long> lstPpbomEntryId);
        List<DynamicObject> GetBomDatas(Context ctx, List<long> bomEntryIds);
        Enums.Enu_BOMChildType GetMaterialType(Context ctx, long ppBomEntryId);
        Dictionary<long, decimal> GetMaxBasePickedQty(Context ctx, List<long> entryIds, DateTime beginDate, DateTime endDate, string ctrlItem);
        DynamicObjectCollection GetMoInfoByPPBOMId(Context ctx, List<long> lstPPBOMId);
        DynamicObject GetMoInfoByPPBOMId(Context ctx, long lPPBOMId);
        DynamicObjectCollection GetMtrlNotOverPick(Context ctx, List<long> lstMoEntryId);
        DynamicObjectCollection GetPPBOMCHEntryDatas(Context ctx, List<long> ppbomCHEntryIds);
        DynamicObjectCollection GetPPBOMEntryDatas(Context ctx, Dictionary<long, List<long>> dicPPBOMIds, List<long> ppbomIds, List<long> ppbomEntryIds);
        List<long> GetPPBOMEntryIdesByMOEntryID(Context ctx, List<long> lstMoEntryId, bool isMoeId);
        List<long> GetPPBOMEntryIdesByPMFID(Context ctx, List<long> lstPMFID);
        DynamicObjectCollection GetPPBOMEntryQty(Context ctx, List<long> lPPBomEntryId);
        List<long> GetPPBOMKeysByMO(Context ctx, List<long> lstMoEntryIds, bool isMoEntryId);
        long GetPPBOMPKeyByMOEntryID(Context ctx, long lMoEntryId);
        DynamicObjectCollection GetPPBomDataByMoEntryId(Context ctx, List<DynamicObject> moDataes);
        DynamicObjectCollection GetPPBomDocStatus(Context ctx, bool IsMoEntityId, List<long> lsKeyId, List<BOSEnums.Enu_BillStatus> allowDocStatus);
        DynamicObjectCollection GetPPBomEntity(Context ctx, List<long> lstPPBomEntryId);
        DynamicObjectCollection GetPPBomEntityForSort(Context ctx, List<long> lstPPBomEntryId);
        DynamicObjectCollection GetPPBomKeyNumber(Context ctx, List<long> lstMoKey, bool isMoEntityKey);
        DynamicObjectCollection GetPPBomStatus(Context ctx, List<long> lMoEntryId);
        DynamicObjectCollection GetPPBomStatusByPPBomEntryId(Context ctx, List<long> lPPBomEntryId);
        Dictionary<long, long> GetPpBomInfo(Context ctx, List<long> moEntryIds);
        List<long> GetStatusId(Context ctx, List<string> type);
        IEnumerable LoadPPBomData(Context ctx, DynamicObjectType dt, long moBillEntryId);
        List<DynamicObject> LoadPPBomData(Context ctx, List<long> moBillEntryIds);
        DynamicObjectCollection PPBOMIsInputBom(Context ctx, List<long> lstMoEntryId, bool isRam);
        IOperationResult PushBill(Context ctx, string targetBillId, List<Tuple<string, int>> selectedBillNos, OperateOption option);
        void RecomputePPBOMQty(Context ctx, RecomputeQtyOption option, IOperationResult result);
        void RefreshInvetoryDatas(Context ctx, List<DynamicObject> ppBOMDatas);
        List<DynamicObject> RefreshInvetoryDatasForBackFlush(Context ctx, List<long> ppbomEntryIds);
        void SetReplaceGroupValue(Context ctx, List<DynamicObject> ppbomEntries);
        void UpdateActualPickedQty(Context ctx, List<DynamicObject> ppbomEntryDatas);
        void UpdateActualPickedQtyInDB(Context ctx, List<long> ppbomEntryIds);
        void UpdateNeedDate(Context ctx, List<DynamicObject> ppbomEntryDatas);
        void UpdateNoPickedQty(Context ctx, List<DynamicObject> ppbomEntryDatas);
        void UpdateNoPickedQtyInDB(Context ctx, List<long> ppbomEntryIds);
        List<long> ValidatePpBomIsPush(Context ctx, FormMetadata metaData, string entryKey, List<long> entryIds);
    }

    public interface IPRDInStkPickMtlService
    {
        IOperationResult GetInstkPickMtlData(Context ctx, InStkPickMtlOption queryOption);
        IOperationResult GetInstkPickMtlPPBomData(Context ctx, InStkPickMtlOption queryOption);
    }

    public interface IPRDMonEndTransferService
    {
        List<PRDMoMonTransferOption> DoPRDTransferIn(Context ctx, PRDMonEndConvertOption prdMonEndConvertOption);
        List<PRDMoMonTransferOption> DoPRDTransferout(Context ctx, PRDMonEndConvertOption prdMonEndConvertOption);
        DynamicObjectCollection GetEntryIsForTansfer(Context ctx, List<long> entryIds);
        Dictionary<long, decimal> GetRealQty(Context ctx, List<long> moEntryIds, List<long> ppbomEntryIds, DateTime transOutDate);
        DynamicObjectCollection GetSourceAndTargetIdsByPickEntryIds(Context ctx, List<long> pickEntryIds);
        void PrdTransInBills(Context ctx, BuildPrdMonEndOption buildPrdMonEndOption, string taskId);
        void PrdTransOutBills(Context ctx, BuildPrdMonEndOption buildPrdMonEndOption, string taskId);
    }

    public interface IPRDSystemParaService
    {
        DynamicObjectCollection GetBillTypeUserParam(Context ctx, string formId);
        List<EnumItem> GetFReceiveTypeItems(Context ctx, string formId, string fieldName, string fieldvalue, string paraFormID);
    }

    public interface IPickMtrlService
    {
        DynamicObjectCollection GetDatasByMOSendRowIds(Context ctx, List<string> rowIds);
        DynamicObjectCollection GetInvDatas(Context ctx, PickMtrlInventoryRefreashOption queryOption);
        DynamicObjectCollection GetPickDocStatus(Context ctx, List<long> lsKeyId, List<BOSEnums.Enu_BillStatus> allowDocStatus);
        DynamicObjectCollection GetPickEntryIdsByPMFID(Context ctx, List<string> prepareMtrlFIDLst);
        DynamicObjectCollection GetPickEntryIdsByPrdEntryIdsForTransfer(Context ctx, List<long> prdEntryIds);
        List<long> GetPickEntryIdsBySrcBizEntryID(Context ctx, List<long> srcBizEntryIds);
        DynamicObjectCollection GetPickMtrlEntryData(Context ctx, long pmId);
        void RefreshInvetoryDatas(Context ctx, List<DynamicObject> pickMtrlDatas);
        DynamicObject RefreshInvetoryDatasForUnSave(Context ctx, DynamicObject pickMtrlData);
    }

    public interface IPrepareMtrlService
    {
        void AsyncMatchAnalyse(Context ctx, DynamicObject matchBillData, IOperationResult result, OperateOption extendOption);
        List<long> CleanMatchQtyForCurrentDate(Context ctx, MatchAnalyseResource resource);
        void CleanPRDMatchLog(Context ctx, List<long> moEntryIds);
        void CleanSUBMatchLog(Context ctx, List<long> reqEntryIds);
        List<string> GetBillNoList(Context ctx, List<long> lstPMFIds);
        List<long> GetPPBOMEntryIdesByPMFID(Context ctx, List<long> lstPMFIds);
        IOperationResult InitSchedulingMatchResource(Context ctx, MatchAnalyseResource resource);
        IOperationResult LoadScheduleMatchSupplyDatas(Context ctx, MatchAnalyseResource resource);
        void MatchAnalyseForBoard(Context ctx, DynamicObject matchBillData, IOperationResult result, OperateOption extendOption);
        void MatchAnaylseForPRDManage(Context ctx, DynamicObject matchScheme, IOperationResult result, OperateOption extendOption);
        void MatchAnaylseForSchedule(Context ctx, DynamicObject matchBillData, IOperationResult result, OperateOption extendOption);
        IOperationResult RunPMAnalysis(Context ctx, DynamicObject prepareMtrlData, PrepareMtrlOption pmOption);
        IOperationResult SubmitBackAppTask(Context ctx, string taskId, long matchBillId);
    }

    public interface IProScheduleTrackService
    {
        List<DynamicObject> GetMatchDatasByEntryIds(Context ctx, ProScheduleTrackOption option);
        List<DynamicObject> GetOrderDatas(Context ctx, ProScheduleTrackOption option);
    }

    public interface IReportTypeService
    {
        Dictionary<long, long> GetDefRptType(Context ctx, List<long> lstUserOrgIds);
    }

    public interface IReturnMtrService
    {
        List<DynamicObject> GetPPBOMDatasByReturnData(Context ctx, List<DynamicObject> returnEntryDatas, DynamicObject returnData);
        DynamicObjectCollection GetRetEntryIdsByMoEntryIds(Context ctx, List<long> moEntryList);
        DynamicObjectCollection GetRetEntryIdsByPrdEntryIdsForTransfer(Context ctx, List<long> prdEntryIds);
        DynamicObjectCollection GetReturnDocStatus(Context ctx, List<long> lsKeyId, List<BOSEnums.Enu_BillStatus> allowDocStatus);
        List<long> GetReturnEntryIdsBySrcBizEntryID(Context ctx, List<long> srcBizEntryIds);
        DynamicObjectCollection GetReturnMtrlEntryData(Context ctx, List<long> lstFid);
        IEnumerable<DynamicObject> GetReturnMtrlStkAppSNInfo(Context ctx, List<long> returnMtrlEntryIds);
        DynamicObjectCollection GetReturnMtrlStkAppValidateSnInfo(Context ctx, List<long> returnMtrlEntryIds);
    }

    public interface IScheduleReserveService
    {
        IOperationResult GetMoScheduleDatas(Context ctx, MulScheduleIssueOption queryOption);
    }

    public interface ISetOfFeedMtrService
    {
        List<string> GetMoNetworkCtrl(Context ctx, string netCtrlId);
        IOperationResult GetMoOrderInfo(Context ctx, List<long> moEntryIds);
        DynamicObjectCollection GetPpBomInfo(Context ctx, List<long> moEntryIds, bool SopportBackFlush);
    }

    public interface ISetOfPickMtrService
    {
        Dictionary<long, decimal> GetDefaultReinforceQty(Context ctx, List<long> moEntryIds);
        IOperationResult GetMoOrderInfo(Context ctx, List<long> moEntryIds);
        List<DynamicObject> GetPpBomInfo(Context ctx, List<long> moEntryIds);
    }

    public interface ISrcOrderScheduleService
    {
        List<DynamicObject> GetBomQueryForwardResult(Context ctx, List<DynamicObject> sourceData, MemBomExpandOption option);
        DynamicObjectCollection GetDailyOutQty(Context ctx, long productLineId, long materialId, DateTime currentDate);
        DynamicObjectCollection GetData4ValidateScheduledQty(Context ctx, List<string> scheduledRowIds);
        DynamicObjectCollection GetSalesOrderScheduleDetail(Context ctx, SrcOScheQueryOption queryOption);
        DynamicObjectCollection GetSrcOrderMaterialMasterId(Context ctx, List<string> srcBillNo);
        DynamicObjectCollection MoDailyScheduleDetail(DailyScheduleDetailOption dailyScheDetailOpt, Context ctx);
    }

    public interface ITraceMtrlQueryService
    {
        IOperationResult CreatePurPlanData(Context ctx, TraceMtrlPushPurOption paramOption);
        IOperationResult GetTraceMtrlEntityData(Context ctx, long prdOrgId, string lABillNo);
        void UpdateLackBillPushFlag(Context ctx, string lackBillNo);
    }

    public interface IWholeSetReturnMtrlService
    {
        IOperationResult GetMoOrderInfo(Context ctx, List<long> moEntryIds);
        Dictionary<long, Dictionary<string, List<DynamicObject>>> GetPPBOMPRFDataByPPBOMEntryId(Context ctx, List<long> ppbomEntryIds);
        List<DynamicObject> GetPpBomInfo(Context ctx, List<long> moEntryIds, bool supportBackFlush, bool supportReturnMtrl);
    }
}
