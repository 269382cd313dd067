// Stand-in for the application server: the types of this namespace that src/ uses, with only the members its calls need.
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.DI.Common.Core.DI.Mobile;
using Kingdee.K3.MFG.SFS.Common.Core.ParamValue;
using Kingdee.K3.MFG.SFS.Common.Core.ReturnValue;

namespace Kingdee.K3.MFG.Contracts.DI
{
    public interface IDICommonService
    {
        Dictionary<string, string> BuildMoData(Context ctx, DIOperInfo operInfo, DIEqmInfo eqmInfo, string userId);
        bool DIProjConfigNetIsWorkTest(Context ctx, long eqmId);
        void DISaveLog(Context ctx, long equipmentId, string detail, string logType, string exceptionType, DateTime startTime);
        void DeleteDeviceTagByProjName(Context ctx, List<string> lstProjectNames);
        void DeletePackageRptInfoLocalCache(Context ctx, long productLineId, long processId, long equipmentId);
        DynamicObjectCollection GetAuthoredUserId(Context ctx, long equipId);
        DIOperInfo[] GetDIOperInfo(Context ctx, IEnumerable<long> lstOperIds, bool isDisp);
        DIOperInfo[] GetDIOperInfoByBarCode(Context ctx, string barCode, long orgId, long eqmId, bool isFuzzy);
        DIOperInfo[] GetDIOperInfoByBarCodeWithoutStatusCheck(Context ctx, string barCode, long orgId, long eqmId);
        Tuple<decimal, decimal, decimal> GetDIOperQtyByEntryId(Context ctx, string taskType, long entryId);
        List<DynamicObject> GetEqmStatusChgLogQueryItems(Context ctx, object filter, string formId);
        IEnumerable<long> GetEquipmentByUserAuth(Context ctx, long userId);
        IEnumerable<long> GetEquipmentByUserAuth(Context ctx, long userId, long orgId);
        IEnumerable<long> GetEquipmentByUserAuth(Context ctx, long userId, long orgId, bool isNetWorking);
        List<string> GetExistSupervisoryUrl(Context ctx, List<DynamicObject> lstBDefines);
        bool GetGatcherCount(Context ctx, Dictionary<string, Dictionary<string, DITagInfo>> dicProjTags, string processType);
        Dictionary<string, Dictionary<string, List<DITagInfo>>> GetGatcherValue(Context ctx, Dictionary<string, Dictionary<string, DITagInfo>> dicProjTags, string processType);
        string GetOptPlanBillType(Context ctx, long optPlanId);
        Dictionary<string, SimplePassport> GetPassPortInfo(Context ctx);
        string GetProjectListUrl(Context ctx, long DISchemeId, string WebServiceIP, string InterfaceType);
        Dictionary<string, Dictionary<string, DITagInfo>> GetScheduleTag(Context ctx, string schemeName);
        DynamicObjectCollection GetShiftGroupInfo(Context ctx, long workShopId);
        DynamicObjectCollection GetSynProjects(Context ctx, long[] orgIds, long DISchemeId);
        Dictionary<string, DITagInfo> GetUnCompleteTag(Context ctx, Dictionary<string, DITagInfo> equmTagInfo);
        Dictionary<string, string> GetUserSecertAndUrl(Context ctx, string projectName, string InterfaceType);
        Dictionary<string, Dictionary<string, List<Tuple<string, bool, bool>>>> GetWhiteList(Context ctx);
        List<long> SaveGatcherValue(Context ctx, List<DITagInfo> lstTagInfo);
        void SaveInspectQueryBySnMo(Context ctx, List<string> serialNumbers, long type, List<long> moEntryIds, long orgId);
        bool SaveInspectQueryByTrackMo(Context ctx, List<string> serialNumbers, long type, List<long> moEntryIds, long orgId);
        void SaveMeterGatherHistoryByMoNo(Context ctx, string moNo);
        void SaveMeterGatherHistoryByTrackNo(Context ctx, string trackNo);
        void SaveMeterGatherRelation(Context ctx, Dictionary<long, Tuple<List<long>, string>> dicLink);
        void UpdateDeviceStatus(Context ctx, string projectName, string deviceName, string tagName, string currentStatus);
        void UpdateGatcherTraceNo(Context ctx, List<long> idList, string traceNo);
        void UpdateGatcherTraceNo(Context ctx, List<string> interIdList, string traceNo);
        void UpdateSecert(Context ctx, string strWSIP, string user, string secert);
        List<long> ValidateProjConfig(Context ctx, List<long> equipments, string interfaceType);
    }

    public interface IDIEquipmentService
    {
        IOperationResult[] BatchAutoGenSN(Context ctx, Dictionary<string, Tuple<long, long>> mtrlInfo);
        IOperationResult[] BatchAutoGenSN(Context ctx, Dictionary<string, Tuple<long, long>> mtrlInfo, Dictionary<long, Tuple<long, string>> lotInfo);
        IOperationResult[] BatchAutoGenSN(Context ctx, Dictionary<string, Tuple<long, long>> mtrlInfo, Dictionary<string, Tuple<long, string>> lotInfo);
        List<string> BatchTagDataGatherAndReport(Context ctx, List<long> eqmIds, bool isReport, bool isDatum);
        SFSReturnInfo<SFSDIDoWorkResult> DIDoWork(Context ctx, long operSeqId, long prdLineId, long psId, long equmId, Tuple<long, long, Dictionary<long, string>> empInfos, long doWorkEventId);
        void DIFreeWork(Context ctx, DIEqmInfo eqmInfo, DIOperInfo operInfo, long expTypeId, bool showDown, string abnormalReason);
        IOperationResult DIManualReportOper(Context ctx, DIHistoryTaskInfo taskInfo, string opId, string operId, string operRowIndex, string finishQty, bool isDefectRpt, DITagInfo tagInfo);
        void DIShutDown(Context ctx, DIEqmInfo eqmInfo, DIOperInfo operInfo, long expTypeId, string abnormalReason);
        IOperationResult DITaskTrans(Context ctx, List<long> eqmIds, long receiveUserId, long shiftGroupId, long shiftSliceId, List<long> empOperIds);
        IOperationResult DITaskTrans(Context ctx, List<long> eqmIds, long receiveUserId, long shiftGroupId, long shiftSliceId, List<long> empOperIds, bool isFlexible);
        void DeviceNetWorkingAndReport(Context ctx, List<long> lstEqmIds);
        List<string> DoGatherAndReport(Context ctx, List<DynamicObject> equmColls, bool isReport, bool isDatum);
        List<string> DoWorkExecute(Context ctx, DIOperInfo opInfo, DIEqmInfo eqmInfo);
        void EmpChangeExecute(Context ctx, DIOperInfo opInfo, DIEqmInfo eqmInfo);
        void EndTask(Context ctx, DIHistoryTaskInfo taskInfo, DIEqmInfo eqmInfo, DIOperInfo operInfo, string finishQty, bool isSingleAutoSwitch);
        Dictionary<long, DITaskInfo> GetDITaskDatas(Context ctx, List<long> equmIds);
        Dictionary<long, DIHistoryTaskInfo> GetDITaskDatasById(Context ctx, List<long> taskIds);
        List<ButtonInfo> GetDefaultHMIConfig(Context ctx, string type, bool isDI);
        List<SFSGetAlertTypeResult> GetEmpStatusType(Context ctx, long orgId, string alertTypeNumber, string alertTypeGroupId, string effectStatusType);
        List<SFSGetAlertTypeGroupResult> GetEmpStatusTypeGroup(Context ctx, long orgId, string effectStatusType);
        IEnumerable<DIEquipmentSummaryInfo> GetEquipmentInfo(Context ctx, IEnumerable<long> ids);
        DIEqmInfo GetEquipmentInfoById(Context ctx, long eqmId);
        DIEqumStatusLogInfo[] GetEquipmentStatusLog(Context ctx, List<long> eqmIds);
        DIEqumStatusLogInfo[] GetEquipmentStatusLog(Context ctx, List<long> eqmIds, long userId);
        string GetEqumNetworkStatus(Context ctx, long equmId);
        string GetEqumStatus(Context ctx, long equmId);
        DynamicObjectCollection GetEqumStatusLink(Context ctx, List<long> equmIdLst);
        DynamicObjectCollection GetFitEqumColl(Context ctx, long prdLineId, List<long> processIds);
        DynamicObjectCollection GetFitEqumColl(Context ctx, long equmId, long prdLineId, long processId);
        Dictionary<long, string> GetIsAutoGatherById(Context ctx, List<long> equmId);
        Dictionary<string, string> GetLatestGatherValueAndNameByEqmId(Context ctx, long eqmId);
        List<string> GetLatestGatherValueByEqmId(Context ctx, long eqmId);
        int GetNullEXPTYPEEqmStatusLogCount(Context ctx, List<long> eqmIds, long userId);
        decimal GetOEEDataByEqmId(Context ctx, long eqmId);
        List<long> GetPLIdsByResId(Context ctx, long resId);
        List<ProductionEvent> GetProdEventByEqmTask(Context ctx, long orgId, long eqmId, bool isDI);
        List<ProductionEvent> GetProductionEvent(Context ctx, long orgId, string effectStatusType, string alertTypeNumber, string alertTypeGroupId);
        long GetQualifiedCountByEqm(Context ctx, long eqmId);
        List<long> GetResourceIdsByEqmId(Context ctx, long eqmId);
        List<long> GetTaskGroupEqms(Context ctx, long opSeqId, long psId);
        decimal GetTotalDurationByEqmStatus(Context ctx, long eqmId, List<string> eqmStatus);
        void HandleEqumStutusLog(Context ctx, DIEqmInfo eqmInfo, DIOperInfo operInfo, List<DynamicObject> equmDyoLst, string status, bool needUpdateStatus, DateTime endChangeTime, long expTypeId);
        void HandlerDIChangeStatus(Context ctx, DIStatusChangeParam param);
        void InsertLogInfo<TResult>(Context ctx, string apiName, string requestId, string prarmInfo, SFSReturnInfo<TResult> returnInfo, DateTime startTime, DateTime endTime, string apiDescription);
        void RerecordEqumStatusLogEvent(Context ctx);
        void RerecordEqumStatusLogEvent(Context ctx, List<long> equmIds);
        IOperationResult SaveDITask(Context ctx, List<DynamicObject> equmDyoLst, Dictionary<string, string> moData, Dictionary<long, long> dicPsOperId, string taskType, string source);
        IOperationResult SaveDITask(Context ctx, List<DynamicObject> equmDyoLst, Dictionary<string, string> moData, string taskType, string source);
        IOperationResult SaveDITask(Context ctx, long opSeqId, long shiftGroupId, long shiftSliceId, Dictionary<long, string> dicEmpIdName, long psId, long equipmentId);
        IOperationResult SaveEqumStatusLog(Context ctx, DateTime changeTime, DIEqmInfo eqmInfo, DIOperInfo operInfo, string changeStatus, bool isSync, long expTypeId, string abnormalReason, Dictionary<string, object> extendFields);
        void SetDIMQLogInvalid(Context ctx, List<string> lstSFSMessageIds);
        void SetDIMQLogRead(Context ctx, List<string> lstSFSMessageIds);
        IOperationResult SetTagValueText(Context ctx, long equmId, string processType, string jsonParam, string CallMode);
        void SyncDITaskByLoginPL(Context ctx, SFSLoginPLParam sfsLoginPLParam);
        void UpdateAutoGather(Context ctx, long equmId, int isSelect);
        void UpdateEqumStatus(Context ctx, List<long> equmIds, string status);
        void UpdateEqumStatusLogEndTime(Context ctx, List<long> equmIds, DateTime endChangeTime);
        void UpdateEqumStatusLogExpType(Context ctx, List<long> equmIds, long expTypeId);
        void UpdateEqumStatusLogExpTypeByFID(Context ctx, List<long> Ids, long expTypeId);
        void UpdateGatherValueReasonByID(Context ctx, List<long> Ids, string reason);
        string ValidateEqumStatusLogExpType(Context ctx, List<long> equmIds);
        bool WorkFlowCheck(Context ctx, long equmId);
    }
}
