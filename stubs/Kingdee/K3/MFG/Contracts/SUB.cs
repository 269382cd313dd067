// Stand-in for the application server: the types of this namespace that src/ uses, with only the members its calls need.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Enums;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.FormElement;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using Kingdee.K3.Core.BD;
using Kingdee.K3.Core.MFG.EnumConst;
using Kingdee.K3.Core.MFG.PRD.BackFlush;
using Kingdee.K3.Core.MFG.PRD.PickedMtrl;
using Kingdee.K3.Core.MFG.ParamOption;
using Kingdee.K3.Core.MFG.SUB.ParamOption;
using Kingdee.K3.Core.MFG.SUB.SUBLine;

namespace Kingdee.K3.MFG.Contracts.SUB
{
    public interface IMultiLineSubReqScheduleService
    {
        IOperationResult DeleteReScheduledData(Context ctx, Dictionary<long, IGrouping<long, DynamicObject>> detailEntrySelect, bool IsAdjust);
        IOperationResult DoSubScheduling(SubSchedulingOption schedulingOption, Context ctx);
        DynamicObjectCollection GetDailyLoad(Context ctx, DateTime dateTime, List<long> lineIds);
        List<long> GetLinesByMainMtrlId(List<long> mainMtrlIds, List<long> workIds, Context ctx);
        DynamicObjectCollection GetSubEInfo4LineTab(List<long> lineIds, Context ctx);
        IOperationResult GetSubEInfo4ScheduledTab(List<long> mainMtrlIds, Context ctx);
        IOperationResult GetSubEInfo4SchedulingTab(List<string> subEntryIds, Context ctx);
        DynamicObjectCollection GetSubScheduleAdjustData(SubLineScheduleAdjustOption subLineScheduleAdjustOption, Context ctx);
        IOperationResult SaveLineChangeEntity(LineChangeOption lineChangeOpt, Context ctx);
        IOperationResult SubScheduledDelete(List<DynamicObject> selectRows, DateTime reScheduleDate, Context ctx);
        void UpdateLockFieldInDB(Context ctx, List<string> scheduledRowId, int IsLock);
    }

    public interface ISUBBFReturnMtrlService
    {
        List<DynamicObject> GetBFReturnMtrlData(Context ctx, BackFlushParam param);
        List<DynamicObject> GetBFReturnMtrlItems(Context ctx, SUBBackFlushSearchParam filterParam);
        IOperationResult SUBBFReturnMtrl(Context ctx, BackFlushParam param);
    }

    public interface ISUBBackFlushService
    {
        IOperationResult BackFlushMtrl(Context ctx, BackFlushParam param, string computeId);
        bool ClearConflict(Context ctx);
        List<DynamicObject> GetBackFlushData(Context ctx, BackFlushParam param, string computeId);
        List<DynamicObject> GetDynamicObjectItems(Context ctx, SUBBackFlushSearchParam filterParam);
        IOperationResult GetProgressRate(Context ctx, string computeId);
    }

    public interface ISUBCommonService
    {
        long GetDefaultMaterialVendor(Context ctx, long useOrgId, long materialId);
        DynamicObjectCollection GetEntryIsForTansfer(Context ctx, List<long> entryIds, string tableName, string tableNameB);
        DynamicObjectCollection GetPurInfoBySebReq(Context ctx, List<string> billID, List<long> billSeq);
    }

    public interface ISUBFeedMtrlService
    {
        DynamicObjectCollection GetFeedEntryIdsBySubEntryIds(Context ctx, List<long> subEntryList);
        DynamicObjectCollection GetFeedEntryIdsBySubEntryIdsForTransfer(Context ctx, List<long> subEntryList);
        List<DynamicObject> GetPPBOMDatasByFeedData(Context ctx, List<DynamicObject> feedEntryDatas, DynamicObject feedData);
    }

    public interface ISUBInStkPickMtlService
    {
        IOperationResult GetSubInstkPickMtlData(Context ctx, SubInStkPickMtlOption queryOption);
        IOperationResult GetSubInstkPickMtlPPBomData(Context ctx, SubInStkPickMtlOption queryOption);
    }

    public interface ISUBMonEndTransferService
    {
        List<SUBMonTransOption> DoTransferIn(Context ctx, MonEndConvertOption monEndConvertOption);
        List<SUBMonTransOption> DoTransferOut(Context ctx, MonEndConvertOption monEndConvertOption);
        DynamicObjectCollection GetEntryIsForTansfer(Context ctx, List<long> entryIds);
        List<string> GetNetworkCtrl(Context ctx, List<string> billIds, string netCtrlId);
        Dictionary<long, decimal> GetRealQty(Context ctx, List<long> roEntryIds, List<long> ppbomEntryIds, DateTime transOutDate);
        DynamicObjectCollection GetTransferEntryIsForRo(Context ctx, List<long> entryIds);
        void SubTransInBills(Context ctx, BuildSubMonEndOption buildSubMonEndOption, string taskId);
        void SubTransOutBills(Context ctx, BuildSubMonEndOption buildSubMonEndOption, string taskId);
    }

    public interface ISUBPPBOMCalQtyService
    {
        decimal CalConsumeQty(Context ctx, DynamicObject ppbomData, int row);
        decimal CalMustQty(Context ctx, DynamicObject ppbomData, int row);
        decimal CalNeedQty(Context ctx, DynamicObject ppbomData, int row);
        decimal CalNoPickedQty(Context ctx, DynamicObject ppbomData, int row);
        decimal CalPickedQty(Context ctx, DynamicObject ppbomData, int row);
        decimal CalStdQty(Context ctx, DynamicObject ppbomData, int row);
        decimal CalWipQty(Context ctx, DynamicObject ppbomData, int row);
        DynamicObject LoadRoData(Context ctx, long moEntryId);
    }

    public interface ISUBPPBOMChangeService
    {
        IOperationResult UpdatePPBOMDataFromChange(Context ctx, List<DynamicObject> listPPBOMCHData);
    }

    public interface ISUBPPBOMService
    {
        DynamicObject AddExpandRToPPBOMEntrys(Context ctx, List<DynamicObject> lstsubReqDatas, DynamicObject ppbomEntry, bool isRet);
        int DeletePPBOMBySubEntryId(Context ctx, List<long> lMoEntryId);
        IOperationResult DeleteWBPPBOMEntryData(Context ctx, List<long> ppbomEntryIds, string ppbomEntryType);
        List<PickedMtrlParam> GetBasePickedPcs(Context ctx, List<long> lstRoEntryId, Enums.Enu_ROPMCtrlItem CtrlItem);
        List<PickedMtrlParam> GetBasePickedPcs(Context ctx, List<long> lstRoEntryId, bool isSubPickQty, Enums.Enu_ROPMCtrlItem CtrlItem);
        Dictionary<long, decimal> GetBasePickedQty(Context ctx, List<long> entryIds, DateTime beginDate, DateTime endDate, string ctrlItem);
        Dictionary<long, decimal> GetBasePickedQty(Context ctx, List<long> lstRoEntryId, Enums.Enu_ROPMCtrlItem CtrlItem);
        Dictionary<long, decimal> GetBasePickedQty(Context ctx, List<long> lstRoEntryId, bool isSubPickQty, Enums.Enu_ROPMCtrlItem CtrlItem);
        DynamicObjectCollection GetBaseWipInfo(Context ctx, List<long> lstPpbomEntryId);
        List<DynamicObject> GetBomDatas(Context ctx, List<long> bomEntryIds);
        Enums.Enu_BOMChildType GetMaterialType(Context ctx, long ppBomEntryId);
        Dictionary<long, decimal> GetMaxBasePickedQty(Context ctx, List<long> entryIds, DateTime beginDate, DateTime endDate, string ctrlItem);
        DynamicObjectCollection GetPPBOMCHEntryDatas(Context ctx, List<long> ppbomCHEntryIds);
        DynamicObjectCollection GetPPBOMEntryDatas(Context ctx, Dictionary<long, List<long>> dicPPBOMIds, List<long> ppbomIds, List<long> ppbomEntryIds);
        List<long> GetPPBOMEntryIdesBySUBEntryID(Context ctx, List<long> lstRoEntryId, bool isRoeId);
        DynamicObjectCollection GetPPBOMEntryQty(Context ctx, List<long> lPPBomEntryId);
        List<long> GetPPBOMKeysByMO(Context ctx, List<long> lstMoEntryIds, bool isMoEntryId);
        long GetPPBOMPKeyBySubEntryID(Context ctx, long lMoEntryId);
        DynamicObjectCollection GetPPBomDataBySubEntryId(Context ctx, List<DynamicObject> moDataes);
        DynamicObjectCollection GetPPBomEntity(Context ctx, List<long> lstPPBomEntryId);
        DynamicObjectCollection GetPPBomEntityForSort(Context ctx, List<long> lstPPBomEntryId);
        DynamicObjectCollection GetPPBomKeyNumber(Context ctx, List<long> lstMoKey, bool isMoEntityKey);
        DynamicObjectCollection GetPPBomStatus(Context ctx, List<long> lMoEntryId);
        DynamicObjectCollection GetPPBomStatusByPPBomEntryId(Context ctx, List<long> lPPBomEntryId);
        Dictionary<long, long> GetPpBomInfo(Context ctx, List<long> subEntryIds);
        List<long> GetSubEntryIdByMtrl(Context ctx, long mtrlId);
        DynamicObjectCollection GetSubInfoByPPBOMId(Context ctx, List<long> lstPPBOMId);
        DynamicObject GetSubInfoByPPBOMId(Context ctx, long lPPBOMId);
        IEnumerable LoadPPBomData(Context ctx, DynamicObjectType dt, long moBillEntryId);
        DynamicObjectCollection PPBOMIsInputBom(Context ctx, List<long> lstMoEntryId, bool isRam);
        IOperationResult PushBill(Context ctx, string targetBillId, List<Tuple<string, int>> selectedBillNos, OperateOption option);
        void RefreshInvetoryDatas(Context ctx, List<DynamicObject> ppBOMDatas);
        List<DynamicObject> RefreshInvetoryDatasForBackFlush(Context ctx, List<long> ppbomEntryIds);
        void SUBUpdateSupply(Context ctx, List<long> lstRoeId);
        void SetReplaceGroupValue(Context ctx, List<DynamicObject> ppbomEntries);
        void UpdateActualPickedQty(Context ctx, List<DynamicObject> ppbomEntryDatas);
        void UpdateActualPickedQtyInDB(Context ctx, List<long> ppbomEntryIds);
        void UpdateNeedDate(Context ctx, List<DynamicObject> ppbomEntryDatas);
        void UpdateNoPickedQty(Context ctx, List<DynamicObject> ppbomEntryDatas);
        void UpdateNoPickedQtyInDB(Context ctx, List<long> ppbomEntryIds);
        void UpdatePpBomInfo(Context ctx, List<long> subReqEntryIds);
        List<long> ValidatePpBomIsPush(Context ctx, FormMetadata metaData, string entryKey, List<long> entryIds);
    }

    public interface ISUBPickMtrlService
    {
        DynamicObjectCollection GetPickEntryIdsBySubEntryIdsForTransfer(Context ctx, List<long> subEntryList);
        void RefreshInvetoryDatas(Context ctx, List<DynamicObject> pickMtrlDatas);
        DynamicObject RefreshInvetoryDatasForUnSave(Context ctx, DynamicObject pickMtrlData);
    }

    public interface ISUBPrepareMtrlService
    {
        List<string> GetBillNoList(Context ctx, List<long> lstPMFIds);
        List<long> GetPPBOMEntryIdesByPMFID(Context ctx, List<long> lstPMFIds);
    }

    public interface ISUBROCHService
    {
        IOperationResult UpdatePPBOMDateFromRO(Context ctx, IEnumerable<DynamicObject> roeData, bool cantainChanged);
        IOperationResult UpdateRoDataFromROCH(Context ctx, IEnumerable<DynamicObject> rocheData);
    }

    public interface ISUBReqOrderSplitService
    {
        List<string> GetRoNetworkCtrl(Context ctx, string netCtrlId);
        List<DynamicObject> GetSubReqOrderInfo(Context ctx, List<string> roEntryIds, string fieldKey);
    }

    public interface ISUBReturnMtrService
    {
        List<DynamicObject> GetPPBOMDatasByReturnData(Context ctx, List<DynamicObject> returnEntryDatas, DynamicObject returnData);
        Dictionary<long, Dictionary<string, List<DynamicObject>>> GetPPBOMPRFDataByPPBOMEntryId(Context ctx, List<long> ppbomEntryIds);
        DynamicObjectCollection GetRetEntryIdsBySubEntryIds(Context ctx, List<long> subEntryList);
        DynamicObjectCollection GetRetEntryIdsBySubEntryIdsForTransfer(Context ctx, List<long> subEntryList);
        DynamicObjectCollection GetReturnDocStatus(Context ctx, List<long> lsKeyId, List<BOSEnums.Enu_BillStatus> allowDocStatus);
        DynamicObjectCollection GetReturnMtrlEntryData(Context ctx, List<long> lstFid);
    }

    public interface ISUBSetOfFeedMtrService
    {
        IOperationResult GetSubOrderInfo(Context ctx, List<long> subEntryIds);
        DynamicObjectCollection GetSubPpBomInfo(Context ctx, List<long> subReqEntryIds, bool SopportBackFlush);
    }

    public interface ISubBillListQueryService
    {
        IOperationResult GetSubBillListData(Context ctx, List<long> bomIds, List<long> userOrgIds);
        void SynsUpDatePPBom(Context ctx, string operation, SynsUpdateReqPPBomOption updatePPBomOption, IOperationResult result);
    }

    public interface ISubCVAService
    {
        IOperationResult BuildFeedMtrlBill(Context ctx, CVAConvertOption convertOption);
        IOperationResult BuildReturnMtrlBill(Context ctx, CVAConvertOption convertOption);
        IOperationResult GetROEntityData(Context ctx, SubCVAFilterOption filterOption);
        List<IOperationResult> GetRefreshData(Context ctx, SubCVAFilterOption filterOption);
        IOperationResult GetStockEntityData(Context ctx, SubCVAFilterOption filterOption);
        DynamicObjectCollection GetTargetBills(Context ctx, List<long> entryIds);
    }

    public interface ISubReqOrderReserveService
    {
        decimal CalMustQty(Context ctx, DynamicObject ppbomData, decimal reqQty);
        decimal CalNeedQty(Context ctx, DynamicObject ppbomData, decimal reqQty);
        decimal CalStdQty(Context ctx, DynamicObject ppbomData, decimal reqQty);
        List<DynamicObject> GetMrpPPBomDatas(Context ctx, List<DynamicObject> ppbomDatas);
        List<DynamicObject> GetNeedDatasBySupplyData(Context ctx, List<DynamicObject> supplyDatas);
        IOperationResult GetPPBomDatas(Context ctx, SubReserveOption queryOption);
        List<DynamicObject> GetPPBomEntryDatas(Context ctx, List<long> ppbomEntryIds);
        Dictionary<long, UnitConvert> GetPPUnitConvertRateList(Context ctx, List<DynamicObject> ppbomDatas, bool isForward);
        DynamicObjectCollection GetReserveLinkDatas(Context ctx, List<string> ppbomEntryIds);
        List<DynamicObject> GetReserveLinkDatasBySupplyData(Context ctx, List<DynamicObject> supplyDatas);
        List<DynamicObject> GetReserveLinkDatasBySupplyData(Context ctx, List<DynamicObject> supplyDatas, List<DynamicObject> ppbomDatas);
        IOperationResult GetSubDatas(Context ctx, SubReserveOption queryOption);
        List<DynamicObject> GetSupWipStkDatas(Context ctx, List<DynamicObject> ppbomDatas);
        List<long> GetSupplierIds(Context ctx, List<long> ppbomIds);
        void UpdatePPBomReserveType(Context ctx, List<long> ppbomEntryIds);
    }

    public interface ISubReqOrderService
    {
        void AutoSplitSubReqOrder(Context ctx, long reqOrderId, long rowId);
        void ClearForceCloseReason(Context ctx, List<long> subEntryid);
        DynamicObjectCollection GetMRMaxDate(Context ctx, List<long> subOrderEntryId);
        DynamicObject GetPurSelQty(Context ctx, long subEntryId);
        Dictionary<long, IGrouping<long, DynamicObject>> GetRoChNotAuditDatas(Context ctx, List<long> roEntryIds);
        Dictionary<long, string> GetRoTypeByRoId(Context ctx, List<long> roIds);
        DynamicObjectCollection GetSTKInStockMaxDate(Context ctx, List<long> subOrderEntryId);
        DynamicObjectCollection GetSUBBillEntryRelatedBillNo(Context ctx, List<long> lMoEntryId);
        DynamicObject GetSampleReqe(Context ctx, long lId, long lEntryId);
        DynamicObjectCollection GetSubEntityIdsByPPBomEntityId(Context ctx, List<long> lstPPBomEntityId);
        DynamicObject GetSubEntry(Context ctx, long lEntryId);
        List<long> GetSubEntryIdsBySubIds(Context ctx, List<long> lMoIds);
        DynamicObjectCollection GetSubEntryStatus(Context ctx, List<long> lMoEntryId);
        DynamicObject GetSubEntryStatus(Context ctx, long lMoEntryId);
        DynamicObjectCollection GetSubEntryStockLimit(Context ctx, List<long> lMoEntryId);
        DynamicObjectCollection GetSubEntryStockandRPTSelectBill(Context ctx, List<long> MoEntryIdList, List<long> SUBReprotBill);
        DynamicObjectCollection GetSubInfoByPPBomId(Context ctx, List<long> lstPPBomId);
        DynamicObjectCollection GetSubReqOrderEntrySelQty(Context ctx, long reqEntryId);
        DynamicObjectCollection GetSubReqOrderPlanEntity(Context ctx, List<long> lstReqKey);
        DynamicObjectCollection GetSubReqOrderRowDataObject(Context ctx, FormMetadata subReqOrderMeta, int count);
        DynamicObjectCollection GetSubStatus(Context ctx, List<long> lMoId);
        DynamicObject GetSubStatus(Context ctx, long lMoId);
        bool IsSameSubOrg(Context ctx, List<long> Ids);
        void ModifySubConveyDate(Context ctx, UpdateSubConveyDateOption option, IOperationResult result);
        DynamicObjectCollection SUBBillEntryStateBySUBId(Context ctx, List<long> lSubId);
        IOperationResult SUBStateTransfer(Context ctx, IEnumerable<ExtendedDataEntity> subEntryDataEntities, FormOperation formOperation, OperateOption option);
        IOperationResult SUBStateTransfer(Context ctx, IEnumerable<long> subEntryIds, string operation, OperateOption option);
        void SplitSubReqOrder(Context ctx, long reqOrderId, long rowId, DynamicObject subReqOrderSplitRow);
        bool SuspendSubEntryByEntryId(Context ctx, List<long> entryIdList, int isSuspend);
        IOperationResult SyncBomToPPBOM(Context ctx, List<DynamicObject> moEntryData, Dictionary<string, List<long>> dicMoentryId, bool IsSynUpdate, bool isSkip, bool deleteSkipRow);
        IOperationResult SyncBomToSimulatedPPBOM(Context ctx, List<DynamicObject> moEntryData, Dictionary<string, List<long>> dicMoentryId, bool IsSynUpdate, bool isSkip);
        void UpdateNoStockInQty(Context ctx, List<DynamicObject> subEntryDatas);
        void UpdateNoStockInQtyInDB(Context ctx, List<long> instockEntryIds);
        IOperationResult UpdatePPBOMNeedDateFromRO(Context ctx, IEnumerable<DynamicObject> roeData, bool cantainChanged);
        void UpdateSubPickQty(Context ctx, List<long> subEntryId, bool isCount);
    }

    public interface ISubSetOfPickMtrlService
    {
        List<DynamicObject> GetSubPPBOMBySubReqEntryId(Context ctx, List<long> entryIds);
        List<DynamicObject> GetSubReqEntryIdIfFitSets(Context ctx, WholeSetPickMtrlOption wholeSetPickMtrlOption);
        List<DynamicObject> GetSubWholeSetPickMtrlInfo(Context ctx, List<long> entryIds, bool isReinforce);
    }

    public interface ISubWholeSetReturnMtrlService
    {
        List<DynamicObject> GetSubPpBomInfo(Context ctx, List<long> subReqEntryId, bool supBackFlush, bool supRetMtrl);
        DynamicObjectCollection GetSubReqIdExistPurOrder(Context ctx);
        IOperationResult GetSubReqOrderInfo(Context ctx, List<long> subReqEntryIds);
    }
}
