// Stand-in for the application server: the types of this namespace that src/ uses, with only the members its calls need.
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core;
using Kingdee.BOS.Core.CommonFilter;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.NetworkCtrl;
using Kingdee.BOS.Core.Validation;
using Kingdee.BOS.Core.Warn.Enums;
using Kingdee.BOS.Core.Warn.Message;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.ENG.Calendar;
using Kingdee.K3.Core.MFG.EnumConst;
using Kingdee.K3.Core.MFG.SFC;
using Kingdee.K3.Core.MFG.SFC.FixWriteBack;
using Kingdee.K3.Core.MFG.SFC.OEECalculate;
using Kingdee.K3.Core.MFG.SFC.ParamOption;
using Kingdee.K3.Core.MFG.SFC.ParamValue;
using Kingdee.K3.Core.MFG.SFC.Print;
using Kingdee.K3.Core.MFG.SFC.ReworkManage;
using Kingdee.K3.Core.MFG.SFC.SFCStruct;
using Kingdee.K3.MFG.SFS.Common.Core.ParamValue;
using Kingdee.K3.MFG.SFS.Common.Core.ParamValue.DispatchConsole;
using Kingdee.K3.MFG.SFS.Common.Core.ReturnValue;

namespace Kingdee.K3.MFG.Contracts.SFC
{
    public interface IAlertBillService
    {
        double CalculateDisposeTime(Context ctx, long orgId, DateTime startTime, DateTime endTime);
        IOperationResult CreateNewAlertBill(Context ctx, DynamicObject EqmStatusChgLogData);
        string GetStaffIdByUseId(Context ctx, long userId);
        void SetAlertBillToDispose(Context ctx, List<DynamicObject> lstAlertBillObj, bool isNeedSave);
        void SetAlertBillToFinish(Context ctx, List<DynamicObject> lstAlertBillObj, bool isNeedSave);
        IOperationResult SubmitBillWithWorkFlow(Context ctx, DynamicObject alertBillObj, BusinessInfo businessInfo, OperateOption option);
        void UpdateAlertBillDataByOP(Context ctx, DynamicObject alertBillObj, long operDetailId);
    }

    public interface IAlertScheduleService
    {
        DynamicObject ParsingMessage(Context ctx, DynamicObject alertType, DynamicObject headType, DynamicObject messageEntry, string type);
        Dictionary<string, string> SendMessage(Context ctx, DynamicObject alertBill, List<UserMember> userMembers);
        List<WarnMessageVeriable> SolveFileds(Context ctx, List<WarnMessageVeriable> veriablelist, BusinessInfo dataSourceInfo);
    }

    public interface IDispacthRptPermService
    {
        List<long> GetDeptsWithDsptRptPerm(Context ctx, long orgId, long userId);
        List<long> GetWCsWithDsptRptPerm(Context ctx, long orgId, long userId, List<long> wcIds);
        bool HasDsptRptPerm(Context ctx, long orgId, long userId, long wcId);
    }

    public interface IDispatchDetailService
    {
        IOperationResult SetStatus(Context ctx, List<KeyValuePair<object, object>> pkEntryIdValues, string operation, OperateOption option);
        SFSValidateWorkAndTempCalendarResult ValidateWorkAndTempCalendar(Context ctx, SFSValidateWorkAndTempCalendarParam param);
    }

    public interface IExportLogService
    {
        void WriteLog(Context ctx, ExportLogInfo logInfo);
    }

    public interface IFixWriteBackService
    {
        IOperationResult Fix(Context ctx, FixWriteBackParam param);
        ExecuteProgressContext QueryProgress(Context ctx, string runId);
    }

    public interface IGetModelService
    {
        IDynamicFormModel GetModel(Context ctx, string formId);
    }

    public interface IMessageQueueService
    {
        IOperationResult DeleteData(Context ctx, DynamicObject initData, bool isHistory);
        IOperationResult DeleteData4FlexiblePrdLogAnalysis(Context ctx, List<DynamicObject> entryData);
        DynamicObject LoadData(Context ctx, DynamicObject initData, bool isHistory);
        DynamicObject LoadData(Context ctx, DynamicObject initData, string monitorType, bool isHistory);
        DynamicObjectCollection LoadData4LogAnalysis(Context ctx, DynamicObjectCollection initData, FlexibleLogAnalysisParam param);
        IOperationResult MoveFromHis(Context ctx, DynamicObject initData);
        IOperationResult ResetPending(Context ctx, DynamicObject initData);
        IOperationResult SetPending(Context ctx, DynamicObject initData);
    }

    public interface IOEECalculateService
    {
        Dictionary<string, decimal> CalcEqmEventDuration(Context ctx, long eqmId, DateTime calcTime);
        OEECalculateResult Calculate(Context ctx, OEECalculateOption option, OEECalculateParam param, Schedule schedule);
        OEECalculateResult Calculate(Context ctx, OEECalculateOption option, Schedule schedule);
        List<Tuple<DateTime, DateTime>> GetEqmShiftTime(Context ctx, long eqmId, DateTime calcTime);
    }

    public interface IOperOutGroupService
    {
        IOperationResult DoConfirm(Context ctx, DynamicObject billObj);
        IOperationResult UndoConfirm(Context ctx, List<DynamicObject> lstEntry);
    }

    public interface IOperProcBalanceService
    {
        Dictionary<string, DynamicObject> GetDefCurrencyAndExchangeTypeByBizOrgID(Context ctx, long orgId);
        decimal GetExchangeRate(Context ctx, long iCurrencyFromId, long iCurrencyToId, long iRateType, DateTime dTime);
        KeyValuePair<decimal, int> GetExchangeRateAndDecimal(Context ctx, long iCurrencyFromId, long iCurrencyToId, long iRateTypeId, DateTime beginDate, DateTime endDate);
    }

    public interface IOperUnitConvertService
    {
        decimal CalcBaseQty(Context ctx, long materialId, long prdUnitId, decimal unitTransHeadQty, decimal unitTransOperQty, decimal operQty, DynamicObject baseUniInfo);
        decimal CalcOperQty(Context ctx, long materialId, long prdUnitId, long baseUnitId, decimal unitTransHeadQty, decimal unitTransOperQty, decimal baseQty, DynamicObject operUnitInfo);
        decimal CalcProQtyByBase(Context ctx, long materialId, long prdUnitId, long baseUnitId, decimal baseQty);
        decimal CalcProQtyByOper(decimal unitTransHeadQty, decimal unitTransOperQty, decimal operQty, DynamicObject proUnitInfo);
    }

    public interface IOperWIPCheckService
    {
        List<DynamicObject> CreateCheckBill(Context ctx, FilterParameter filterParam, IEnumerable<DynamicObject> subEntryColls, string realWIPDefVal, string checkTranInQty, string checkMtrl, bool isAllCheck, string yearMonth, int rowLimit);
        DynamicObjectCollection GetOpInfoColls(Context ctx, FilterParameter filterParam, bool checkWippedData, string customizeFilter);
        List<DynamicObject> GetSubEntrys(Context ctx, DynamicObjectCollection opInfoColls, bool checkTranInQty, bool checkMtrl);
        DynamicObject[] SaveCheckBill(Context ctx, FormMetadata metadata, List<DynamicObject> bills);
    }

    public interface IOperationLogService
    {
        void WriteLog(Context ctx, string formId, object billId, string type, string content);
    }

    public interface IOperationPickMtrlService
    {
        IOperationResult GetOptPickMtrlData(Context ctx, List<long> optPlanOptIdLst);
        IOperationResult GetReinforceOptPickMtrlData(Context ctx, DynamicObject optPickMtrlData);
        IOperationResult GetSuitOptPickMtrlData(Context ctx, DynamicObject optPickMtrlData);
        Dictionary<long, decimal> GetUnPickedQty(Context ctx, List<long> optPlanOptIdLst);
        IOperationResult RefreshPickMtrlData(Context ctx, DynamicObject optPickMtrlData);
        IOperationResult SaveAndAuditPickReturnMtrl(Context ctx, DynamicObject[] returnMtrls, DynamicObject[] pickMtrls);
    }

    public interface IOperationPlanning4TransferService
    {
        void BulkUpdateSupplier(Context ctx, long supplierId, List<long> lstIds);
        bool CheckAuxProp(Context ctx, DynamicObject doInputAuxprop, DynamicObject doMaterial, long auxPropIdOfPrice);
        DynamicObject GetOperData(Context ctx, long operId);
        DynamicObjectCollection GetOutOperListByCurrInOp(Context ctx, DynamicObject operEntity);
        DynamicObject GetOutSrcDataByPriceList(Context ctx, DynamicObject optPlan, DynamicObject operData, DateTime billDate, string priceType, bool isFilterByOperUnit);
        DynamicObject GetOutSrcDataByPriceList(Context ctx, DynamicObject optPlan, DynamicObject operData, string priceType, bool isFilterByOperUnit);
        DynamicObjectCollection GetTransInOper(Context ctx, DynamicObject optPlan, string seqNumber, int transOutOperNumber);
        DynamicObjectCollection GetTransInOper(Context ctx, long transOutOperId);
        DynamicObjectCollection GetTransInOper4OutSrc(Context ctx, long transOutOperId);
        DynamicObjectCollection GetTransInOper4OutSrcReceive(Context ctx, long transOutOperId);
        string GetTransferType(Context ctx, long transOutOperId, long transInOperId);
    }

    public interface IOperationPlanningService
    {
        DynamicObject AddAlternativeSeq(Context ctx, DynamicObject dataEntity, DynamicObject seqData, decimal replaceQty);
        List<Dictionary<long, long>> BuildSpecifiedDicSeqOperIds(Context ctx, List<long> lstOperIds);
        void BulkEditBatchOperaPlanningFields(Context ctx, DynamicObject operPlanningBatchFields, List<long> lstSubEntryIds, List<long> lstHeadId, Dictionary<long, Tuple<decimal, decimal>> operExcessCtrlQty);
        IOperationResult CancelOper(Context ctx, DynamicObject dataEntity, IEnumerable<long> entryIds);
        IOperationResult DeleteMoOperationPlanning(Context ctx, List<DynamicObject> moEntrys);
        DynamicObjectCollection GetCurMoEntryCobys(Context ctx, long moEntryId);
        Dictionary<long, int> GetDetailDispByIds(Context ctx, List<long> detailIds);
        List<DynamicObject> GetDirectChildren(Context ctx, long parentOptPlanId);
        DynamicObject GetDirectParent(Context ctx, long childOptPlanId);
        string GetGeneTiming(Context ctx, List<DynamicObject> moEntrys);
        List<long> GetMoEntryId4OptPlanSplit(Context ctx, List<DynamicObject> lstmoEntry);
        List<DynamicObject> GetMoOperationPlanning(Context ctx, List<DynamicObject> moEntrys);
        DynamicObject GetNextOper(Context ctx, DynamicObject operPlanningInfo, string seqNumber, int operNumber);
        Dictionary<long, Dictionary<long, decimal>> GetPickedQty4SFC(Context ctx, Dictionary<long, Dictionary<long, ScrapQtyVO>> lstMoEntryId, List<long> excludeOptRptIds, Enums.Enu_MOPMCtrlItem ctrlItem);
        DynamicObject GetPrevOper(Context ctx, DynamicObject operPlanningInfo, string seqNumber, int operNumber);
        ExecuteProgressContext GetSchedulingProgress(Context ctx, string transactionID);
        Dictionary<string, object> IsAutoGetRouting(Context ctx, string billTypeId);
        bool IsAutoScheduling(Context ctx, List<DynamicObject> moEntrys);
        bool IsExistMoOperationPlanning(Context ctx, long moEntryId);
        bool IsExistMoOptPlanSplit(Context ctx, DynamicObject moEntry);
        bool IsExistOperationReport(Context ctx, long opId);
        bool IsProcessTrack(Context ctx, List<DynamicObject> moEntrys);
        List<ValidationErrorInfo> MoProcessHandle(Context ctx, List<DynamicObject> moEntrys, string operation);
        List<ValidationErrorInfo> MoProcessHandleValidate(Context ctx, List<DynamicObject> moEntrys, string operation);
        List<ValidationErrorInfo> MoValidateRouting(Context ctx, List<DynamicObject> moEntrys);
        bool OperStatusValidate(Context ctx, DynamicObject operationPlanning, List<string> statusList);
        IOperationResult ProcessScheduling(Context ctx, Dictionary<long, long> dicSeqOperIds, DynamicObject param, string transactionID);
        IOperationResult ProcessScheduling(Context ctx, List<string> pkIds, DynamicObject param, string transactionID);
        IOperationResult SetOperStatus(Context ctx, DynamicObject optPlanObj);
        IOperationResult SetStatus(Context ctx, List<KeyValuePair<object, object>> pkEntryIdValues, string operation);
        IOperationResult SetStatus(Context ctx, List<KeyValuePair<object, object>> pkEntryIdValues, string operation, OperateOption option);
        DynamicObject SyncOperationPlanning(Context ctx, DynamicObject bizDataObj, long routObjId);
        IOperationResult SyncOperationPlanning(Context ctx, List<DynamicObject> moEntrys);
        IOperationResult UnCancelOper(Context ctx, DynamicObject dataEntity, IEnumerable<long> entryIds);
        void UpdateBarCode(Context ctx, DynamicObject[] dyos);
        IOperationResult UpdateFirstAndStoreIn(Context ctx, DynamicObject optPlan, List<string> existFirst, List<string> existStoreIn);
        IOperationResult UpdateOperationPlanning(Context ctx, DynamicObject moChList, DynamicObject opDataList);
    }

    public interface IOperationReportGenerateService
    {
        IOperationResult GenerateOperationReport(Context ctx, DynamicObject[] dataEntitys, string parameters);
    }

    public interface IOperationReportService
    {
        void CalcActivityQty(Context ctx, DynamicObject operEntry);
        Dictionary<string, decimal> CalcOptRptActQty(Context ctx, DynamicObject OptRptOptInfo);
        Dictionary<string, decimal> CalcOptRptActQty4Pushed(Context ctx, DynamicObject OptRptOptInfo);
        void DeleteBarCodeAndPackaging(Context ctx, IEnumerable<object> optRptIds);
        void GenOptRptBarCode(Context ctx, object[] optRptIds, Dictionary<long, string> snIdAndTrackNumberProcessDic);
        void GenPackaging(Context ctx, DynamicObject[] optRptObjects);
        DynamicObjectCollection GetCheckType(Context ctx, string billNo, long seqNumber, long operNumber);
        DynamicObjectCollection GetDispatchData(Context ctx, long entryId);
        long GetMainSeqMOIDByMoEntry(Context ctx, long MoId, long MoEntryId);
        DynamicObjectCollection GetMoEntryCol(Context ctx, List<long> lstMoEntryId);
        DynamicObject GetMoEntryInfo(Context ctx, long MoEntryId);
        OperCharacteristic GetOperCharacteristic(Context ctx, long optPlanId, string seqNumber, int operNumber);
        DynamicObject GetOperNameByMOId(Context ctx, long moId, string seqNumber, int operNumber);
        long GetOptPlanByMoEntry(Context ctx, long MoId, long MoEntryId);
        DynamicObjectCollection GetOptPlanOptInfo(Context ctx, List<long> lstOptPlanOptId);
        DynamicObject GetOptPlanOptInfo(Context ctx, long optPlanOptId);
        DynamicObject GetOptPlanOptInfo(Context ctx, long OptPlanId, string seqNumber, int operNumber);
        DynamicObject GetOptPlanOptInfoById(Context ctx, long id);
        DynamicObject GetOptPlanOptInfoByMOEntryId(Context ctx, long moEntryId, string seqNumber, int operNumber);
        List<long> GetOptRptEntryIdsByMOEntryID(Context ctx, List<long> lstMoEntryId, bool isMoeId);
        ReportDelayAuditParam GetRptDelayAuditData(Context ctx, List<long> lstRptIds, List<long> lstRptEntryIds);
        bool IsNeedValidate(Context ctx, DynamicObject rptEntry);
        bool SetMoCoPrdStatus(Context ctx, long MoId, long MoEntryId, string status);
        bool SetMoEntryStatusById(Context ctx, long MoEntryId, string status);
        List<long> SetOptFCodeBySeq(Context ctx, List<long> seqIdList);
        void UpdateSrcRptDate(Context ctx, DateTime curTime, long srcRptId);
    }

    public interface IOperationTransferService
    {
        IOperationResult DeleteOperProcBalance(Context ctx, List<object> transIds, string srcFormId, Dictionary<long, long> srcIdDic);
        IOperationResult DeleteOperProcBalance4QM(Context ctx, string srcFormId, List<object> srcIds);
    }

    public interface IOptRpt2LotSNRelationService
    {
        IOperationResult GenLotSNRelation(Context ctx, List<long> rptBillEntryIds);
        IOperationResult GenLotSNRelation(Context ctx, long rptBillId, long rptBillEntryId);
        void UpdatePartLotSNRelation(Context ctx, long rptBillEntryId);
    }

    public interface IOptRptWriteBackService
    {
        void OptRptAutoCheckInspectionSheet(Context ctx, Dictionary<long, DynamicObject> dicRptEntrys);
    }

    public interface IPDAPrintService
    {
        Dictionary<string, List<HmiPrintDataInfos>> GetPrintingData(Context ctx, string macAddress, int count);
        DynamicObject LoadAllDatas(Context ctx);
    }

    public interface IPPBOMSMTService
    {
        IOperationResult GenerateDetails(Context ctx, DynamicObject ppbomSMTobj, List<long> selectedBomsmtIds);
        IOperationResult GeneratePPBomSMT(Context ctx, List<long> moEntryIds);
        List<DynamicObject> GetPPBomSMTObjs(Context ctx, List<long> moEntryIds);
    }

    public interface IProcessInspectService
    {
        void AutoJudgeInspectResult(Context ctx, DynamicObject itemEntity, DynamicObject checkSchemaSubEntry);
        void CalcFormula(Context ctx, string strExpress, DynamicObject checkSchemaSubEntry, List<DynamicObject> entries, ref List<DynamicObject> recordEntries);
        void CalcFormula(Context ctx, string strExpress, ref DynamicObject currentRecordEntry);
        DynamicObject CreateRecordObjectEntries(Context ctx, FormMetadata metadata, DynamicObject recordObj, DynamicObject checkSchemaEntry, DynamicObject secondGroup);
        DynamicObject CreateRecordObjectEntries(Context ctx, FormMetadata metadata, DynamicObject recordObj, DynamicObject checkSchemaEntry, DynamicObject secondGroup, bool isOnlyRecord);
        Dictionary<string, object> GetRecordObjectAndSecondGroups(Context ctx, string formId, long operId, long checkSchemaId, long checkSchemaEntryId);
    }

    public interface IReworkConsoleService
    {
        IOperationResult BatchCommitRejects(Context ctx, DynamicObject rejectsBatchObj);
        IOperationResult CodeReceive(Context ctx, List<string> codeLst);
        IOperationResult Copy(Context ctx, long oldReworkRptEntryId);
        IOperationResult ForceComplete(Context ctx, List<long> optRptEntryIdLst, bool isBatchOperation);
        IOperationResult GenRejectsBatch(Context ctx, object[] reworkRptIds, IEnumerable<long> srcRptEntryIds);
        List<DynamicObject> GetInputMaterialsBySn(Context ctx, long snId, bool isReworkMOBill);
        ScanMaterialInfo GetMaterialInfo(Context ctx, string code, long orgId);
        List<NetworkCtrlResult> GetOptPlanNoAndStartNetCtrl(Context ctx, long optRptId, long optRptEntryId);
        long GetProductInputMaterial(Context ctx, long rptEntryId);
        long GetProductInputMaterial(Context ctx, string trackNum, long processId);
        List<long> GetRejectIds(Context ctx, List<long> rptEntryIdLst);
        DynamicObjectCollection GetRejectInfo(Context ctx, long optId, long optEntryId);
        ReworkCompleteData GetReworkCompleteData(Context ctx, List<long> optRptEntryIdLst, bool isBatchOperation);
        ReworkConsoleData GetReworkConsoleData(Context ctx, bool isPad, long optRptEntryId, bool isBatchOperation, bool isPrdResetOper);
        ReworkConsoleData GetReworkConsoleData(Context ctx, long optRptEntryId, bool isBatchOperation);
        DynamicObjectCollection GetReworkOptRpt(Context ctx, RPTTaskCacheVO4ReworkConsole scanTaskObj);
        Dictionary<long, List<long>> GetReworkRptIdDics(Context ctx, List<long> optRptEntryIdLst);
        List<Tuple<long, string>> GetRptEntryIdLst(Context ctx, List<string> codeLst, string reworkStatus);
        List<long> GetRptIdLst(Context ctx, List<string> codeLst, ref long snId, ref long rptEntryId);
        bool IsLastOperFinish(Context ctx, long entryId);
        IOperationResult QualifiedRpt(Context ctx, List<long> optRptEntryIdLst, bool isBatchOperation);
        IOperationResult Receive(Context ctx, List<long> optRptEntryIdLst, bool isBatchOperation);
        IOperationResult Receive(Context ctx, bool isPad, List<long> optRptEntryIdLst, bool isBatchOperation);
        IOperationResult ReworkComplete(Context ctx, ReworkCompleteData reworkCompleteData, bool isBatchOperation);
        void RollBack(Context ctx, Tuple<DynamicObject, DynamicObject> tupObjs);
        SFSReturnInfo<SFSDefaultResult> ScanReport(Context ctx, string scanCode, RPTTaskCacheVO4ReworkConsole scanTaskObj, long equipmentId);
        IOperationResult UnComplete(Context ctx, List<long> optRptEntryIdLst, bool isBatchOperation);
    }

    public interface IReworkSeqService
    {
        IOperationResult CancelReworkSeq(Context ctx, DynamicObject reworkSeqObj, bool isBatchOperation);
        bool CheckDataAcOrder(Context ctx, DynamicObject reworkSeqObj, DynamicObject optPlanObj, DynamicObject rptEntry, IOperationResult result);
        IOperationResult GenReworkSeq(Context ctx, DynamicObject reworkSeqObj, bool isBatchOperation);
        IOperationResult GenReworkSeq(Context ctx, DynamicObject reworkSeqObj, bool isPad, List<SFSGetBadItemsResult> lstTypeSelectItems, bool isBatchOperation);
        IOperationResult GenReworkSeq(Context ctx, GenReworkSeqParam reworkSeqParam);
    }

    public interface IReworkSubstitutionService
    {
        IOperationResult CancelSubstitution(Context ctx, DynamicObject inputMaterialEntry);
        IOperationResult CreateFeedMtrlBill(Context ctx, DynamicObject obj);
        IOperationResult CreateReturnMtrlBill(Context ctx, DynamicObject obj);
        long GetProductMaterialId(Context ctx, long rptEntryId);
        SubstitutionData GetSubstitutionData(Context ctx, SubstitutionData initSubData, bool arg3);
        IOperationResult Substitution(Context ctx, SubstitutionData subData);
        IOperationResult UpdateRptInputMaterial(Context ctx, long rptEntryId);
    }

    public interface ISFCCommonService
    {
        double CalculateNeedDeducTime(Context ctx, CalendarParameter param, DateTime startTime, DateTime endTime);
        NetworkCtrlResult ClearAndStartScheduleNetCtrl(Context ctx, string interId, string scheduleName);
        void GenMtrlReturnBills(Context ctx, List<long> mtrlEntryIds);
        Dictionary<string, DynamicObject> GetAllMoBillType(Context ctx, string filter);
        string GetSpecResult(Context ctx, string key, string kdCText);
        List<SFCTimeZoneField> GetTimeZoneField(Context ctx, List<SFCTimeZoneSetting> timeZoneSettings, DateTime day);
        bool IsLastOper(Context ctx, long rptBillEntryId);
        bool IsReworkMO(Context ctx, long rptBillEntryId);
        bool IsSelectHMIParm(Context ctx, string userID, string formId, string buttonName);
        NetworkCtrlResult StartScheduleNetCtrl(Context ctx, string interId, string scheduleName);
    }

    public interface ISchedulingModelService
    {
        DynamicObject GetDefaultSchedulingModel(Context ctx, long useOrgId);
    }

    public interface IShopWorkBenchService
    {
        decimal GetDispatchedQtyByOperId(Context ctx, long operId);
        List<DynamicObject> GetOperationPlanByFilter(Context ctx, FilterParameter filterParameter);
        DynamicObject GetShopWorkBenchByOPlanId(Context ctx, long oplanId);
        bool IsExistOPlan(Context ctx, long oplanId);
    }

    public interface ITransSendMessageTestService
    {
        void TestSendMessage(Context ctx);
    }

    public interface IWarnParseService
    {
        WarnSchedule GetWarnScheduleById(Context ctx, string fid);
        WarnRunResult RunSchedule(Context ctx, Schedule schedule, WarnEnums.ExecuteType exeCuteType, Dictionary<string, string> parameters);
    }
}
