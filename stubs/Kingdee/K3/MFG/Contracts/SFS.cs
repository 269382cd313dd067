// Stand-in for the application server: the types of this namespace that src/ uses, with only the members its calls need.
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.Bill;
using Kingdee.BOS.Core.CommonFilter;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.ENG.Calendar;
using Kingdee.K3.Core.MFG.SFC.ParamOption;
using Kingdee.K3.Core.MFG.SFS.CloudMQ.MessageInfo;
using Kingdee.K3.Core.MFG.SFS.ParamOption;
using Kingdee.K3.MFG.SFC.Common.Core.EnumConst.Mobile;
using Kingdee.K3.MFG.SFS.Common.Core.DTO;
using Kingdee.K3.MFG.SFS.Common.Core.Offline;
using Kingdee.K3.MFG.SFS.Common.Core.ParamValue;
using Kingdee.K3.MFG.SFS.Common.Core.ParamValue.SFSReplateMaterial;
using Kingdee.K3.MFG.SFS.Common.Core.ReturnValue;

namespace Kingdee.K3.MFG.Contracts.SFS
{
    public interface IInputMaterialsService
    {
        List<InputMaterialInfoDTO> GetInputMaterialInfoBySns(Context ctx, List<string> materialSNs, string materialType);
        List<DynamicObject> GetMaterialDym(Context ctx, List<long> mtrlIds);
        Dictionary<string, string> GetTrackNumberBySns(Context ctx, List<string> materialSNs, string materialType);
        Dictionary<string, string> GetTrackNumberBySns(Context ctx, List<string> materialSNs, string materialType, bool flag);
        string HandleInputMaterialWithoutMO(Context ctx, string trackNumber, List<InputMaterial> listData);
        bool IsInputMaterialIsSubstituted(Context ctx, string serialNo, string trackNo, long opSeqId);
        bool IsPrdSerial(Context ctx, long serialId, string serialNo);
    }

    public interface IOptRptService
    {
        Dictionary<long, long> GetInspcetIdByRptEntryId(Context ctx, List<long> entryIds);
        List<RptInspectInfoDTO> GetOptRptBillControlStatus(Context ctx, List<long> optRptEntryIds);
        List<DynamicObject> GetOptRptDetails4PDAService(Context ctx, string barCode, long userId, long createUserId, int dayPeriod, string doucmentState, bool isBatch);
        Dictionary<long, List<string>> GetOptRptEmpList4PDAService(Context ctx, List<long> entryIds);
        List<DynamicObject> GetReportInfo4PDAService(Context ctx, long userId, string beginDate, string endDate);
    }

    public interface ISFSApiExecuteService
    {
        SFSReturnInfo<SFSDefaultResult> Execute(Context ctx, string jsonParam, string apiName, string requestId, string apiDescritpion);
        SFSInnerReturnInfo<SFSDefaultResult> InnerCallExecute(Context ctx, string jsonParam, string apiName, string requestId, string apiDescritpion);
    }

    public interface ISFSApiReqLogService
    {
        int DeleteReqLogByDateTime(Context ctx, string formId, DateTime deleteTime);
    }

    public interface ISFSBarCodeExplainService
    {
        EqmBarCodeDTO EqmBarCodeExplain(Context ctx, string barCode, long orgId);
        List<MtrlBarCodeDTO> LotBarCodeExplain(Context ctx, string barCode, long orgId, List<long> mtrlId, bool isFuzzy);
        List<MtrlBarCodeDTO> LotBarCodeExplainN(Context ctx, string barCode, long orgId, string billName, long materialId);
        List<MtrlBarCodeDTO> MtrlBarCodeExplain(Context ctx, string barCode, long orgId);
        List<MtrlBarCodeDTO> MtrlBarCodeExplain(Context ctx, string barCode, long orgId, long productId, long outStockMaterialId);
        PrdLineBarCodeDTO PrdLineBarCodeExplain(Context ctx, string barCode, long orgId);
        ProcessBarCodeDTO ProcessBarCodeExplain(Context ctx, string barCode, long orgId);
    }

    public interface ISFSCacheManagerService
    {
        string AlertAgingProduce(Context ctx, Dictionary<string, Tuple<long, int>> opSeqIdAndProcessId);
        void AttachCachesByMO(Context ctx, List<long> moEntryIds);
        void AttachDIMQCache(Context ctx, SFSMessageInfo sfsMessageInfo);
        void AttachReInputMtrlCache(Context ctx, List<UpdateInputMaterialDTO> attachInputs, bool isAttchOriginalCache);
        void CachePersistenceByOpSeqId(Context ctx, List<long> opSeqIds);
        void CachePersistenceByTrackNumber(Context ctx, long moEntryId, string trackNumber);
        void ClearCachesByMO(Context ctx, List<long> moEntryIds);
        void ClearCachesByMO(Context ctx, List<long> moEntryIds, bool isMoFinish);
        void ClearCachesByMO(Context ctx, List<long> moEntryIds, bool isMoFinish, bool isClear);
        void ClearDIMQCacheByMessageId(Context ctx, List<string> lstMessageIds);
        void ClearMOTaskCache(Context ctx, List<long> lstOpSeqIds);
        void ClearMOTaskCache(Context ctx, List<long> lstOpSeqIds, bool isMoFinish);
        void ClearMOTaskCache(Context ctx, List<long> lstOpSeqIds, bool isMoFinish, bool isClear);
        void ClearRptTaskCacheLockStatus(Context ctx, long operSeqId, string trackNumber);
        void ClearUpdateOldInputMaterialInfoList(Context ctx, long moEntryId, string trackNo);
        void DisableRptTaskCache(Context ctx, long moEntryId, string trackNumber);
        void EnableRptTaskCache(Context ctx, long opSeqId, string trackNumber);
        void EquipmentCacheStartFinishUnPacking(Context ctx, long deviceId, bool IsStart);
        void FinishAgeingForPartProductSN(Context ctx, long auxEqmId, long processId, List<long> lstProductSnId);
        Dictionary<string, object> GenerateNewSeqNumber(Context ctx, long opPlanId);
        Dictionary<string, string> GenerateSamePackageRule(Context ctx, long OperSeqId);
        Dictionary<long, decimal> GetActualInputMaterialQty(Context ctx, long moEntryId, string trackNumber, long processId);
        Dictionary<long, int> GetActualParallelInputMaterialQty(Context ctx, long opseqId, long moEntryId, string trackNumber);
        Dictionary<string, object> GetAlertDataBySNNumber(Context ctx, string snNumber);
        int GetAllFinishQty4Process(Context ctx, long opSeqId, long processId);
        int GetAllOperQty4Process(Context ctx, long opSeqId, long processId);
        Tuple<int, int> GetAllOperQtyAndFinishQty4Process(Context ctx, long opSeqId, long processId);
        decimal GetAllProcessDefectQty(Context ctx, long opSeqId, long processId);
        decimal GetAllProcessDefectQtyByMo(Context ctx, long moEntryId, long processId);
        SFSGetMODataResult GetAutoPushedMoTaskData(Context ctx, long productLineId, long opSeqId, long processId);
        Dictionary<string, int> GetCacheCountDic(Context ctx);
        string GetCheckTypeByConId(Context ctx, string optCtrlCodeId);
        List<SFSMessageInfo> GetColorLightCacheByEqmIds(Context ctx, List<long> eqmIds);
        RPTTaskCacheVO4ReworkConsole GetCurCacheTaskBySerialNo(Context ctx, string serialNo);
        string GetDIRefreshMessageJsonByTask(Context ctx, long eqmId);
        string GetDIRefreshMessageJsonByTask(Context ctx, long opPlanSeqId, long psId, string trackNum, bool isBatchReport);
        List<SMTEquipmentInfoVO> GetEqmInfoFromWipCache(Context ctx, long moEntryId);
        List<SMTEquipmentInfoVO> GetEqmInfoFromWipCacheByMoId(Context ctx, long moEntryId);
        Tuple<string, string, int, int> GetEqmProcessStageInfo(Context ctx, long eqmId);
        int GetFinishQty4Process(Context ctx, long opSeqId, long processId);
        MOTaskCacheDTO GetFutureMOTaskCache(Context ctx, long prdLineId, long processId, double scheduleSeq);
        Dictionary<long, bool> GetInputMaterialIsSerial(Context ctx, string trackNumber, long processId);
        List<InputMaterialVO> GetInputMtrlByTrackNumber(Context ctx, long snId, string trackNumber, long moEntryId);
        List<InputMaterialVO> GetInputMtrlByTrackNumberFromDB(Context ctx, long snId, string trackNumber);
        List<InputMaterialVO> GetInputMtrlFromCacheByTrackNumber(Context ctx, long moEntryId, string trackNumber);
        List<Tuple<int, string>> GetInvalidReInputMtrls(Context ctx, Dictionary<int, InputMaterialVO> dicSeqInputMaterialVO);
        DynamicObject GetMOTaskCacheObj(Context ctx, long opSeqId);
        DynamicObject GetMOTaskCacheObj(Context ctx, long opSeqId, long processId);
        DynamicObject GetMOTaskCacheObj4FlexView(Context ctx, long opSeqId, long processId);
        MOPartInfo GetMOTaskCachePartInfo(Context ctx, long opSeqId);
        long GetMoEntryIdBySn(Context ctx, string sn);
        SMTMoInfoVO GetMoInfoFromWipCache(Context ctx, long equipmentId, string track);
        int GetOrderQtyByOpSeq(Context ctx, long opSeqId);
        List<SFSMessageInfo> GetPrintCacheByEqmIds(Context ctx, List<long> eqmIds);
        List<SFSMessageInfo> GetPrintCacheByUserId(Context ctx, long userId);
        decimal GetProcessDefectQty(Context ctx, long opSeqId, long processId);
        ProductDataDTO GetProductRelatedParam(Context ctx, long snId, string trackNumber);
        ProductDataDTO GetProductRelatedParam(Context ctx, string trackNumber);
        ProductDataInCacheParam GetProductSnIdFromCache(Context ctx, string trackNumber);
        Dictionary<string, List<SFSMessageInfo>> GetRefreshTipsCacheByEqmId(Context ctx, long eqmId);
        Dictionary<string, List<SFSMessageInfo>> GetRefreshTipsCacheByUserId(Context ctx, long userId);
        RptTaskCacheInfoDTO GetRptTaskCacheInfoDtoByTrackNo(Context ctx, long operSeqId, string trackNumber);
        SFSGetMODataResult GetSFSGetMODataResult(Context ctx, long opSeqId, long processId);
        Tuple<long, long, string> GetSeqIdAndNextPsIdBySerial(Context ctx, string serialNo, long oplanId);
        SiteWipCacheVO GetSiteWipCache(Context ctx, long feederId);
        List<SiteWipCacheVO> GetSiteWipCache4FlexibleUnload(Context ctx, long prdLineId, long processId, long equipmentId, string moNoSeq, string scanCode);
        SiteWipCacheVO GetSiteWipCacheByEqmTrack(Context ctx, long eqmId, string track);
        List<SiteWipCacheVO> GetSiteWipCacheByEquipmentId(Context ctx, long equipmentId);
        List<SiteWipCacheVO> GetSiteWipCacheByEqumId(Context ctx, long equipmentId);
        List<SiteWipCacheVO> GetSiteWipCacheByPrdLineId(Context ctx, long prdLineId);
        long GetTaskPrdSerialIDByTracknumber(Context ctx, long moEntryId, string trackNumber);
        Tuple<long, long> GetTaskProcessIdByTrackNumber(Context ctx, long moEntryId, string trackNumber);
        string GetTaskStatusByTrackNumber(Context ctx, long moEntryId, string trackNumber);
        string GetTrackNumBySerialNo(Context ctx, string serialNo);
        string GetTrackNumberBySNNumber(Context ctx, string serialNo);
        List<UpdateOldInputMaterialInfo> GetUpdateOldInputMaterialInfoList(Context ctx, long moEntryId, string trackNo);
        bool HasBindProduct(Context ctx, long opSeqId, string trackNumber);
        void InitEquipmentCaches(Context ctx);
        bool IsReuseBySerialNo(Context ctx, string serialNo);
        bool IsRptTaskCacheCanReport(Context ctx, long operSeqId, string trackNumber);
        bool IsRptTaskCacheManualReport(Context ctx, long operSeqId, string trackNumber, bool isBadRpt, ref bool isCanManualRpt, ref string errorMsg);
        bool IsScrapBySerialNo(Context ctx, string serialNo);
        bool IsShowBRDButtonByOpSeqId(Context ctx, long opSeqId);
        bool JudgeIsCanUnpack(Context ctx, long eqmId, long psId);
        bool JudgeIsScrapBySerialNo(Context ctx, string serialNo);
        DynamicObject LoadAllCacheDatas(Context ctx);
        DynamicObject LoadAllCacheDatasByFilter(Context ctx, FilterParameter filterParam);
        DynamicObjectCollection LoadAllEqmCaches(Context ctx);
        DynamicObjectCollection LoadAllMOTaskCache(Context ctx);
        DynamicObjectCollection LoadAllMOTaskCacheByFilter(Context ctx, FilterParameter filterParam);
        DynamicObjectCollection LoadAllPreLoadCaches(Context ctx);
        DynamicObjectCollection LoadAllSerCaches(Context ctx);
        void PushPackMessageToQueueByTrack(Context ctx, long moEntryId, string trackNumber, SFSLoginPLParam loginPlParam);
        DynamicObject QueryCacheDataBySNNumber(Context ctx, long orgId, string snCode);
        void RPTTaskBadPassStationByInspect(Context ctx, List<long> moEntryIds, List<string> lstTrackNumbers);
        void RPTTaskPassStationByInspect(Context ctx, List<long> moEntryIds, List<string> lstTrackNumbers);
        void RefreshInputMtrlByReplace(Context ctx, long moEntryId, string traceNo);
        void ResetRptTaskCacheLockUser(Context ctx, long operSeqId, string trackNumber);
        bool ResetWorkCount(Context ctx, long eqmId);
        string ReturnBoxNumberByTrackNumber(Context ctx, long moEntryId, string traceNo);
        string ReturnEqmTaskType(Context ctx, long deviceId);
        List<SFSGetOPlanSeqResult> ReturnGetOPlanSeqResults(Context ctx, long moEntryId);
        void RevertInputMtrlCache(Context ctx, List<UpdateInputMaterialDTO> inputs);
        SFSReturnInfo<SFSDefaultResult> RptBillORBadRptBill(Context ctx, JSONObject paraObj);
        void SendDIMessage(Context ctx, long orgId, string messageType, string messageContent, long deviceId, string businessType, string receiveDimension, string prdTrackNo, string prdSerialNo);
        void SendRefreshFormMsg(Context ctx, long orgId, string featureFlag, long deviceId, string traceNo, string prdSerialNo);
        bool SetEqmProcessStage(Context ctx, long eqmId, string stage);
        bool SetEqmProductType(Context ctx, long eqmId, string type);
        void SetMaterialStateBySerialNo(Context ctx, List<string> serialNoLst, string materialState);
        void SetMaterialStateBySerialNo(Context ctx, List<string> serialNoLst, string materialState, long orgId);
        int SetPackageReworkByTrack(Context ctx, long moEntryId, string trackNumber, long processId);
        void SynEqmCaches(Context ctx, List<long> lstEqmIds);
        void UpdateAllCacheByOpSeq(Context ctx, List<long> lstOpSeqIds);
        void UpdateCacheByFirstInspect(Context ctx, long opSeqId, long psId, string firstCheckStatus);
        void UpdateCacheByInStock(Context ctx, List<long> moEntryIds, List<string> lstTrackNumbers);
        void UpdateCacheByNewReworkSeq(Context ctx, long opSeqId, string trackNumber, bool isForward);
        void UpdateCacheByQualifiedRpt(Context ctx, QualifiedRpt4PCReworkObjectDTO qualifiedRpt4PcReworkDto, bool initCall);
        void UpdateCacheByQualifiedRpt(Context ctx, long opSeqId, int opNo, int qty);
        void UpdateCacheByQualifiedRpt(Context ctx, long opSeqId, string trackNumber);
        void UpdateCacheByReworkSeq(Context ctx, long opSeqId, int qty);
        void UpdateCacheByReworkSeq(Context ctx, long opSeqId, long psId, string trackNumber, bool isForward);
        void UpdateCacheByReworkSeqCommon(Context ctx, GenReworkSeq4PCReworkObjectDTO genReworkSeq4PcReworkDto, bool initCall);
        void UpdateInputMtrlReworkHandleType(Context ctx, List<UpdateInputMaterialDTO> updateInputs);
        void UpdateMOCacheBoxStdQtyBySeq(Context ctx, long opSeqId, int boxStdQty);
        List<long> UpdateMOTaskCacheByOpSeq(Context ctx, List<long> lstOpSeqIds);
        List<long> UpdateMOTaskCacheByOpSeq(Context ctx, List<long> updateOpSeqIds, List<long> registerOpSeqIds);
        void UpdateMessageByKeyBadHandle(Context ctx, long moEntryId, string trackNumber, List<UpdateOldInputMaterialInfo> lstUpdateOldInputMtrlInfo);
        List<string> UpdatePreLoadTrackIndexCacheByOpSeq(Context ctx, List<long> lstOpSeqIds);
        List<long> UpdateRptTaskCacheByOpSeq(Context ctx, List<long> lstOpSeqIds);
        List<string> UpdateSerialNoIndexCacheByOpSeq(Context ctx, List<long> lstOpSeqIds);
        List<string> UpdateSiteWIPCacheByOpSeq(Context ctx, List<long> lstOpSeqIds);
        bool ValidateCache(Context ctx, long moEntryId, string trackNumber, long processId);
        bool ValidtorMtrid(Context ctx, long opSeqId, long mtrId, long PsId);
    }

    public interface ISFSCommonService
    {
        void ClearTempFilePathOutOfDateFiles(Context ctx);
        void EndTaskWithoutCaches(Context ctx, long eqmId, long productLineId, long processId);
        string GetHMIFuncAuthPassword(Context ctx, string interfaceObjects, string btnName, long workCenter);
        void HandleEqumStatusLogCurStatusToCurStatus(Context ctx, long equipmentId, long wcId, long operSeqId, long psId);
        IOperationResult SaveLinkStartDITask(Context ctx, long opSeqId, long shiftGroupId, long shiftSliceId, Dictionary<long, string> dicEmpIdName, long psId, long equipmentId);
        bool ValidateCanSelMo(Context ctx, long opSeqId, long psId, long equipmentId);
    }

    public interface ISFSDiscreteService
    {
        Tuple<double, double> CalcUserTaskActualWorkTime(Context ctx, bool isDispatch, long entryId, DateTime finishTime, CalendarParameter calendarParam, long serialid);
        bool CanGenInputMaterial(Context ctx, long optPlanId, long optPlanOptId, long snId, out string message, out string prdTrackNo);
        void CloseUserTaskRecord(Context ctx, List<long> operIds);
        IOperationResult CreateFeedMtrl(Context ctx, FeedMtrlParam feedMtrlParam);
        IOperationResult CreatePickMtrl(Context ctx, PickMtrlParam pickMtrlParam);
        IOperationResult CreateReturnMtrl(Context ctx, ReturnMtrlParam returnMtrlParam);
        void DeleteRefreshViewData(Context ctx, long operId, string formId);
        int DeleteUserBillStatusTime(Context ctx, bool isDispatch, long pkId, bool onlyCurrentUser);
        DynamicObject[] GetAgentEmpList(Context ctx, ref Dictionary<object, long> empUserId);
        DynamicObject[] GetCheckedOptRptDatas(Context ctx, string barCode);
        Tuple<int, int> GetDispOperTaskSummary(Context ctx);
        ExtendedDataEntity[] GetDispatchDataByBarCode(Context ctx, string barCode);
        ExtendedDataEntity[] GetDispatchDataByBarCode(Context ctx, string barCode, bool isFuzzy);
        ExtendedDataEntity[] GetDispatchDataByBarCode(Context ctx, string barCode, bool isFuzzy, bool isWorkReport);
        ExtendedDataEntity[] GetDispatchDataByBarCode(Context ctx, string barCode, bool isFuzzy, bool isPda, bool? isBatch);
        DynamicObject[] GetDispatchDataByBarCodeAndStatusWithUserTask(Context ctx, bool isInUserTask, string barCode, int flag);
        ExtendedDataEntity[] GetDispatchDataByGroupId(Context ctx, long groupId);
        DynamicObject[] GetDispatchDataByStatus(Context ctx, string currScancode, int flag, bool isFuzzy, bool isPda, bool? isBatch, List<string> selKeys);
        DynamicObject[] GetDispatchDataByStatus(Context ctx, string currScancode, int flag, bool isFuzzy, bool IsWorkReportAgent, List<string> selKeys);
        DynamicObject[] GetDispatchDataByStatus(Context ctx, string currScancode, int flag, bool isFuzzy, List<string> selKeys);
        DynamicObject[] GetDispatchDataByStatus(Context ctx, string currScancode, int flag, List<string> selKeys);
        DynamicObject[] GetDispatchDatasByGroupId(Context ctx, long groupId, List<string> selKeys);
        ExtendedDataEntity[] GetDispatchDatasMouldOut(Context ctx, List<long> lstMatIds, long processId, bool isEdit, List<string> selKeys);
        ExtendedDataEntity[] GetDispatchDatasMouldOutByGroupId(Context ctx, long groupId, List<string> selKeys);
        ExtendedDataEntity[] GetDispatchedOperPlanningDatas(Context ctx, List<string> selKeys, List<string> dispSelKeys);
        ExtendedDataEntity[] GetDispatchingOperPlanningDatas(Context ctx);
        DynamicObject[] GetDoingDispatchDatas(Context ctx, List<string> selKeys);
        DynamicObject[] GetDoingDispatchDatas(Context ctx, bool IsWorkReportAgent, List<string> selKeys);
        DynamicObject[] GetDoingDispatchDatas(Context ctx, bool isPda, bool? isBatch, List<string> selKeys);
        DynamicObject[] GetDoingDispatchDatasWithUserTask(Context ctx, bool isInUserTask, bool isJoinOperateRecord);
        int GetDoingMOCount(Context ctx);
        DynamicObject[] GetDoingMoDatas(Context ctx, string workShopIDs, List<string> selKeys, bool isDiscrete);
        DynamicObject[] GetDoingOperPlanningDatas(Context ctx, List<string> selKeys);
        DynamicObject[] GetDoingOperPlanningDatas(Context ctx, bool isPda, bool? isBatch, List<string> selKeys);
        DynamicObject[] GetDoingOperPlanningDatas(Context ctx, string runId, List<string> selKeys);
        DynamicObject[] GetDoingOperPlanningDatasWithUserTask(Context ctx, bool isInUserTask, bool isJoinOperateRecord);
        DynamicObject[] GetDoneDispatchDatas(Context ctx);
        DynamicObject[] GetDoneMoDatas(Context ctx, string workShopIDs, List<string> selKeys);
        DynamicObject[] GetDoneOperPlanningDatas(Context ctx, List<string> selKeys);
        DynamicObject[] GetDoneOperPlanningDatas(Context ctx, bool isPda, bool? isBatch, List<string> selKeys);
        DynamicObject[] GetDoneOperPlanningDatasWithUserTask(Context ctx, bool isInUserTask, bool isJoinOperateRecord);
        DynamicObject[] GetEmpList(Context ctx, string employeeFilterParam, long resourceId, bool isExist, long workCenterId, long prdOrgId, List<string> selKeys, string barcode);
        DynamicObject[] GetEqmList(Context ctx, string employeeFilterParam, long resourceId, bool isExist, long workCenterId, long prdOrgId, List<string> selKeys, string barcode);
        DynamicObject[] GetFinishedDispatchDatas(Context ctx, List<string> selKeys);
        DynamicObject[] GetFinishedDispatchDatas(Context ctx, bool IsWorkReportAgent, List<string> selKeys);
        DynamicObject[] GetFinishedDispatchDatas(Context ctx, bool isPda, bool? isBatch, List<string> selKeys);
        DynamicObject[] GetFinishedDispatchDatasWithUserTask(Context ctx, bool isInUserTask, bool isJoinOperateRecord);
        DynamicObject[] GetFirstInOperPlanningDatas(Context ctx, List<string> selKeys, string barCode);
        ExtendedDataEntity[] GetInpectOperPlanDataByBarCodeAndStatus(Context ctx, string barCode, List<string> statusLst, string inspectProcessFormId, List<string> selKeys, bool isDisp);
        ExtendedDataEntity[] GetInpectOperPlanDataByBarCodeAndStatusAndOperIds(Context ctx, string barCode, List<string> statusLst, List<long> operIds, string inspectProcessFormId, List<string> selKeys, bool isDisp);
        ExtendedDataEntity[] GetInpectOperPlanDataByBarCodeAndStatusAndOperIds(Context ctx, string barCode, List<string> statusLst, List<long> operIds, string inspectProcessFormId, bool isFuzzy, List<string> selKeys, bool isDisp);
        ExtendedDataEntity[] GetInpectOperPlanDataByStatus(Context ctx, List<string> statusLst, List<string> selKeys, bool isDisp);
        ExtendedDataEntity[] GetInspectBillDatas(Context ctx, bool isUnInspect, int dayCountOfInspected, bool isOnlyShowCurrentUser, string barCode, bool srcBillIsOptRpt, bool isFirstInspect, List<string> selKeys);
        int GetInstoreMOSummary(Context ctx);
        DynamicObject[] GetInstoreMoDatas(Context ctx, List<string> selKeys);
        Tuple<int, int> GetMOTaskSummary(Context ctx, bool isToDoMo, bool isDiscrete);
        ExtendedDataEntity[] GetMoDataByBarCode(Context ctx, string barCode, string workShopIDs, List<string> selKeys, bool isFuzzy);
        DynamicObject[] GetMoDataByBarCode4Simple(Context ctx, string barCode, string workShopIDs, List<string> selKeys, MobileEnums.MOFilterType moFilterType);
        ExtendedDataEntity[] GetMoDataByBillNo(Context ctx, string moBillNo, string workShopIDs, List<string> selKeys, bool isFuzzy);
        List<long> GetNeedUpdateStatusPkIdsDispatch(Context ctx, long pkId);
        Tuple<int, int> GetOperCheckTaskSummary(Context ctx);
        Tuple<int, int> GetOperDispatchSummary(Context ctx);
        ExtendedDataEntity[] GetOperPlanDataByBarCodeAndStatus(Context ctx, string barCode, bool isFuzzy, bool isPda, bool? isBatch, string status, List<string> selKeys, bool isDisp);
        ExtendedDataEntity[] GetOperPlanDataByBarCodeAndStatus(Context ctx, string barCode, bool isFuzzy, string status, List<string> selKeys, bool isDisp);
        ExtendedDataEntity[] GetOperPlanDataByBarCodeAndStatus(Context ctx, string barCode, string status, List<string> selKeys, bool isDisp);
        ExtendedDataEntity[] GetOperPlanDataByStatus(Context ctx, string barCode, List<string> statusLst, List<string> selKeys, bool isDisp);
        ExtendedDataEntity[] GetOperPlanDataByStatus(Context ctx, string barCode, bool isPda, List<string> statusLst, List<string> selKeys, bool isDisp);
        ExtendedDataEntity[] GetOperPlanningDataByBarCode(Context ctx, string barCode, List<string> selKeys, bool isDisp, List<string> dispSelKeys);
        ExtendedDataEntity[] GetOperPlanningDataByBarCode(Context ctx, string barCode, bool isFuzzy, List<string> selKeys, bool isDisp, List<string> dispSelKeys);
        ExtendedDataEntity[] GetOperPlanningDataByBarCode(Context ctx, string barCode, bool isFuzzy, bool isPda, bool? isBatch, long userId, List<string> selKeys, bool isDisp, List<string> dispSelKeys, string featureFlag);
        DynamicObject[] GetOperPlanningDataByBarCodeAndStatus(Context ctx, List<string> selKeys, string barCode, List<string> statusLst);
        ExtendedDataEntity[] GetOperPlanningDataByBarCodeAndStatusWithUserTask(Context ctx, bool isInUserTask, string barCode, string status);
        DynamicObject[] GetOperPlanningDataByMyTask(Context ctx, List<string> selKeys, string barCode, List<string> statusLst);
        ExtendedDataEntity[] GetOperPlanningDataForPatrolInspect(Context ctx, string barCode, bool isFuzzy, string filter, List<string> selKeys);
        DynamicObject[] GetOperPlanningDatas(Context ctx, List<long> processIds, List<string> selKeys);
        Tuple<int, int> GetOperTaskSummary(Context ctx);
        ExtendedDataEntity[] GetOptRptDataByBarCode(Context ctx, string barCode);
        ExtendedDataEntity[] GetOptRptInstoreDataByBarCode(Context ctx, string barCode, bool isInstoreFail);
        ExtendedDataEntity[] GetOptRptInstoreDataByBarCodeNew(Context ctx, string barCode, bool isInstoreFail);
        DynamicObject[] GetOptRptInstoreDatas(Context ctx, bool isInstoreFail, List<string> selKeys);
        DynamicObject[] GetOptRptInstoreDatasNew(Context ctx, bool isInstoreFail, List<string> selKeys);
        Dictionary<long, DateTime> GetOrgHSCloseDates(Context ctx, List<long> lstPrdOrgs);
        ExtendedDataEntity[] GetOutInspectBillDatas(Context ctx, bool isUnInspect, int dayCountOfInspected, bool isOnlyShowCurrentUser, string barCode, List<string> selKeys);
        DynamicObject[] GetOutsrcTransInStockDatas(Context ctx, bool isInstoreFail, List<string> selKeys, string barCode);
        IEnumerable<DynamicObject> GetPPBOMByBarCodeComplex(Context ctx, string barCode, string filter, List<string> selKeys, bool isFuzzy);
        IEnumerable<DynamicObject> GetPPBOMByBarCodeSimple(Context ctx, string barCode, string filter, List<string> selKeys, bool isFuzzy);
        IEnumerable<DynamicObject> GetPPBOMByMOComplex(Context ctx, string moCode, string filter, List<string> selKeys);
        List<long> GetPermissionPrdLineIds(Context ctx);
        Dictionary<string, string> GetRefreshViewData(Context ctx, long operId, string formId);
        DynamicObject[] GetReworkDatasByBarCode(Context ctx, string barCode);
        ExtendedDataEntity[] GetReworkDispatchDataByBarCode(Context ctx, string barCode, List<string> selKeys);
        ExtendedDataEntity[] GetReworkDispatchDataByBarCode(Context ctx, string barCode, bool isWorkReport, List<string> selKeys);
        DynamicObject[] GetReworkDispatchDatas(Context ctx, List<string> selKeys);
        DynamicObject[] GetReworkDispatchDatas(Context ctx, bool isWorkReport, List<string> selKeys);
        DynamicObject[] GetReworkOperPlanningDatas(Context ctx, List<string> selKeys);
        ExtendedDataEntity[] GetScpInspectBillDatas(Context ctx, bool isUnInspect, int dayCountOfInspected, bool isOnlyShowCurrentUser, string barCode, bool isFirstInspect, List<string> selKeys);
        long GetSnIdFromMaster(Context ctx, List<string> serialNoLst, long orgId, long materialId);
        ExtendedDataEntity[] GetStartedDispatchDataByBarCode(Context ctx, string barCode, List<string> selKeys);
        ExtendedDataEntity[] GetStartedDispatchDataByBarCode(Context ctx, string barCode, bool isFuzzy, List<string> selKeys);
        ExtendedDataEntity[] GetStartedDispatchDataByBarCode(Context ctx, string barCode, bool isFuzzy, bool IsWorkReportAgent, List<string> selKeys);
        DynamicObject[] GetStartedOperPlanningDataByBarCode(Context ctx, List<string> selKeys, string barCode);
        ExtendedDataEntity[] GetStartedOperPlanningDataByBarCode(Context ctx, string barCode, List<string> selKeys, bool isDisp);
        ExtendedDataEntity[] GetStartedOperPlanningDataByBarCode(Context ctx, string barCode, bool isFuzzy, List<string> selKeys, bool isDisp);
        DynamicObject[] GetToAuditAlertBillDatas(Context ctx);
        DynamicObject[] GetToAuditAlertBillDatasByCurrentUser(Context ctx);
        Tuple<int, int> GetToAuditAlertBillSummary(Context ctx);
        DynamicObject[] GetToCheckOptRptDatas(Context ctx, string barCode);
        DynamicObject[] GetToConfirmTransDatas(Context ctx, List<string> selKeys, bool isCurUser, string barCode);
        ExtendedDataEntity[] GetToDispatchOperPlanningDatas(Context ctx);
        DynamicObject[] GetToDoDispatchDatas(Context ctx, List<string> selKeys);
        DynamicObject[] GetToDoDispatchDatas(Context ctx, bool IsWorkStartAgent, List<string> selKeys);
        int GetToDoMOCount(Context ctx);
        DynamicObject[] GetToDoMoDatas(Context ctx, string workShopIDs, List<string> selKeys, bool isFilterMProduct);
        DynamicObject[] GetToDoOperPlanningDatas(Context ctx, List<string> selKeys);
        DynamicObject[] GetToOutsourceOperPlanningDatas(Context ctx, List<string> selKeys, string barCode);
        DynamicObject[] GetToTransOperPlanningDatas(Context ctx, List<string> selKeys, bool isStoreInPoint, string barCode);
        DynamicObject[] GetToTransOperPlanningDatas(Context ctx, List<string> selKeys, string barCode);
        ExtendedDataEntity[] GetUnDispatchOperPlanningDatas(Context ctx, List<string> selKeys, List<string> dispSelKeys);
        ExtendedDataEntity[] GetUnDispatchOperPlanningDatas(Context ctx, List<string> selKeys, List<string> dispSelKeys, long userId);
        ExtendedDataEntity[] GetUnStartDispatchDataByBarCode(Context ctx, string barCode, List<string> selKeys);
        ExtendedDataEntity[] GetUnStartDispatchDataByBarCode(Context ctx, string barCode, bool IsWorkStartAgent, List<string> selKeys);
        ExtendedDataEntity[] GetUnStartOperPlanningDataByBarCode(Context ctx, string barCode, List<string> selKeys, bool isDisp);
        string GetUserBillStatus(Context ctx, UserTaskOperationRecordParam param);
        Dictionary<long, string> GetUserBillStatus(Context ctx, bool isDispatch);
        string GetUserBillStatus(Context ctx, bool isDispatch, long pkId);
        List<long> GetUserOrg(Context ctx, long userId);
        Dictionary<string, string> GetUserParamData(Context ctx, string formId);
        string GetUserRecentData(Context ctx, string fieldName, string formId);
        Dictionary<string, int> GetUserRecentDataInspectInfo(Context ctx);
        Dictionary<string, int> GetUserRecentDataProcessInfo(Context ctx);
        string GetUserRecentDataWorkShop(Context ctx);
        Dictionary<long, Tuple<DateTime, DateTime>> GetWorkCenterCalendar(Context ctx, long workCenterId);
        List<long> HandleUserBillStatusAndOptRecord(Context ctx, UserTaskOperationRecordParam param, ReasonForPauseResult pauseParam);
        List<long> HandleUserBillStatusAndOptRecord(Context ctx, bool isDispatch, long pkId, string optPlanBillNo, string seqNumber, long operNumber);
        void HandleUserBillStatusReset(Context ctx, UserTaskOperationRecordParam param);
        string InStock(Context ctx, string moId, string moEntryId, int moEntrySeq, string moEntryFlowId);
        IOperationResult InsertUserBillOptRecord(Context ctx, bool isDispatch, long pkId, string optPlanBillNo, string seqNumber, long operNumber, string operation);
        IOperationResult Instock(Context ctx, List<long> lstOptRptEntrys, List<long> matchedEntryIds);
        IOperationResult Instock(Context ctx, List<long> lstOptRptEntrys, List<long> matchedEntryIds, Dictionary<long, long> FailInstockStockId);
        IOperationResult Instock(Context ctx, List<long> lstOptRptEntrys, List<long> matchedEntryIds, Dictionary<long, long> FailInstockStockId, Dictionary<long, long> FailInstockStockLocId);
        IOperationResult Instock(Context ctx, List<long> lstOptRptEntrys, List<long> matchedEntryIds, string convertRuleId);
        int ModifyMORPTInStock(Context ctx, List<long> moEntryIds, long pkId);
        int ModifyMORPTInStock(Context ctx, List<long> moEntryIds, long stockId, long stockLocId);
        IOperationResult OutSrcInStock(Context ctx, List<long> lstTransEntrys, List<long> matchedEntryIds, string convertRuleId);
        IOperationResult OutSrcInStock(Context ctx, List<long> lstTransEntrys, List<long> matchedEntryIds, string convertRuleId, Dictionary<long, Tuple<long, long>> allStockName);
        IOperationResult OutSrcInStock(Context ctx, List<long> lstTransEntrys, string convertRuleId, Dictionary<long, long> failInstockStockId, Dictionary<long, long> failInstockStockLocId);
        void PauseBillStatus(Context ctx, bool isDispatch, long pkId, string optPlanBillNo, string seqNumber, long operNumber);
        IOperationResult QCStateTrans(Context ctx, IEnumerable<long> ibEntryIds, string operation, OperateOption option);
        IOperationResult SaveInputMtrlData(Context ctx, DynamicObject rptBillObj, long snId, string snNo);
        List<long> SnIsExistedInCurrentOptRpt(Context ctx, List<long> lstOptRptEntryId, long snId);
        bool SnIsExsitedInMo(Context ctx, long optPlanId, string snNo);
        int UpdateRefreshViewData(Context ctx, long operId, string fieldName, string formId, string value);
        int UpdateUserParamData(Context ctx, string formId, Dictionary<string, string> paramDic);
        int UpdateUserRecentData(Context ctx, string fieldName, string formId, string value);
        int UpdateUserRecentDataWorkShop(Context ctx, string value);
        int UpdateUserRecentInspectData(Context ctx, Dictionary<string, int> inspectInfo);
        int UpdateUserRecentProcessData(Context ctx, Dictionary<string, int> processInfo);
        void UpdateUserTaskOperationRecordPause(Context ctx, UserTaskOperationRecordParam param);
        DynamicObjectCollection setDefaultInspectValueAndResult(Context ctx, DynamicObjectCollection itemDetails, int appendLocationIndex);
    }

    public interface ISFSFileImportService
    {
        IOperationResult ImportFileByTask(Context ctx, string taskId);
    }

    public interface ISFSKBApiExecuteService
    {
        void ClearBoardDataCacheByClientId(Context ctx, string clientId);
        object GetKBExtParamByToken(Context ctx, string paramName);
        KBStatusDTO GetKBStatusByToken(Context ctx);
        SFSKBReturnInfo<TResult> InnerCallExecute<TParam, TResult>(Context ctx, SFSKBParamInfo<TParam> param);
        void SetKBExtParamByToken(Context ctx, string paramName, object paramValue);
    }

    public interface ISFSLoginPLService
    {
        bool IsFirstLoginOfday(Context ctx);
        Dictionary<long, SFSReturnInfo<SFSDefaultResult>> LoginPL(Context ctx, long userId, List<long> prdLineIds);
        void SyncLoginInfo(Context ctx, long orgId, string shiftGroupNumber, string shiftSliceNumber, string empinfo);
        void SyncLoginInfo(Context ctx, long orgId, string shiftGroupNumber, string shiftSliceNumber, string empinfo, long userId);
        void SyncLoginInfo(Context ctx, string productLineNumber, string equipmentNumber, string processNumber, long orgId);
        void SyncLoginInfo(Context ctx, string productLineNumber, string equipmentNumber, string processNumber, long orgId, string shiftGroupNumber, string shiftSliceNumber, string empinfo);
        void UpdateRptMessage4FirstLogin(Context ctx);
    }

    public interface ISFSOfflineService
    {
        string GetOfflineId(Context ctx);
        IOperationResult KillSyncJob(Context ctx, string jobId);
        bool MaintainAuthorize(Context ctx, string offlineId, string passport);
        IOperationResult MaintainCheck(Context ctx, OfflineCheckOption option);
        IOperationResult MaintainRepair(Context ctx, OfflineRepairOption option);
        bool OfflineCheckFeature(Context ctx, string offlineId, string feature, out bool isDemo, out string msg);
        bool OfflineCheckLicense(Context ctx, string offlineId, string systemId, out bool isDemo, out string msg);
        bool OfflineCheckLicense(Context ctx, string offlineId, string appGroup, string formId, out bool isDemo, out string msg);
        List<string> OfflineDeleteFileServerFiles(Context ctx, Dictionary<string, string> dicFileId);
        IOperationResult OfflineDownloadFile(Context ctx, string fileId, string cacheFileName);
        IOperationResult OfflineRegister(Context ctx, DynamicObject regData, OperateOption option);
        IOperationResult OfflineSync(Context ctx, OfflineSyncOption option);
        bool OfflineSyncWarnInfo(Context ctx, string warnInfoJson);
        string ValidateOffline(Context ctx);
        List<long> ValidateOfflineEqm(Context ctx, string offlineId, List<long> eqmIds);
        List<long> ValidateOfflineUser(Context ctx, string offlineId, List<long> userIds);
        IOperationResult ValidateRegister(Context ctx, DynamicObject regData);
    }

    public interface ISFSPLMPreviewService
    {
        void DoDownLoadPLMDoc(Context ctx, string fileId, string fileName);
        Dictionary<DynamicObject, List<DynamicObject>> DoSFSAllMatDocsAction(Context ctx, List<long> erpMaterials);
        void DoSFSBrowseFile(Context ctx, IBillView view, string fileId);
        string DoSFSViewUrlAction(Context ctx, string fileId);
        string DoSFSViewUrlAction(Context ctx, string fileId, string fileName);
        string DoSFSViewUrlForCommonFileAction(Context ctx, string fileId);
        void ExecuteTempFile4PLMLinux(Context ctx, IBillView view, Dictionary<long, List<string>> erpMatIdFileIds, string token, Func<KeyValuePair<DynamicObject, List<DynamicObject>>, KeyValuePair<DynamicObject, List<DynamicObject>>> funcFilter);
    }

    public interface ISerialMasterService
    {
        Tuple<long, bool, long> GetSerialIdMaterialStateBySN(Context ctx, string serialNo, long orgId);
        Dictionary<long, string> GetSerialNoBySerialId(Context ctx, List<long> serialIds);
    }
}
