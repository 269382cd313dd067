// Stand-in for the application server: the types of this namespace that src/ uses, with only the members its calls need.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Contracts;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Enums;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.ConvertElement;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.Core.Metadata.FormElement;
using Kingdee.BOS.Core.NetworkCtrl;
using Kingdee.BOS.Core.Permission;
using Kingdee.BOS.Core.SqlBuilder;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.BD;
using Kingdee.K3.Core.MFG.Common;
using Kingdee.K3.Core.MFG.ENG.ParamOption;
using Kingdee.K3.MFG.Contracts.ENG;
using Kingdee.K3.MFG.Contracts.PLN;
using Kingdee.K3.MFG.Contracts.PRD;
using Kingdee.K3.MFG.Contracts.QM;
using Kingdee.K3.MFG.Contracts.SFC;
using Kingdee.K3.MFG.Contracts.SUB;

namespace Kingdee.K3.MFG.Contracts
{
    public interface IBGProgressService
    {
        IOperationResult CreateNewProgressLog(Context ctx, string computeNo);
        DynamicObject[] GetProgressDetails(Context ctx, string computeNo, int msgCount);
        string GetProgressStatus(Context ctx, string computeNo);
        int GetProgressValue(Context ctx, string computeNo);
        IOperationResult SetProgressDetail(Context ctx, DynamicObject progressDetailObject);
        void SetProgressStatus(Context ctx, string computeNo, string status, int progressValue);
    }

    public interface ICommonService
    {
        List<string> CheckInputFlexColumn(string curMaterialName, string curAuxPtyName, bool curIsCheckAffectPlan, DynamicObject item, Dictionary<long, string> dictAuxPropId, BusinessInfo flexBussiness);
        void ClearMFGCacheData(Context ctx);
        void ClearSystemProfileCacheData(Context ctx);
        IEnumerable<DynamicObject> CloneData(Context ctx, IEnumerable<DynamicObject> dataEntities, bool crateNew);
        void DeleteAllBusinessConflictData(Context ctx, string confilctFormId, string srcBillType);
        void DeleteAllBusinessConflictData(Context ctx, string confilctFormId, string srcBillType, long userId);
        void DeleteBusinessConflictData(Context ctx, List<long> confilctEntryIds, string confilctFormId, string srcBillType);
        void DeleteConflictData(Context ctx, List<long> confilctEntryIds, string confilctFormId);
        void DeleteTempFile(Context ctx, List<string> fileNameLst);
        DynamicObject DoFieldMapping(Context ctx, DynamicObject billLinkDataEntity, DynamicObject sourceDataEntity, DynamicObject targetDataEntity);
        List<NetworkCtrlResult> DoStartNetworkCtrl(Context ctx, BusinessInfo businessInfo, Dictionary<object, string> lstBillIdNum);
        List<NetworkCtrlResult> DoStartNetworkCtrlAll(Context ctx, BusinessInfo businessInfo, FormOperation operation, Dictionary<object, string> lstBillIdNum);
        void ExecuteTempFile(Context ctx, List<string> attID, bool downLoad, string token);
        void ExecuteTempFile(Context ctx, List<string> attID, string subPath, bool downLoad, string token);
        void ExecuteTempFileByFileId(Context ctx, string fileId, string subPath, bool downLoad, string token);
        List<DynamicObject> GenerateOrderChartDataObject(Context ctx, string billType, string rootBillEntryId, string billNo, int seq);
        Dictionary<long, long> GetAcctSysInfoByOrg(Context ctx, List<long> orgs);
        Dictionary<string, ConcurrentDictionary<string, List<long>>> GetBOMCache(Context ctx);
        List<DynamicObject> GetBaseBillInfo(Context ctx, string BillIdentity, List<SelectorItemInfo> selFields, string strFilter, string entityKey);
        BOSEnums.Enu_BaseDataPolicyType GetBaseDataPolicyType(Context ctx, string formId);
        Dictionary<long, string> GetBillType(Context ctx, List<long> fIds, string formId);
        List<DynamicObject> GetConflictData(Context ctx, List<DynamicObject> saveBills, string confilctFormId, FormMetadata conflictMetaData);
        ConvertRuleElement GetConvertRule(IDynamicFormView view, string sourceFormId, string targetFormId);
        List<long> GetCustIdsByCustMasterIds(Context ctx, List<long> custMasterIds);
        void GetDecimalGcb(decimal dec1, decimal dec2, out long num1, out long num2);
        long GetDefCurrencyAndExchangeTypeByBizOrgID(Context ctx, long subOrgId, long acctSystemId);
        bool GetDownloadStatus(Context ctx, string token);
        DynamicObjectCollection GetDynamicObjectCollection(Context ctx, QueryBuilderParemeter para, List<SqlParam> paramList);
        DynamicObjectCollection GetEntryIsForTansfer(Context ctx, List<long> entryIds, string tableName, string tableNameB);
        DynamicObject GetFieldMapping(Context ctx, string mappingName);
        DynamicObjectCollection GetMFGBusinessConflict(Context ctx, string bizBillType, string srcBillType);
        DynamicObjectCollection GetMFGBusinessConflict(Context ctx, string bizBillType, string srcBillType, List<long> orgIds);
        DynamicObjectCollection GetMFGOptionParam(Context ctx, long OptionId, string papamName);
        Dictionary<long, long> GetMaterialMasterid(Context ctx, List<long> lstMaterialId);
        DynamicObject GetMaterialStockFromProduce(Context ctx, long useOrgId, long materialId);
        DynamicObject GetMaterialStockFromStock(Context ctx, long useOrgId, long materialId);
        T GetMfgCommonParamByMeta<T>(Context ctx, string formId, string paramSetKey, string paramName, T defValue);
        List<string> GetNetWorkCtrlrecordsByFormId(Context ctx, string formId);
        List<string> GetNetworkCtrl(Context ctx, List<string> billIds, string netCtrlId);
        List<long> GetOrgByBizRelationOrgs(Context ctx, long sourceOrgId, List<long> bizRelationshipTypeIds);
        Dictionary<long, string> GetOrgName(Context ctx, List<long> orgIds);
        List<DynamicObject> GetPerMissionItem(Context ctx, List<string> permissionItemIds);
        List<long> GetPermissionOrg(Context ctx, BusinessObject bizObject, string permissionId);
        Dictionary<DynamicObject, string> GetPlanDimensionString(Context ctx, string curMaterialName, string curAuxPtyName, string bomName, string strMtoNoName, List<DynamicObject> rowData);
        void GetPureDecimalGcb(decimal dec1, decimal dec2, ref decimal num1, ref decimal num2);
        DynamicObjectCollection GetSaleOrderRootMOInfo(Context ctx, long soEntryId);
        DynamicObjectCollection GetSourceAuxDataByPolicy(Context ctx, string srcFormId, string curFormId, List<long> lstSrcEntityRowId, RelatedFlexGroupField flexField, out List<FieldMapElement> lstLockFieldMaps);
        DynamicObjectCollection GetSourceDataByPolicy(Context ctx, string srcFormId, string curFormId, List<long> lstSrcEntityRowId, List<string> lstlockFieldKey, out List<FieldMapElement> lstLockFieldMaps, LotField lockLotField);
        string GetSrcSplitBillFormId(Context ctx, string srcBillNo, long srcEntryId);
        List<DynamicObject> GetStockInfo(Context ctx, List<long> orgIds);
        List<DynamicObject> GetStockInfosByBizOrgRel(Context ctx, long orgId, long brTypePk, bool isPositive);
        DateTime GetSysDate(Context ctx);
        T GetSystemProfile<T>(Context ctx, long OrgId, string Category, string Key, T DefValue);
        Dictionary<string, UnitConvert> GetUnitConvertRates(Context ctx, List<string> lstRateKeys);
        List<DynamicObject> GetUserLinkInfo(Context ctx, long userId);
        void InsertBusinessConflictData(Context ctx, List<DynamicObject> savaData);
        bool IsEnabledForbidOrgQuery(Context ctx);
        bool IsMaterialInvptyAffectPlan(Context ctx, long masteriId, long useOrgId, long InvptyId, long materialId);
        void RefreshBomCache(Context ctx);
        void RefreshDataMapObject(Context ctx);
        void RemoveDownloadStatusDic(Context ctx, string token);
        void ResetBomCache(Context ctx);
        void UpdateConsumeAndNoInStockQty(Context ctx, Dictionary<long, string> DctMoeIdBillTypeIds);
    }

    public interface IECNOrderService
    {
        void CheckIsChange(Context ctx, FormOperation formOperation, DynamicObjectCollection entityCollection);
        void CheckIsChange(Context ctx, FormOperation formOperation, List<DynamicObject> entityCollection, bool isDelEcnEntry);
        IOperationResult EffectChange(Context ctx, BusinessInfo ecnBusinessInfo, DynamicObject ecnBillObject);
        Dictionary<long, long> GetBomChildReplaceKeyItemIds(Context ctx, ListSelectedRowCollection lsr);
        void GetECNChangeQuery(Context ctx, ECNQueryOption option);
        string GetECNQueryScript(Context ctx);
        string GetECNQuerySql(Context ctx, DynamicObject ecnQueryObj);
        Dictionary<long, long> GetEntryIdForChooseRep(Context ctx, ListSelectedRowCollection lsr);
        IOperationResult SimEffectChange(Context ctx, BusinessInfo ecnBusinessInfo, DynamicObject ecnBillObject);
    }

    public interface IECRApplyService
    {
        List<long> GetECREntryBomId(Context ctx, string ecrBillNo, IEnumerable<long> ecrEntryId);
    }

    public interface ITaskProgressService
    {
        void DeregisterTaskProgress(Context ctx, string taskId);
        TaskProgressItem GetTaskProgress(Context ctx, string taskId);
        TaskProgressItem RegisterTaskProgress(Context ctx, string taskId);
        void SetTaskProgressMessage(Context ctx, string taskId, string progressMessage);
        void SetTaskProgressValue(Context ctx, string taskId, int progressValue);
        void SetTaskReturnData(Context ctx, string taskId, IOperationResult result);
    }

    public interface ITaskProxyService
    {
        void StartTask(Context ctx, TaskProxyItem taskItem);
    }

    /// <summary>
    /// The manufacturing service factory: every contract service comes from the platform's
    /// ServiceFactory and goes back to it. Each named getter is GetService of its contract.
    /// </summary>
    public static class MFGServiceFactory
    {
        public static T GetService<T>(Context ctx)
        {
            return ServiceFactory.GetService<T>(ctx);
        }

        /// <summary>
        /// Hands the service back to the platform; a null service (one that was never got) is allowed.
        /// </summary>
        public static void CloseService(object service)
        {
            if (service != null)
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static IAlertBillService GetAlertBillService(Context ctx) => GetService<IAlertBillService>(ctx);
        public static IAlertScheduleService GetAlertScheduleService(Context ctx) => GetService<IAlertScheduleService>(ctx);
        public static IBOMAuxPtyBulkEditService GetBOMAuxPtyBulkEditService(Context ctx) => GetService<IBOMAuxPtyBulkEditService>(ctx);
        public static IBOMSynUpdateService GetBOMSynUpdateService(Context ctx) => GetService<IBOMSynUpdateService>(ctx);
        public static IBackFlushService GetBackFlushService(Context ctx) => GetService<IBackFlushService>(ctx);
        public static IBomQueryService GetBomQueryService(Context ctx) => GetService<IBomQueryService>(ctx);
        public static ICalendarService GetCalendarService(Context ctx) => GetService<ICalendarService>(ctx);
        public static ICommonService GetCommonService(Context ctx) => GetService<ICommonService>(ctx);
        public static IDispacthRptPermService GetDispacthRptPermService(Context ctx) => GetService<IDispacthRptPermService>(ctx);
        public static IDispatchDetailService GetDispatchDetailService(Context ctx) => GetService<IDispatchDetailService>(ctx);
        public static IECNClearOldMtrlService GetECNClearOldMtrlService(Context ctx) => GetService<IECNClearOldMtrlService>(ctx);
        public static IENGCommonService GetENGCommonService(Context ctx) => GetService<IENGCommonService>(ctx);
        public static IExportLogService GetExportLogService(Context ctx) => GetService<IExportLogService>(ctx);
        public static IFeedMtrlService GetFeedMtrlService(Context ctx) => GetService<IFeedMtrlService>(ctx);
        public static IFixWriteBackService GetFixWriteBackService(Context ctx) => GetService<IFixWriteBackService>(ctx);
        public static IFormulaCalcService GetFormulaCalcService(Context ctx) => GetService<IFormulaCalcService>(ctx);
        public static IOperationTransferService GetIOperationTransferService(Context ctx) => GetService<IOperationTransferService>(ctx);
        public static ITransSendMessageTestService GetITransSendMessageTestService(Context ctx) => GetService<ITransSendMessageTestService>(ctx);
        public static IWarnParseService GetIWarnParseService(Context ctx) => GetService<IWarnParseService>(ctx);
        public static IInStockService GetInStockService(Context ctx) => GetService<IInStockService>(ctx);
        public static IIssueMtrlQueryService GetIssueMtrlQueryService(Context ctx) => GetService<IIssueMtrlQueryService>(ctx);
        public static IMoBatchEditService GetMoBatchEditService(Context ctx) => GetService<IMoBatchEditService>(ctx);
        public static IMoBillListQueryService GetMoBillListQueryService(Context ctx) => GetService<IMoBillListQueryService>(ctx);
        public static IMoBillSplitService GetMoBillSplitService(Context ctx) => GetService<IMoBillSplitService>(ctx);
        public static IMoDirectSendingService GetMoDirectSendingService(Context ctx) => GetService<IMoDirectSendingService>(ctx);
        public static IMoReserveService GetMoReserveService(Context ctx) => GetService<IMoReserveService>(ctx);
        public static IMoRptService GetMoRptService(Context ctx) => GetService<IMoRptService>(ctx);
        public static IMoScheduleService GetMoScheduleService(Context ctx) => GetService<IMoScheduleService>(ctx);
        public static IMOService GetMoService(Context ctx) => GetService<IMOService>(ctx);
        public static IGetModelService GetModelService(Context ctx) => GetService<IGetModelService>(ctx);
        public static IPRDMonEndTransferService GetMonEndTransferService(Context ctx) => GetService<IPRDMonEndTransferService>(ctx);
        public static IMtrlDSDataSumCalcService GetMtrlDSDataSumCalcService(Context ctx) => GetService<IMtrlDSDataSumCalcService>(ctx);
        public static IOEECalculateService GetOEECalculateService(Context ctx) => GetService<IOEECalculateService>(ctx);
        public static IOperOutGroupService GetOperOutGroupService(Context ctx) => GetService<IOperOutGroupService>(ctx);
        public static IOperProcBalanceService GetOperProcBalanceService(Context ctx) => GetService<IOperProcBalanceService>(ctx);
        public static IOperUnitConvertService GetOperUnitConvertService(Context ctx) => GetService<IOperUnitConvertService>(ctx);
        public static IOperationLogService GetOperationLogService(Context ctx) => GetService<IOperationLogService>(ctx);
        public static IOperationPickMtrlService GetOperationPickMtrlService(Context ctx) => GetService<IOperationPickMtrlService>(ctx);
        public static IOperationPlanning4TransferService GetOperationPlanning4TransferService(Context ctx) => GetService<IOperationPlanning4TransferService>(ctx);
        public static IOperationPlanningService GetOperationPlanningService(Context ctx) => GetService<IOperationPlanningService>(ctx);
        public static IOperationReportGenerateService GetOperationReportGenerateService(Context ctx) => GetService<IOperationReportGenerateService>(ctx);
        public static IOperationReportService GetOperationReportService(Context ctx) => GetService<IOperationReportService>(ctx);
        public static IOptRpt2LotSNRelationService GetOptRpt2LotSNRelationService(Context ctx) => GetService<IOptRpt2LotSNRelationService>(ctx);
        public static IPCPlatFormService GetPCPlatFormService(Context ctx) => GetService<IPCPlatFormService>(ctx);
        public static IPPBOMService GetPPBOMService(Context ctx) => GetService<IPPBOMService>(ctx);
        public static IPRDInStkPickMtlService GetPRDInStkPickMtlService(Context ctx) => GetService<IPRDInStkPickMtlService>(ctx);
        public static IPickMtrlService GetPickMtrlService(Context ctx) => GetService<IPickMtrlService>(ctx);
        public static IPrepareMtrlService GetPrepareMtrlService(Context ctx) => GetService<IPrepareMtrlService>(ctx);
        public static IProductModelRuleService GetProductModelRuleService(Context ctx) => GetService<IProductModelRuleService>(ctx);
        public static IReturnMtrService GetReturnMtrService(Context ctx) => GetService<IReturnMtrService>(ctx);
        public static IReworkConsoleService GetReworkConsoleService(Context ctx) => GetService<IReworkConsoleService>(ctx);
        public static IReworkSeqService GetReworkSeqService(Context ctx) => GetService<IReworkSeqService>(ctx);
        public static IReworkSubstitutionService GetReworkSubstitutionService(Context ctx) => GetService<IReworkSubstitutionService>(ctx);
        public static ISUBBFReturnMtrlService GetSUBBFReturnMtrlService(Context ctx) => GetService<ISUBBFReturnMtrlService>(ctx);
        public static ISUBBackFlushService GetSUBBackFlushService(Context ctx) => GetService<ISUBBackFlushService>(ctx);
        public static ISUBCommonService GetSUBCommonService(Context ctx) => GetService<ISUBCommonService>(ctx);
        public static ISUBFeedMtrlService GetSUBFeedMtrService(Context ctx) => GetService<ISUBFeedMtrlService>(ctx);
        public static ISUBInStkPickMtlService GetSUBInStkPickMtlService(Context ctx) => GetService<ISUBInStkPickMtlService>(ctx);
        public static ISUBPPBOMService GetSUBPPBOMService(Context ctx) => GetService<ISUBPPBOMService>(ctx);
        public static ISUBPickMtrlService GetSUBPickMtrService(Context ctx) => GetService<ISUBPickMtrlService>(ctx);
        public static ISUBPickMtrlService GetSUBPickMtrlService(Context ctx) => GetService<ISUBPickMtrlService>(ctx);
        public static ISUBReqOrderSplitService GetSUBReqOrderSplitService(Context ctx) => GetService<ISUBReqOrderSplitService>(ctx);
        public static ISUBReturnMtrService GetSUBReturnMtrService(Context ctx) => GetService<ISUBReturnMtrService>(ctx);
        public static ISUBSetOfFeedMtrService GetSUBSetOfFeedMtrService(Context ctx) => GetService<ISUBSetOfFeedMtrService>(ctx);
        public static ISchedulingModelService GetSchedulingModelService(Context ctx) => GetService<ISchedulingModelService>(ctx);
        public static ISetOfFeedMtrService GetSetOfFeedMtrService(Context ctx) => GetService<ISetOfFeedMtrService>(ctx);
        public static ISetOfPickMtrService GetSetOfPickMtrService(Context ctx) => GetService<ISetOfPickMtrService>(ctx);
        public static IShopWorkBenchService GetShopWorkBenchService(Context ctx) => GetService<IShopWorkBenchService>(ctx);
        public static IStockInspectService GetStockInspectService(Context ctx) => GetService<IStockInspectService>(ctx);
        public static ISubBillListQueryService GetSubBillListQueryService(Context ctx) => GetService<ISubBillListQueryService>(ctx);
        public static ISubReqOrderReserveService GetSubReqOrderReserveService(Context ctx) => GetService<ISubReqOrderReserveService>(ctx);
        public static ISubReqOrderService GetSubReqOrderService(Context ctx) => GetService<ISubReqOrderService>(ctx);
        public static ISubStituteService GetSubStituteService(Context ctx) => GetService<ISubStituteService>(ctx);
        public static ITempCalService GetTempCalService(Context ctx) => GetService<ITempCalService>(ctx);
        public static ITraceMtrlQueryService GetTraceMtrlQueryService(Context ctx) => GetService<ITraceMtrlQueryService>(ctx);
    }
}
