// Stand-in for the application server: the types of this namespace that src/ uses, with only the members its calls need.
using System;
using System.Collections.Generic;
using System.Linq;
using Kingdee.BOS;
using Kingdee.BOS.Core.BusinessFlow.ReserveLogic;
using Kingdee.BOS.Core.CommonFilter;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Enums;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.ControlElement;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using Kingdee.K3.Core.MFG.EnumConst;
using Kingdee.K3.Core.MFG.EnumConst.PCPlatForm.ParamOption;
using Kingdee.K3.Core.MFG.PLN.DynamicReport;
using Kingdee.K3.Core.MFG.PLN.MrpEntity;
using Kingdee.K3.Core.MFG.PLN.ParamOption;
using Kingdee.K3.Core.MFG.PLN.Priority;
using Kingdee.K3.Core.MFG.PLN.Reserved;
using Kingdee.K3.Core.MFG.PRD.ParamOption;

namespace Kingdee.K3.MFG.Contracts.PLN
{
    public interface IBomCheckService
    {
        IOperationResult BomIntegrityCheck(Context ctx, List<long> orgIds);
        IOperationResult BomIntegrityCheck(Context ctx, OperateOption bomCheckOption);
        IOperationResult BomIntegrityCheck(Context ctx, string computeId);
        IOperationResult GenerateLowestBomCode(Context ctx, LowestBomCodeOption lowestBomCodeOption);
        IOperationResult GetLowBomCode(Context ctx, List<long> materialIds, bool isMasterId);
        Dictionary<string, long> GetSupplyOrgMaterialIds(Context ctx, Dictionary<string, long> supOrgMtrlIdMaps);
        IOperationResult InvalidBomCheck(Context ctx, OperateOption bomCheckOption);
        bool LowBomCodeIsExists(Context ctx, int lowBomCode);
    }

    public interface ICascadeAdjustService
    {
        decimal CalNeedQty(Context ctx, DynamicObject ppbomData, int row);
        decimal CalStdQty(Context ctx, DynamicObject ppbomData, int row);
        DateTime GetChildDemandDate(Context ctx, DynamicObject parentBillData, DynamicObject demandBillData, DateTime newPlanStartDate, DateTime sysDateTime);
        List<DynamicObject> GetFinishMoOrSubEntryId(List<long> moEntryIds, List<long> subEntryIds, List<long> moPPbomIds, List<long> subPPbomIds, Context ctx);
        List<DynamicObject> GetPOSrcSubOrderInfo(Context ctx, List<long> lstPoEntryId);
        List<DynamicObject> GetPurRequisitionInfo(Context ctx, List<long> lstPoEntryIds);
        Tuple<bool, List<int>> GetValidatorCascadeReserveMatch(Context ctx, DynamicObject cascadeBill, List<DynamicObject> lstReserveLink);
        bool ValidatorCascadeReserveMatch(Context ctx, DynamicObject cascadeBill, List<DynamicObject> lstReserveLink);
    }

    public interface IExpMsgAdjustService
    {
        IOperationResult AdjustBillByAdjustInfo(Context ctx, DynamicObject adjustBill, OperateOption option);
        void DelExpMsgAdjustConflict(Context ctx, List<long> delCfIds);
        IOperationResult GetExpMsgAdjustDatas(Context ctx, FilterParameter filterPara, ExpMsgAdjustOption emaOption, OperateOption option);
        IOperationResult SetExpMsgAdjustConflict(Context ctx, List<DynamicObject> selEntrys);
    }

    public interface IInvReserveLinkService
    {
        Dictionary<string, string> GetInvDateInfo(Context ctx, List<string> lisInvIds);
        Dictionary<long, string> GetPbomStockInfo(Context ctx, List<long> lisPbomReserve);
        Dictionary<long, string> GetPlanStockInfo(Context ctx, List<long> lisPlanReserve);
        Dictionary<long, string> GetSalStockInfo(Context ctx, List<long> lisSalReserve);
        Dictionary<long, string> GetSubPStockInfo(Context ctx, List<long> lisSubPReserve);
    }

    public interface IMPSComputeService
    {
        IOperationResult RunCompute(Context context, MPSComputeOption option);
    }

    public interface IMRPCalDataAnalysisService
    {
        void CleanAllMrpLogData(Context ctx);
        void ClearBomExpandHisData(Context ctx);
        void ClearBomIntChkInfo(Context ctx);
        void ClearDelPloRecord(Context ctx);
        void ClearDelRORecord(Context ctx);
        void ClearExceptionInfo(Context ctx);
        void ClearMtrlDSInfo(Context ctx);
        void ClearMtrlSubSugInfo(Context ctx);
    }

    public interface IMRPOrderDSQueryService
    {
        IEnumerable<DynamicObject> GetComputeIdByDemandInfo(Context ctx, IEnumerable<DynamicObject> demandInfos);
        IEnumerable<DynamicObject> GetDemandInfoByComputeId(Context ctx, string demandFormId, string computeId);
        IOperationResult GetMRPOrderDSQuery(Context ctx, MRPOrderDSQueryOption mrpOdsqOption, string taskId);
        List<DynamicObject> GetRLSupplyTreeDatas(Context ctx, List<DynamicObject> selEntrys);
    }

    public interface IMRPPeriodPlanService
    {
        IOperationResult GetMRPPeriodPlanDatas(Context ctx, MRPPeriodPlanOption mppOption, OperateOption option);
    }

    public interface IMTOINVAdjustService
    {
        IEnumerable<DynamicObject> AppendSerialNos(Context ctx, IEnumerable<DynamicObject> infos, MTOINVOption option);
        IOperationResult BuildXTZHBills(Context ctx, MTOINVOption option);
        IOperationResult BuildXTZHEntrys(Context ctx, MTOINVOption option);
        IOperationResult BuildZZDBBills(Context ctx, MTOINVOption option);
        IOperationResult BuildZZDBEntrys(Context ctx, MTOINVOption option);
        IOperationResult GetFeelMtoInvInfos(Context ctx, MTOINVOption option);
    }

    public interface IMasterPlanApprovalService
    {
        List<DynamicObject> BindCenterEntry(Context ctx, List<long> centerIds, List<DynamicObject> curDailyLoad, List<PLNTimeZoneField> timeZoneField, DynamicObjectType centerType);
        List<DynamicObject> GetDailyLoad(Context ctx, DateTime currDate, List<long> centerIds);
        Tuple<BusinessInfo, LayoutInfo> GetNewBusinessInfo(Context ctx, FormMetadata metaData, List<string> entityKeys, List<PLNTimeZoneField> newField, string templateFiled);
        List<PLNTimeZoneField> GetTimeZoneField(Context ctx, MasterPlanApprovalQueryParam queryParam, List<PLNTimeZoneSetting> timeZoneSetting);
        IOperationResult SaveLineChangeEntity(List<DynamicObject> centerEntrs, Context ctx, long capCenterId);
    }

    public interface IMrpComputeService
    {
        void CleareMrpMetaDataCache(Context ctx);
        void DeregisterMrpConflictPoint(Context ctx, MrpConflictData conflictData);
        Dictionary<string, string> GetLatestMrpResultId(Context ctx);
        List<string> GetMrpComputeIdByBillNo(Context ctx, List<string> mrpBillNos);
        string GetMrpComputeIdByBillNo(Context ctx, string mrpBillNo);
        IOperationResult GetMrpProgressRate(Context ctx, string mrpComputeId);
        bool IsRunning(Context ctx);
        void RegisterMrpConflictPoint(Context ctx, MrpConflictData conflictData);
        IOperationResult RunMrp(Context ctx, DynamicObject mrpDataObject, OperateOption option);
    }

    public interface IMrpDSDataService
    {
        IOperationResult GetQueryProgressRate(Context ctx, string strComputeId);
        IOperationResult GetSupplyData(Context ctx, IEnumerable<long> materialIds, IEnumerable<long> demandOrgIds, IEnumerable<long> supplyOrgIds, GetSupplyBillListOption option);
        void PreRefreshDefBomCache(Context ctx);
    }

    public interface IMrpLogExtService
    {
        List<long> GetCalSchemeIdsByFilter(Context ctx, DynamicObject filterObj);
        List<string> GetComputeIdsByFilter(Context ctx, DynamicObject filterObj);
        List<string> GetValidComputeIds(Context ctx, List<string> computeIds);
        bool IsValidComputeId(Context ctx, string computeId);
    }

    public interface IMrpLogService
    {
        void ClearMrpCalcConflict(Context ctx);
        List<long> GetAutoReleaseTargetBillInfo(Context ctx, string computeNo, Enums.PLN_MrpModel.Enu_MrpLogDetailClass logDetailClass);
        long GetLastestMrpLogId(Context ctx);
    }

    public interface IMrpModelService
    {
        void ResetBusinessModelData(Context ctx, string id);
        void ResetDataPolicyData(Context ctx, string id);
        void ResetLogicUnitData(Context ctx, string id);
    }

    public interface IMrpValidationService
    {
        IOperationResult ValidateWizardStep1DataObject(Context ctx, DynamicObject mrpWizardData, OperateOption option);
    }

    public interface IMrpWarmBodyService
    {
        void AccelerateMetadata(Context ctx);
        void AccelerateModelData(Context ctx);
    }

    public interface IMrpWizardService
    {
        DynamicObjectCollection GetCalInfoByOrgIds(Context ctx, List<long> orgIds);
        DynamicObjectCollection GetFoEntryIdByFilter(Context ctx, List<object> dsOptionList, List<long> orgs, bool isOnlyMpsMaterial, bool isFromWriteOff, bool isEnableMultiOrgWriteOff, long writeOffSchemeId);
        List<long> GetHasCalcIds(Context ctx, string idField, string fromId);
        List<long> GetHasCalcSoEntryids(Context ctx);
        DynamicObjectCollection GetPlIdByFilter(Context ctx, List<object> dsOptionList, List<long> orgs, bool isOnlyMpsMaterial);
        DynamicObjectCollection GetPlIdByFilter4List(Context ctx, List<object> dsOptionList, List<long> orgs, bool isOnlyMpsMaterial);
        DynamicObjectCollection GetRoEntryIdByFilter(Context ctx, List<object> dsOptionList, List<long> orgs, bool isOnlyMpsMaterial, bool isFromWriteOff, bool isEnableMultiOrgWriteOff, long writeOffSchemeId);
        DynamicObjectCollection GetSoEntryIdByFilter(Context ctx, List<object> dsOptionList, List<long> orgs, List<long> supplyOrgs, bool isOnlyMpsMaterial, bool isFromWriteOff, bool isEnableMultiOrgWriteOff, long writeOffSchemeId);
    }

    public interface IMtrlDSDataSumCalcService
    {
        bool CheckMtrlDSDataByComputeId(Context ctx, string computeId);
        void DeleteMtrlDSDataByComputeId(Context ctx, string computeId);
        IOperationResult Execute(Context ctx, OperateOption option);
    }

    public interface IOrderDSStateService
    {
        IOperationResult DeleteReservelinkByEId(Context ctx, Dictionary<long, List<long>> rlIdMaps);
        IOperationResult DeleteReservelinkById(Context ctx, List<long> rlIds);
        IEnumerable<DynamicObject> GetReserveLinkParentInfos(Context ctx, IEnumerable<DynamicObject> rlInfos);
        IEnumerable<DynamicObject> GetReserveLinkSrcInfos(Context ctx, IEnumerable<DynamicObject> rlInfos);
        void UpdateODSState(Context ctx, IEnumerable<DynamicObject> infos);
        void UpdateOtherQty(Context ctx, IEnumerable<DynamicObject> infos);
    }

    public interface IOrderRLDataService
    {
        Dictionary<long, long> GetSimPLNewIdByOldIds(Context ctx, Dictionary<long, long> oldSimIds);
    }

    public interface IOrderUpdateIsMrpService
    {
        void UpdateForeOrderIsMrp(Context ctx, List<long> eIds);
        void UpdateMOIsMrp(Context ctx, List<long> eIds);
        void UpdatePlanOrderIsMrp(Context ctx, List<long> eIds);
        void UpdateROIsMrp(Context ctx, List<long> eIds);
        void UpdateReqOrderIsMrp(Context ctx, List<long> ids);
        void UpdateSalOrderIsMrp(Context ctx, List<long> eIds);
    }

    public interface IPCPlatFormService
    {
        List<DynamicObject> GetAfterMoTranferDatas(Context ctx, List<long> moEntryIds);
        List<DynamicObject> GetAfterSubTranferDatas(Context ctx, List<long> subEntryIds);
        List<DynamicObject> GetAuxFlexDatas(Context ctx);
        decimal GetBaseToUnitPrecisionQty(Context ctx, long materialId, DynamicObject unitInfo, DynamicObject baseUnitInfo, decimal qty);
        IOperationResult GetFCOrderDatas(Context ctx, PCPlatQueryOption queryOption);
        IOperationResult GetMoDatas(Context ctx, PCPlatQueryOption queryOption);
        IOperationResult GetMoOrSubDatasBySrcData(Context ctx, List<DynamicObject> srcDatas, string reqSrc);
        IOperationResult GetMoOrSubDatasBySrcData(Context ctx, List<DynamicObject> srcDatas, string reqSrc, PCPlatQueryOption queryOption);
        List<DynamicObject> GetMtrlAuxDatas(Context ctx, PCPlatQueryPPBOMOption queryOption);
        List<long> GetMtrlDatas(Context ctx, PCPlatQueryOption queryOption);
        List<DynamicObject> GetMtrlInvDatas(Context ctx, PCPlatQueryPPBOMOption queryOption);
        IOperationResult GetPRDIMCOMDatas(Context ctx, PCPlatQueryPPBOMOption queryIMCOMOption);
        List<DynamicObject> GetPrdPPBOMConfirmUseRateDatas(Context ctx, List<long> moEntryIds);
        IOperationResult GetPrdPPBOMDatas(Context ctx, PCPlatQueryPPBOMOption queryPPBOMOption);
        Dictionary<long, IGrouping<long, DynamicObject>> GetPrdPPBOMPickDatas(Context ctx, List<long> moEntryIds);
        Dictionary<long, IGrouping<long, DynamicObject>> GetPrdPickQtyDatas(Context ctx, List<long> moEntryIds);
        IOperationResult GetPrdShorDatas(Context ctx, PCPlatQueryPPBOMOption queryShorOption);
        List<DynamicObject> GetRLSupplyTreeDatas(Context ctx, List<DynamicObject> srcDatas);
        IOperationResult GetSUBIMCOMDatas(Context ctx, PCPlatQueryPPBOMOption queryIMCOMOption);
        IOperationResult GetSalOrderDatas(Context ctx, PCPlatQueryOption queryOption);
        IOperationResult GetSubDatas(Context ctx, PCPlatQueryOption queryOption);
        List<DynamicObject> GetSubPPBOMConfirmUseRateDatas(Context ctx, List<long> subEntryIds);
        IOperationResult GetSubPPBOMDatas(Context ctx, PCPlatQueryPPBOMOption queryPPBOMOption);
        Dictionary<long, IGrouping<long, DynamicObject>> GetSubPPBOMPickDatas(Context ctx, List<long> subEntryIds);
        Dictionary<long, IGrouping<long, DynamicObject>> GetSubPickQtyDatas(Context ctx, List<long> subEntryIds);
        IOperationResult GetSubShorDatas(Context ctx, PCPlatQueryPPBOMOption queryShorOption);
        void UpdateAdjustPMMatchDetailLog(Context ctx, List<long> prdPPBomEntryIds, List<long> subPPBomEntryIds);
        void UpdatePMMatchDetailLog(Context ctx, List<long> prdPPBomEntryIds, List<long> subPPBomEntryIds);
    }

    public interface IPLNCommonService
    {
        void DeleteMrpLogByComputeId(Context ctx, List<string> lstComputeId);
        string GetDefaultBillTypeID(Context ctx, string billFormId);
        DateTime GetFinishDate(Context ctx, ComputeFinishDateArgs args);
        List<long> GetOrgByBizRelation(Context ctx, long srcOrgId, List<string> bizRelation, bool position);
        List<long> GetOrgByPlanRelation(Context ctx, long srcOrgId, bool position);
        string GetOrgFunctions(Context ctx, long orgId);
        bool IsMrpRunning(Context ctx);
        bool JudgeDateCalender(Context ctx, DateTime dateTime, long judgeDptId, Enums.Enu_CalendarOwnerLayerType calendarType, long mainOrgId);
        void UpdateMetadataByReserveParam(Context ctx, bool isEnableReserve);
    }

    public interface IPlanAreaService
    {
        List<long> GetLowerPlanAreas(Context ctx, List<long> planAreaIds);
        IOperationResult GetPWSTopoGraphXml(Context ctx, int height, int width, ShowPlanAreaGraphOption option);
        IOperationResult GetPlanWorkshopList(Context ctx, ShowPlanAreaGraphOption option, BOSEnums.Enu_BillStatus billStatus, BOSEnums.Enu_ForbidStatus forbidStatus);
        DynamicObject LoadSalePlanArea(Context ctx);
        IOperationResult PlanWorkshopNestingCheck(Context ctx);
        IOperationResult RefreshMaterialPlanArea(Context ctx, List<long> WorkshopIds, long PlanAreaId, int PlanAreaType, long useOrgid);
        IOperationResult UnLockPlanArea(Context ctx, List<long> planAreaIds);
        void UpdateAllLowerPlanAreaToLockStatus(Context ctx, List<long> planAreaIds);
    }

    public interface IPlanForecastService
    {
        OperateResultCollection AveraValidation(Context ctx, List<DynamicObject> averaRows, long forecastOrgId, DateTime currentDate);
        Dictionary<DynamicObject, List<DynamicObject>> ForecastAvera(Context ctx, long foreCastOrgId, List<DynamicObject> averaRows);
        string GetCustMaterialCustId(Context ctx, string custMaterialId);
        string GetCustMaterialId(Context ctx, string number, long custId, long useOrgId);
        Dictionary<string, Dictionary<string, string>> GetCustmtrlIdsByCustmtrlNOs(Context ctx, List<string> lstMapId, string foreOrgNum);
        DynamicObjectCollection GetCustomMaterialInfo(Context ctx, List<string> lstMapId);
        Dictionary<long, DynamicObject> GetMaterialPlanStratgy(Context ctx, List<long> materialids);
        DynamicObject GetMaterialPlanStratgy(Context ctx, long materialid);
        string GetrightCustmtrlId(Context ctx, string custMaterialId, long custId);
    }

    public interface IPlanOrderBatchService
    {
        List<string> GetApprovePoId(Context ctx, List<long> lstPoId);
        IEnumerable<DynamicObject> GetPoByFilter(Context ctx, FilterParameter filterParam);
        IEnumerable<DynamicObject> SortPoOrder(Context ctx, string strSort, List<object> poOrderPkId);
    }

    public interface IPlanPlatFormService
    {
        string GetAbnorReserveChkCount(Context ctx);
        string GetAbnorScheduleCount(Context ctx);
        JSONObject GetBillNo(Context ctx, DateTime dt, string billNo, int directionType);
        JSONObject GetBillNo(Context ctx, string billNo);
        DynamicObjectCollection GetDeliveryDelayInfo(Context ctx, List<long> queryExecStates, int daysToDelay, string isKeyItem, string planner, List<long> customerIds);
        DynamicObjectCollection GetExpMsgAdjustDatas(Context ctx, string billNo, string computeId);
        List<DynamicObject> GetExpMsgAdjustDatasFillMsg(Context ctx, string billNo, string computeId);
        int GetForeCastOrderCountToday(Context ctx);
        string GetNotClearLogDays(Context ctx);
        string GetNotGlobalPLNCal(Context ctx);
        string GetNotScheduleDays(Context ctx);
        int GetPlanRunTimesToday(Context ctx);
        DynamicObjectCollection GetProduceDelayInfo(Context ctx, List<long> queryExecStates, int daysToDelay, string isKeyItem, string planner, List<long> workshopIds);
        DynamicObjectCollection GetPurchaseDelayInfo(Context ctx, List<long> queryExecStates, int daysToDelay, string isKeyItem, string planner, List<long> supplierIds);
        int GetReserveExceptData(Context ctx);
        int GetSaleOrderCountToday(Context ctx);
        bool IsSchedule(Context ctx);
        DynamicObjectCollection MRPLastlySchemeRunCost(Context ctx, List<string> schemeNumbers, int count);
        DynamicObjectCollection MRPRunningDatas(Context ctx);
        bool isReserveChk(Context ctx);
    }

    public interface IPlanSchemaService
    {
        IEnumerable<DynamicObject> GetDSSourceBillTypeInfo(Context ctx);
        Dictionary<string, DynamicObject> GetDefaultBillTypeIds(Context ctx);
        IEnumerable<DynamicObject> GetDemandSourceBillTypeInfo(Context ctx);
        DynamicObjectCollection GetMrpDefaultSchemeId4Batch(Context ctx, string key);
        long GetMrpDefaultSchemeIdByScene(Context ctx, string key);
        IEnumerable<DynamicObject> GetMrpStockInfo(Context ctx, List<long> orgIds);
        long GetRightSchemeCount(Context ctx);
        List<long> GetSchemaIdsInScope(Context ctx, List<Enums.PLN_MrpModel.Enu_DirectDemandSourceType> types);
        long GetStdRightSchemeCount(Context ctx);
        IEnumerable<DynamicObject> GetSupplySourceBillTypeInfo(Context ctx);
        DynamicObject LoadSchemaData(Context ctx, long lPkId);
        void PLNSysParamEnableReserve(Context ctx);
        void SaveMrpDefaultSchemeId4Batch(Context ctx, List<Tuple<int, long, string, string, string>> schemeTupleLst, string key);
        void SaveMrpDefaultSchemeIdByScene(Context ctx, long schemaId, string key);
    }

    public interface IPlanWorkBenchService
    {
        IEnumerable<DynamicObject> BuildPlanWorkBenchItems(Context ctx, IEnumerable<long> materialIds, FilterParameter filterParam, string strComputeId);
        List<object> GetMaterialByFilter(Context ctx, FilterParameter filterParameter, List<object> materialLst);
        IEnumerable<DynamicObject> GetSupplyOrgBomId(Context ctx, long materialId, long supplyOrgId, long demandBomId);
        IEnumerable<DynamicObject> GetSupplyOrgBomIdByPriority(Context ctx, string formId, long entryId);
    }

    public interface IPlnBillListQueryService
    {
        IOperationResult GetPlnBillListData(Context ctx, List<long> bomIds, List<long> userOrgIds);
        void SynsUpDatePLBom(Context ctx, SynsUpdatePPBomOption updatePPBomOption, IOperationResult result);
    }

    public interface IPriorityCalcService
    {
        IOperationResult CalcPriority(Context ctx);
        IOperationResult CalcPriority(Context ctx, List<OriBillInfo> dc);
        void FlushPriorityField(Context ctx, List<BillInfoWithPrioriyt> billInfos);
        void FlushPrioriytCascade(Context ctx, List<BillInfoWithPrioriyt> billInfos);
    }

    public interface IRequirementOrderService
    {
        List<string> GetApproveRoId(Context ctx, List<long> lstRoId);
        IEnumerable<DynamicObject> GetRoByFilter(Context ctx, FilterParameter filterParam);
        IEnumerable<DynamicObject> SortRoOrder(Context ctx, string strSort, List<object> roOrderPkId);
    }

    public interface IReserveBillService
    {
        IOperationResult AnalysisSupplyInfoForReserveBill(Context ctx, List<ReserveBillSelRow> reserveBillSelRows, OperateOption option);
        IOperationResult ReleaseReserveLinkForReserveBill(Context ctx, List<long> ids, OperateOption option, bool isEntryid);
    }

    public interface IReserveViewService
    {
        Dictionary<string, Dictionary<string, string>> GetSupplyDemBillInfo(Context ctx, DynamicObject mrpCalBill);
        Dictionary<long, List<long>> GetSupplyOrgByBizRelation(Context ctx, List<long> lstDemandOrg);
        IOperationResult ReserveEditDataValidation(Context ctx, List<DynamicObject> lstEditData);
        IOperationResult ReserveViewDataValidation(Context ctx, List<DynamicObject> lstViewData);
        void WriteBackReserveTypeByMtrl(Context ctx, BusinessInfo businessinfo, string materialKey, string reserveTypeKey, List<ReleaseRowInfo> releaseRowInfos);
        void WriteBackReserveTypeFild(Context ctx, BusinessInfo businessinfo, string reserveTypeField, List<OriBillInfo> lstBillInfo, Enums.PLN_ReserveModel.Enu_ReserveType reserveTypeVlue);
    }

    public interface ISimuMrpBillService
    {
        void CleanSimuBackupData(Context ctx, List<string> lstComputerId);
        void CleanSimuBackupData(Context ctx, string lstComputerId);
        IOperationResult GenerateDemandByAcceptSim(Context ctx, List<DynamicObject> lstSimBill, OperateOption option);
        List<long> GetSimuMrpSchemaId(Context ctx);
        void UpdateSimuStatus(Context ctx);
    }

    public interface ISupplyDemandStateRptService
    {
        IEnumerable<DynamicObject> GetDemandSourceBillTypeInfo(Context ctx);
        Dictionary<long, long> GetMtrlMasts(Context ctx, List<long> orgIds, string beginMaterialNumber, string endMaterialNumber, List<string> erpClsID, bool isExpandMaterial, long planerId, long buyerId);
        List<long> GetMtrlSubGroupIds(Context ctx, List<long> mtrlGroupIds);
        IOperationResult GetMtrlSupplyDemandState(Context ctx, DemandSupplyStateQueryParam queryParam, DynamicObjectType summaryType, DynamicObjectType detailType, string taskId);
        Tuple<BusinessInfo, LayoutInfo> GetNewBusinessInfo(Context ctx, FormMetadata metaData, string entityKey, List<PLNTimeZoneField> newField, string templateFiled);
        IEnumerable<DynamicObject> GetSupplySourceBillTypeInfo(Context ctx);
        List<PLNTimeZoneField> GetTimeZoneField(Context ctx, DemandSupplyStateQueryParam queryParam, List<PLNTimeZoneSetting> timeZoneSetting);
        List<PLNTimeZoneField> GetTimeZoneField(Context ctx, List<long> orgIds, DateTime beginDate, DateTime endTime, List<PLNTimeZoneSetting> timeZoneSetting);
        IEnumerable<DynamicObject> GetWorkShopDays(Context ctx, List<long> orgIds, DateTime beginDate, DateTime endDate);
        IOperationResult LoadCustPropertyByEFM(Context ctx, ExtFieldMapOption efmOption);
        IOperationResult ProcessDToSExtFieldMaps(Context ctx, DynamicObject MtrlDSData, Dictionary<string, List<DynamicObject>> detailDataMaps, OperateOption option);
    }

    public interface ISupplyManageCheckService
    {
        List<DynamicObject> GetMaterialPropertyCheckResult(Context ctx, SupplyManageCheckOption supplyManageCheckOption);
        List<DynamicObject> GetMaterialUnAllotResult(Context ctx, SupplyManageCheckOption supplyManageCheckOption);
        List<DynamicObject> GetMaterialUnAuditResult(Context ctx, SupplyManageCheckOption supplyManageCheckOption);
        List<DynamicObject> GetMaterialUnForbidResult(Context ctx, SupplyManageCheckOption supplyManageCheckOption);
        IOperationResult GetSupplyManageMaterial(Context ctx, SupplyManageCheckOption supplyManageCheckOption);
    }

    public interface ISupplyManagementService
    {
        List<long> GetMaterialBySupply(Context ctx, long supplyManageId);
        List<long> GetNotExistSupplyMaterial(Context ctx, List<long> materialIds, long demandOrgId, List<long> supplyOrgIds);
        void SetMaterialSupply(Context ctx, List<long> mtrlIds, long supplyManageId);
    }

    public interface IWriteOffSchemeService
    {
        long GetDefaultSchemeId(Context ctx);
        void SaveDefaultSchemeId(Context ctx, long schemaId);
    }

    public interface IWriteOffService
    {
        IOperationResult DoWriteOff(Context ctx, WriteOffOption writeOffOption, List<DynamicObject> soData, List<DynamicObject> foData);
        IOperationResult GetFoScope(Context ctx, WriteOffOption writeOffOption);
        IOperationResult GetProgressRate(Context ctx, WriteOffOption writeOffOption);
        IOperationResult GetSoScope(Context ctx, WriteOffOption writeOffOption);
        IOperationResult GetWriteOffResult(Context ctx);
        IOperationResult GetWriteOffResult(Context ctx, bool isEnableMultiOrgWriteOff, long writeOffSchemeId);
    }
}
