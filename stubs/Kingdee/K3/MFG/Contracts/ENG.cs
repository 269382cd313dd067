// Stand-in for the application server: the types of this namespace that src/ uses, with only the members its calls need.
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.List;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.ControlElement;
using Kingdee.BOS.Core.NetworkCtrl;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using Kingdee.K3.Core.MFG.ENG;
using Kingdee.K3.Core.MFG.ENG.BatchSubStitue;
using Kingdee.K3.Core.MFG.ENG.BomAuxPtyBulkEdit;
using Kingdee.K3.Core.MFG.ENG.BomBatchEdit;
using Kingdee.K3.Core.MFG.ENG.BomCost;
using Kingdee.K3.Core.MFG.ENG.BomModifyLog;
using Kingdee.K3.Core.MFG.ENG.BomTree;
using Kingdee.K3.Core.MFG.ENG.Calendar;
using Kingdee.K3.Core.MFG.ENG.Formula;
using Kingdee.K3.Core.MFG.ENG.MaterialSyncBom;
using Kingdee.K3.Core.MFG.ENG.MaterialTree;
using Kingdee.K3.Core.MFG.ENG.ParamOption;
using Kingdee.K3.Core.MFG.ENG.Parameter;
using Kingdee.K3.Core.MFG.ENG.ProductModel;
using Kingdee.K3.Core.MFG.ENG.ProductModel.Expression;
using Kingdee.K3.Core.MFG.ENG.SynBom;
using Kingdee.K3.Core.MFG.EnumConst;

namespace Kingdee.K3.MFG.Contracts.ENG
{
    public interface IBOMAuxPtyBulkEditService
    {
        void BatchUpdateAuxPtyValue(Context ctx, BomAuxPtyBulkEditOption option, IOperationResult operationResult);
        DynamicObjectCollection GetAuxPtyValueByMtrlId(Context ctx, long materialId);
        Dictionary<string, string> GetAuxPtysByMaterialId(Context ctx, long materialId);
        DynamicObjectCollection GetAuxPtysByMtrId(Context ctx, long materialId);
    }

    public interface IBOMService
    {
        IOperationResult Allocate(Context ctx, FormMetadata bomMeta, long bomId, long tgtOrgId, long createOrgId, string strTgtOrg);
        void CalMtrlAccuLeadTime(Context ctx);
        DynamicObject CreateBomViewByMaterialId(Context ctx, long materialId);
        List<long> GetAllBomIdByAuxProp(Context ctx, long lMaterialMasterId, long lOrgId, DynamicObject auxpropData, bool isShowApproved, bool isShowUsed);
        List<long> GetAllBomIdByAuxProp(Context ctx, long lMaterialMasterId, long lOrgId, long auxpropid, bool isShowApproved, bool isShowUsed);
        List<long> GetApprovedBomIdByOrgId(Context ctx, long lMaterialMasterId, long lOrgId, DynamicObject auxpropData);
        List<long> GetApprovedBomIdByOrgId(Context ctx, long lMaterialMasterId, long lOrgId, long auxpropid);
        List<DynamicObject> GetBOM(Context ctx, List<SelectorItemInfo> selFields, OQLFilter oFilter);
        DynamicObjectCollection GetBomBatchEditOrgs(Context ctx);
        IEnumerable<DynamicObject> GetBomEntryDatas(Context ctx, List<long> lstKeyId, bool isByEntityId);
        DynamicObjectCollection GetBomEntryDatasByIds(Context ctx, List<long> bomIds);
        DynamicObjectCollection GetChildParentBom(Context ctx, List<long> childMaterialId, List<long> childBomId);
        DynamicObject GetConfigBom(Context ctx, long bomId, out DynamicObject standBom);
        DynamicObjectCollection GetConfigBomForConfigTreeView(Context ctx, long materialId);
        IEnumerable<DynamicObject> GetDefCfgBoms(Context ctx, Dictionary<long, long> masterOrgIds);
        IEnumerable<DynamicObject> GetDefCfgBoms(Context ctx, List<Tuple<long, long, long>> masterOrgIds);
        IEnumerable<DynamicObject> GetDefCfgBomsId(Context ctx, Dictionary<long, long> dic);
        IEnumerable<DynamicObject> GetDefCfgBomsId(Context ctx, List<Tuple<long, long, long>> masterOrgIds);
        DynamicObject GetDefaultBom(Context ctx, long masterId, long lOrgId, int returnTag);
        DynamicObject GetDefaultBom(Context ctx, long masterId, long lOrgId, long auxpropId, int returnTag);
        long GetDefaultBomKey(Context ctx, DynamicObject materialObj, long lOrgId, int returnTag);
        long GetDefaultBomKey(Context ctx, DynamicObject materialObj, long lOrgId, long auxpropId, int returnTag);
        long GetDefaultBomKey(Context ctx, long masterId, long lOrgId, DynamicObject auxpropObject, Enums.Enu_BOMUse firstBomUse);
        long GetDefaultBomKey(Context ctx, long masterId, long lOrgId, Enums.Enu_BOMUse firstBomUse);
        long GetDefaultBomKey(Context ctx, long masterId, long lOrgId, int returnTag);
        long GetDefaultBomKey(Context ctx, long masterId, long lOrgId, long auxpropId, Enums.Enu_BOMUse firstBomUse);
        long GetDefaultBomKey(Context ctx, long masterId, long lOrgId, long auxpropId, List<Enums.Enu_BOMUse> bomUses, List<Enums.Enu_BOMCateGory> bomCategorys);
        long GetDefaultBomKey(Context ctx, long masterId, long lOrgId, long auxpropId, int returnTag);
        List<long> GetEcnIdByBomId(Context ctx, IEnumerable<long> bomIds);
        List<string> GetExtensionFieldPropNames(Context ctx);
        IEnumerable<DynamicObject> GetHightVersionBom(Context ctx, Dictionary<long, long> lstMasterOrgId);
        IEnumerable<DynamicObject> GetHightVersionBom(Context ctx, Dictionary<long, long> masterOrgIds, DynamicObjectType dynamicObjectType);
        IEnumerable<DynamicObject> GetHightVersionBom(Context ctx, List<Tuple<long, long, long>> lstMasterOrgId);
        IEnumerable<DynamicObject> GetHightVersionBom(Context ctx, List<Tuple<long, long, long>> masterOrgIds, DynamicObjectType dynamicObjectType);
        DynamicObject GetHightVersionBom(Context ctx, long masterId, long lOrgId);
        DynamicObject GetHightVersionBom(Context ctx, long masterId, long lOrgId, long auxpropId);
        List<long> GetHightVersionBomIdsByOrgIds(Context ctx, List<long> useOrgIds, bool onlyAudit);
        long GetHightVersionBomKey(Context ctx, long masterId, long lOrgId);
        long GetHightVersionBomKey(Context ctx, long masterId, long lOrgId, long auxpropId);
        List<DynamicObject> GetIsBaseCtrlLock(Context ctx, long createOrgId, long useOrgId);
        DynamicObject GetMoEntryBillSupplyorg(Context ctx, long mtrlId);
        DynamicObject GetMoEntryBillUnitid(Context ctx, long materialID);
        DynamicObjectCollection GetMtrlMster(Context ctx, IEnumerable<long> bomEntryIds);
        List<long> GetNoSynsUseOrgIds(Context ctx);
        DynamicObjectCollection GetPlmBom(Context ctx, long fMasterId);
        DynamicObjectCollection GetPlmMaterial(Context ctx, long fMasterId);
        List<DynamicObject> GetReplaceBomDatas(Context ctx, List<long> useOrgIds);
        DynamicObject GetSimpleHighVersionBom(Context ctx, long masterId, long lOrgId);
        DynamicObject GetSimpleHighVersionBom(Context ctx, long masterId, long lOrgId, long auxpropId);
        bool PermissionOperation(Context ctx, string FormIdConst, string SystemId, string OperationItemId);
        IOperationResult SaveStandBomsByCfg(Context ctx, DynamicObjectCollection lstCfgBomEntitys, OperateOption option, bool isSave);
    }

    public interface IBOMSynCheckService
    {
        IOperationResult BatchSaveBom(Context ctx, BusinessInfo bomBusinessInfo, Dictionary<long, string> bomIdVersions);
        void BatchSaveBomTask(Context ctx, BusinessInfo bomBusinessInfo, Dictionary<long, string> bomIdVersions, string taskId);
        IEnumerable<DynamicObject> GetDiffBomInfos(Context ctx, BomSynOption bomSynOption);
        IEnumerable<DynamicObject> GetDiffBomSylLableInfos(Context ctx, BomSynOption bomSynOption);
    }

    public interface IBOMSynUpdateService
    {
        bool IsGeneratePPBom(Context ctx, List<long> bomIds);
        IOperationResult SynsSubUpdatePPBom(Context ctx, List<DynamicObject> bomDatas, string conSultDate);
        IOperationResult SynsUpdatePPBom(Context ctx, List<DynamicObject> bomDatas, string conSultDate);
        void SynsUpdatePrdOrSubPpBom(Context ctx, List<DynamicObject> bomDatas, List<DynamicObject> plnDatas, List<DynamicObject> moDatas, List<DynamicObject> subDatas, string conSultDate, bool isSkipExpand, bool isNewOrder, string computerID);
        bool ValidateComBoReplace(Context ctx, DynamicObject bomData);
    }

    public interface IBaseActivityEditService
    {
        bool IsPhase(Context ctx, string number);
    }

    public interface IBatchSubStitueService
    {
        List<DynamicObject> GetSubStituteBomResult(Context ctx, BatchSubStitueOption batchSubStitueOption);
        void UpdateBomReplaceMaterial(Context ctx, List<long> bomIds, BatchSubStitueOption batchSubStitueOption, IOperationResult result);
        void UpdateBomReplaceMaterialForNew(Context ctx, List<long> bomIdsForOld, List<long> bomIdsForNew, BatchSubStitueOption option, IOperationResult result);
    }

    public interface IBomBatchEditService
    {
        void ClearDatas(Context ctx);
        IOperationResult GetCalcProgressRate(Context ctx, string computeId);
        void ReleaseRunResult(Context ctx, List<NetworkCtrlResult> networkCtrlResults, string computeId);
        IOperationResult RunSimulationBom(Context ctx, DynamicObject editDataObject, BomBatchEditOption option);
        IOperationResult SaveSimulationBomResult(Context ctx, List<long> simuBomIds, BomBatchEditOption option, List<NetworkCtrlResult> networkCtrlResults);
        IOperationResult ValidateBBEEditChildContentDataObject(Context ctx, DynamicObject bbeEditChildContentDataObject, OperateOption option);
        IOperationResult ValidateBBEFilterDataObject(Context ctx, DynamicObject bbeFilterDataObject, OperateOption option);
    }

    public interface IBomExpandDebugService
    {
        IEnumerable<DynamicObject> LoadData(Context ctx, DynamicObjectType dt, string strPkSql);
    }

    public interface IBomExpandMemService
    {
        void ClearBomExpandResult(Context ctx, MemBomExpandOption option);
        DynamicObject ExpandBomForward(Context ctx, List<DynamicObject> lstBomOpenSource, MemBomExpandOption option);
    }

    public interface IBomExpandService
    {
        void ExpandBomForward(Context ctx, List<DynamicObject> lstBomOpenSource, SqlBomExpandOption option);
    }

    public interface IBomModifyLogConfigService
    {
        IOperationResult GetFields(Context ctx, long orgId);
    }

    public interface IBomModifyLogService
    {
        IOperationResult GetEntityData(Context ctx, BomModifyLogOption option);
        void WriteBomModifyLog(Context ctx, ISaveDataSet bomModifyData, DynamicObject[] bomDatas);
    }

    public interface IBomQueryCostService
    {
        KeyValuePair<decimal, int> GetCurrencyRate(Context ctx, long sCurrency, long tCurrency);
        KeyValuePair<decimal, int> GetCurrencyRate(Context ctx, long sCurrency, long tCurrency, long bomUseOrgId);
        long GetMaterialID(Context ctx, long masterId, long userOrgId);
        List<PurReferPriceResult> GetPurLocCurrReferPrice(Context ctx, PurReferPriceArg priceArg);
        List<PurPriceResult> GetPurchaseLocCurrPriceList(Context ctx, PurPriceArgsPackage purPriceArgsPackage);
        IOperationResult GetQueryBomPrice(Context ctx, BomCostArgs bomCostArgs, List<DynamicObject> bomDatas);
    }

    public interface IBomQueryService
    {
        void ClearBomQueryResult(Context ctx, BomQueryOption option);
        List<EnumItem> GetAuxPropCollection(Context ctx, long mtrlId);
        List<DynamicObject> GetBOMEntityDatas(Context ctx, string bom_Number);
        List<DynamicObject> GetBomCobyData(Context ctx, List<long> lstBomId);
        List<DynamicObject> GetBomCobyDataContainNote(Context ctx, List<long> lstBomIds);
        List<DynamicObject> GetBomCobyDataForQuery(Context ctx, List<long> lstBomId, bool isBomCost);
        DynamicObject[] GetBomExpandData(Context ctx, SqlBomExpandOption option, List<DynamicObject> lstBomSource);
        List<DynamicObject> GetBomQueryBackwardDatas(Context ctx, List<DynamicObject> sourceData, BomQueryOption option, string strComputeId);
        List<DynamicObject> GetBomQueryBackwardItems(Context ctx, object filter);
        List<DynamicObject> GetBomQueryBackwardResult(Context ctx, List<DynamicObject> sourceData, BomQueryOption option);
        List<DynamicObject> GetBomQueryForwardResult(Context ctx, List<DynamicObject> sourceData, BomQueryOption option);
        List<DynamicObject> GetBomQueryForwardResult(Context ctx, List<DynamicObject> sourceData, MemBomExpandOption_ForPSV option);
        List<DynamicObject> GetBomQueryForwardResult_ForPSV(Context ctx, List<DynamicObject> sourceData, MemBomExpandOption_ForPSV option);
        List<DynamicObject> GetBomQueryForwardResult_ForPSVConvert(Context ctx, List<DynamicObject> sourceData, MemBomExpandOption_ForPSV option);
        List<DynamicObject> GetBomQueryIntegrationFullResult(Context ctx, List<DynamicObject> sourceData, MemBomExpandOption_ForPSV option);
        List<DynamicObject> GetBomQueryIntegrationResult(Context ctx, List<DynamicObject> sourceData, BomQueryOption option);
        List<DynamicObject> GetBomQueryIntegrationResult(Context ctx, List<DynamicObject> sourceData, MemBomExpandOption_ForPSV option);
        List<DynamicObject> GetBomQueryIntegrationResult(Context ctx, List<DynamicObject> sourceData, MemBomExpandOption_ForPSV option, Dictionary<string, object> cusParams);
        List<DynamicObject> GetBomQueryItems(Context ctx, object filter, string formId);
        List<DynamicObject> GetBomQueryItemsForUnForbid(Context ctx, object filter, string formId);
        List<DynamicObject> GetBomQuerySingleAndSkipFullResult(Context ctx, List<DynamicObject> sourceData, MemBomExpandOption_ForPSV option);
        List<DynamicObject> GetBomQuerySingleAndSkipResult(Context ctx, List<DynamicObject> sourceData, MemBomExpandOption_ForPSV option);
        List<DynamicObject> GetBomSimpleQueryForwardResult(Context ctx, List<DynamicObject> sourceData, MemBomExpandOption_ForPSV option);
        List<DynamicObject> GetBomSubStituteData(Context ctx, List<long> lstReplaceId);
        BomTreeMode GetBomTreeDataSoure(Context ctx, SqlBomExpandOption option, List<DynamicObject> lstBomSource);
    }

    public interface ICalendarService
    {
        Dictionary<long, CalendarCalcResultRowInfo> CalculateWorkCalendarDate(Context ctx, List<CalendarCalcRowInfo> lstCalRowData);
        IOperationResult CheckCreateCalendarShift(Context ctx, int operateCode, long lRuleId, List<DynamicObject> lstCalData, DynamicObject useOrg);
        void ClearPrivateShiftNoDiffCal(Context ctx);
        void CreateCalendar(Context ctx, CreateCalendarOption option);
        void ExtendCalendar(Context ctx, CreateCalendarOption option);
        DynamicObjectCollection GetIsWorkDay(Context ctx, List<long> lstFId, int iTypeCode, DateTime date);
        List<DynamicObject> GetLinkWorkCalendars(Context ctx, CreateCalendarOption calendarOption);
        List<DynamicObject> GetLinkWorkCalendars(Context ctx, long lRuleId, bool bRetriveDetail);
        IEnumerable<DynamicObject> GetNodeCustomCalendarData(Context ctx, AbstractBaseDataView calendarNodeData, long lStdCalendarId);
        DynamicObjectCollection GetResourceDiffQty(Context ctx, long resourceId, DateTime beginDate, DateTime endDate);
        long GetWorkCalendar(Context ctx, long eqmId, long wcId);
        DynamicObject GetWorkCalendarData(Context ctx, long lFId, Enums.Enu_CalendarOwnerLayerType iTypeCode);
        WorkCalTreeData GetWorkCalendarSetupTreeData(Context ctx, bool bForceRefreshCache, bool arg3);
        DynamicObject GetWorkDateEntityRowByEqmAndDate(Context ctx, long eqmId, long wcId, DateTime date);
        void UpdateCalendar(Context ctx, CreateCalendarOption option);
    }

    public interface IECNClearOldMtrlService
    {
        void Build(Context ctx, long changeOrgId, List<ECNClearOldMtrlBuildParam> buildParams, IOperationResult result);
        IOperationResult BuildSelectTran(Context ctx, long changeOrgId, List<ECNClearOldMtrlBuildParam> buildParams, bool isTran);
        bool DeleteLog(Context ctx, List<string> logIds);
        DynamicObjectCollection GetECNClearLogInfo(Context ctx, ECNClearLogQueryOption option);
        DynamicObjectCollection GetECNOldMaterialsStockQty(ECNClearOldMtrlOption option);
        DynamicObjectCollection GetECNStockInfo(ECNClearStockInfoOption option);
        List<DynamicObject> GetPredictInStockInfo(Context ctx, List<long> masterIds, List<long> stockOrgIds, List<long> stockStatus, long bomId, long auxPropId);
    }

    public interface IENGCommonService
    {
        int GetMaterialLeadTime(Context ctx, DynamicObject materialData, decimal dBaseNeedQty);
        int GetMaterialLeadTime(Context ctx, long lMaterialId, decimal dBaseNeedQty);
        int GetMaterialNoQCLead(Context ctx, DynamicObject materialData, decimal dBaseNeedQty);
        DynamicObject GetResourceQty(Context ctx, long lResId);
        DynamicObject GetShiftInfo(Context ctx, string shiftId);
        bool IsPrivateShift(Context ctx, string shiftId);
    }

    public interface IFormulaCalcService
    {
        List<FormulaCalcItem> ActivityQtyCalc(Context ctx, FormulaCalcParam calcParam, object arg3);
    }

    public interface ILabelTemplateService
    {
        DynamicObject GetLabelTemplate(Context ctx, long materialId, string groupType, long orgId, bool isFromCache);
        DynamicObject GetLabelTemplate(Context ctx, long materialId, string groupType, long orgId, bool isFromCache, string applyBill, string filter);
        Dictionary<string, Tuple<string, string>> GetParamValueMap(Context ctx, DynamicObject srcDyo, DynamicObject labelTempDyo);
    }

    public interface ILadderLossService
    {
        DynamicObjectCollection BatchGetBomData(Context ctx, List<long> materialIds);
        DynamicObjectCollection BatchGetBomData(Context ctx, string materialId);
        List<DynamicObject> GetBaseCtrlInfo(Context ctx, List<long> createOrgId, List<string> keys);
        DynamicObjectCollection GetBomData(Context ctx, long useorgId);
        DynamicObjectCollection GetBomData(Context ctx, long materialId, long useorgId);
    }

    public interface IMaterialDeleteQueryService
    {
        void CommitNetworkCtrl(Context ctx, List<NetworkCtrlResult> networkCtrlResults);
        List<BaseDataRefResult> GetExitsDataRefResults(Context ctx, string baseDataFromId, List<BaseDataRefItem> datas, List<long> ids);
        List<EnumItem> GetMtrlGroupEnumList(Context ctx);
        List<DynamicObject> GetMtrlObjs(Context ctx, List<string> useOrgIds, List<string> mtrlGroupIds, DateTime endDate);
        List<DynamicObject> GetNoRefMtrlObjs(Context ctx, List<DynamicObject> mtrObjs);
        List<long> StartNetworkCtrl(Context ctx, string operationKey, string operationName, List<long> mtrlIds, out List<NetworkCtrlResult> networkCtrlResults);
    }

    public interface IMaterialEditSyncBomService
    {
        IOperationResult GetCalcProgressRate(Context ctx, string computeId);
        IOperationResult RunSimulationBom(Context ctx, MaterialSyncBomOption option);
        IOperationResult SaveSimulationBomResult(Context ctx, List<long> simuBomIds, MaterialSyncBomOption option, List<NetworkCtrlResult> networkCtrlResults);
    }

    public interface IMaterialForbidQueryService
    {
        Dictionary<string, List<DynamicObject>> BuildEntity(Context ctx, List<BaseDataRefResult> listEntryFilter, MaterialForbidQueryOption option);
        IOperationResult BuildTabsEntity(Context ctx, List<BaseDataRefResult> bomrefResult, MaterialForbidQueryOption option, int flag);
        List<BaseDataRefResult> GetExitsDataRefResults(Context ctx, string baseDataFromId, List<BaseDataRefItem> datas, object[] ids);
        DynamicObjectCollection GetMaterialInfoByOrgAndMaterialId(Context ctx, MaterialForbidQueryOption option);
    }

    public interface IMaterialForbiddenQueryService
    {
        List<DynamicObject> GetForBiddenMtrlDatas(Context ctx, ForbiddenMtrlOption option);
        List<DynamicObject> GetForBiddenMtrlDatas(Context ctx, List<string> useOrgIds, List<string> mtrlGroupIds, DateTime endDate);
    }

    public interface IMaterialTreeService
    {
        MaterialTreeObject GetMaterialTree(Context ctx, List<object> materialIds, Dictionary<string, bool> isTreeNameItemsShow, string splitCode);
        MaterialTreeObject GetMaterialTree(Context ctx, List<object> materialIds, int nodeShowType);
    }

    public interface IMdlCfgExecuteService
    {
        MdlCfgOption ExecuteForBackGroundProcess(Context ctx, MdlCfgOption option);
        MdlCfgOption ExecuteStandStrategy(Context ctx, MdlCfgOption option);
    }

    public interface IMdlCfgService
    {
        JSONObject BuildCfgDataObj(Context ctx, DynamicObject cfgDynamicObject);
        JSONObject BuildDynFieldMdlFromPrdModeling(Context ctx, long prdMdlId);
        Tuple<BusinessInfo, LayoutInfo, LayoutInfo> BuildDynPanelBusiness(Context ctx, FormMetadata metaData, JSONObject mdlCfgJObject);
        JSONObject BuildEmptyCfgDataObject(Context ctx, long prdMdlId);
        JSONObject DeliverNewMdlVersion(Context ctx, JSONObject mdlCfgJObject, JSONObject cfgDataObj);
        JSONObject FormatCfgBillObj(Context ctx, DynamicObject cfgBillData);
        void UpdateCfgBillStatus(Context ctx, MdlCfgOption option);
        IOperationResult ValidateDynFlds(Context ctx, JSONObject prdMdlJObject, JSONObject cfgBillObj);
    }

    public interface IProductModelRuleService
    {
        List<AbstractModelExpression> GetConstraintData(Context ctx, DynamicObjectCollection conEntryDatas, bool isSHow);
        List<AbstractModelExpression> GetForMulaRuleData(Context ctx, DynamicObjectCollection forMulaEntryDatas, bool isSHow);
        IOperationResult GetModelVariableDatas(Context ctx, ModelVariableOption varOption);
        List<AbstractModelExpression> GetOperationData(Context ctx, DynamicObjectCollection operationEntryDatas, bool isSHow);
        List<AbstractRule> GetRuleByProductModelId(Context ctx, long productModelId);
        DynamicObjectCollection GetVariableType(Context ctx, ModelVariableOption varOption);
    }

    public interface IProductModelService
    {
        void DeletePrdModelExps(Context ctx, List<long> lstExpsId);
        long GetPrdModelBomId(Context ctx, long prdModelId);
        long GetPrdModelIdByMtrlId(Context ctx, long materialId, long userOrgId);
    }

    public interface IProductStructureViewService
    {
        DynamicObject FindDefBomByParentMaterial(Context ctx, long parentMaterialId);
        DynamicObjectCollection GetOrganization(Context ctx, string fromId, int supportPermissionControl, string subSystemId);
        void UpdateBomExpandPathSeq(Context ctx, string bomExpandId);
        int UpdateBomExpandTmpTableSourceInfo(Context ctx, string expandResultTableName, List<long> lstBomEntryId);
        void UpdateSupplyOrgId(Context ctx, Dictionary<long, long> dctEntryIdPrdOrgId);
    }

    public interface IRouteService
    {
        void BulkEditActivityQty(Context ctx, string fieldName, decimal fieldValue, List<long> lstSubEntryIs);
        void BulkEditBatchFields(Context ctx, DynamicObject routeBatchFields, List<long> lstSubEntryIds, List<long> lstHeadIds);
        void BulkEditField(Context ctx, string fieldName, object fieldValue, List<long> lstSubEntryIs);
        DynamicObject GetDefaultRoute(Context ctx, long useOrgId, long proDepartmentId, long materialId, decimal qty, DateTime startDate);
        DynamicObject GetDefaultRoute(Context ctx, long useOrgId, long proDepartmentId, long materialId, decimal qty, DateTime startDate, string produceType);
        long GetDefaultRouteKey(Context ctx, long useOrgId, long proDepartmentId, long materialId, decimal qty, DateTime startDate);
        long GetDefaultRouteKey(Context ctx, long useOrgId, long proDepartmentId, long materialId, decimal qty, DateTime startDate, string produceType);
        long GetDefaultRouteKey(Context ctx, long useOrgId, long proDepartmentId, long materialId, long bomId, long auxPropId, decimal qty, DateTime startDate, string produceType);
        List<Tuple<long, long, long, long>> GetDefaultRouteKeys(Context ctx, List<Tuple<long, long, long>> mtrlInfos, DateTime startDate, string produceType);
        long GetDefaultRoutingId(Context ctx, long useOrgId, long proDepartmentId, long materialId, long bomId, long auxPropId, decimal qty, DateTime startDate, string produceType, string moBillType, long prdUnitId);
        IOperationResult SetMaterialDefaultRoute(Context ctx, List<long> lstRouteId);
        IOperationResult SetMaterialDefaultRoute(Context ctx, string routeId);
    }

    public interface ISubStituteService
    {
        void AddBomEntryItem(Context ctx, List<DynamicObject> bomEntryData);
        void AddBomEntryItem(Context ctx, long replaceId, long groupNo, List<long> entryIds, List<long> keyEntryIds);
        DynamicObjectCollection GetBOMListMaterialListData(Context ctx, string BillPKId);
        DynamicObjectCollection GetBomChildEntryIDS(Context ctx, string materialIds, long useOrgID, long applicableBom);
        DynamicObjectCollection GetBomInfo(Context ctx, string entryIDs, string orderBy);
        long GetBomListMaxGroupNo(Context ctx, long replaceId);
        DynamicObjectCollection GetMainItemMaterialListData(Context ctx);
        DynamicObjectCollection GetSubItemMaterialListData(Context ctx, string BillPKId);
        DynamicObject GetSubStituteByFid(Context ctx, string BillPKId);
        DynamicObjectCollection GetSuitableBomIDS(Context ctx, string materialIDs, string entryIDs, int materialCount, int distinctItemCount);
        bool IsExcludeBomHasExists(Context ctx, DynamicObject billInfo);
        void RemoveBomEntryItem(Context ctx, List<DynamicObject> bomEntryData);
        DynamicObjectCollection SetReplaceGroupValue(Context ctx, DynamicObjectCollection ppbomEntries);
        void SetReplaceGroupValue(Context ctx, IEnumerable<DynamicObjectCollection> ppbomEntries);
    }

    public interface ISubStituteViewService
    {
        void CalSubsMaterialQty(Context ctx, DynamicObject subsData, DynamicObjectCollection repMainItems, DynamicObjectCollection repSubsItems);
        string CheckMainItemUnique(Context ctx, List<DynamicObject> mainItems, List<DynamicObject> subsItems);
        string CheckSubsItemUnique(Context ctx, List<DynamicObject> subsItems);
        ListSelBillShowParameter GetBomBillSelShowParam(Context ctx, List<string> mainItemRowIds, long bomId, string pageId);
        ListSelBillShowParameter GetBomBillSelShowParamForPZ(Context ctx, List<string> mainItemRowIds, long bomId, string pageId);
        List<string> GetNetworkCtrl(Context ctx, List<string> billIds, string netCtrlId);
        string GetSubStituteFilter(Context ctx, DynamicObject subData);
        IEnumerable<DynamicObject> GetSubstitueSchemeData(Context ctx, IEnumerable<DynamicObject> bomEntryLst);
        IEnumerable<DynamicObject> GetSubstitueSchemeDataForOther(Context ctx, IEnumerable<DynamicObject> selectEntryLst, string formID);
        List<DynamicObject> GetSubstitueSchemeDatas(Context ctx, IEnumerable<DynamicObject> bomEntryLst);
        Dictionary<string, DynamicObject> GetSubstitueSchemeDictData(Context ctx, IEnumerable<DynamicObject> bomEntryLst);
        Dictionary<string, List<DynamicObject>> GetSubstitueSchemeDictDatas(Context ctx, IEnumerable<DynamicObject> bomEntryLst);
    }

    public interface ISubstitutionSynBomService
    {
        IOperationResult GetSubStituteBomResult(Context ctx, SynBOMOption synBomOption);
    }

    public interface ITechDocService
    {
        List<DynamicObject> GetMOTechDoc(Context ctx, long orgId, long moEntryId, DateTime date);
        List<DynamicObject> GetTechDoc(Context ctx, long orgId, DateTime date);
        List<DynamicObject> GetTechDoc(Context ctx, long orgId, long materialId, DateTime date);
        List<DynamicObject> GetTechDoc(Context ctx, long orgId, long materialId, long processId, DateTime date);
        List<DynamicObject> GetTechDoc(Context ctx, long orgId, long materialId, long bomId, long processId, DateTime date);
        List<DynamicObject> GetTechDoc(Context ctx, long orgId, long routeId, string seqNumber, decimal operNumber, DateTime date);
    }

    public interface ITempCalService
    {
        List<DynamicObject> GetTempCalendars(Context ctx, List<long> lstEquIds, DateTime beginDate, DateTime endDate);
    }

    public interface IWorkCenterService
    {
        Dictionary<long, bool> GetIsExtensiveDeductMtrl(Context ctx, List<long> lstPrdLineIds);
        bool GetIsUseRealTimeCalc(Context ctx, long optPlanOptId);
        Dictionary<long, bool> GetIsUseRealTimeCalcByOptPlanOptIds(Context ctx, List<long> lstOptPlanOptId);
        DynamicObjectCollection GetUsingWCRoute(Context ctx, List<int> workcenterIDs);
        DynamicObjectCollection GetUsingWorkCenters(Context ctx, List<long> resIDs);
        DynamicObjectCollection GetUsingWorkCentersUnshared(Context ctx, List<long> resIDs);
        DynamicObjectCollection GetWorkCenterResource(Context ctx, List<long> workcenterIDs);
        void UpdateMOREMWorkShopId(Context ctx, IEnumerable<DynamicObject> moBills);
    }
}
