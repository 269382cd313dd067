// Stand-in for the application server: the types of this namespace that src/ uses, with only the members its calls need.
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Validation;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.REM.ParamOption;

namespace Kingdee.K3.MFG.Contracts.REM
{
    public interface ICVAForRemService
    {
        IOperationResult BuildFeedMtrlBill(Context ctx, CVAForRemConvertOption convertOption);
        IOperationResult BuildReturnMtrlBill(Context ctx, CVAForRemConvertOption convertOption);
        IOperationResult CountAmortization(Context ctx, CVAForRemOption option);
        IOperationResult GetInStockEntityData(Context ctx, CVAForRemFilterOption filterOption);
        IOperationResult GetStockEntityData(Context ctx, CVAForRemFilterOption filterOption);
    }

    public interface ICompleteRptPatchService
    {
        DynamicObjectCollection GetDayPlanSelQtys(Context ctx, long dayPlanEntryId, long rptId);
        List<DynamicObject> getDayPlanDataByBillFieldLink(Context ctx, long prodLineId, bool IsMainLineType, bool comLocation);
        List<DynamicObject> getRptDataByBillFieldLink(Context ctx, List<DynamicObject> selectedEntryRows, string billTypeId);
    }

    public interface ICompleteRptService
    {
        Dictionary<long, decimal> GetCanSplitQty4MFPlan(Context ctx, List<long> mfPlanIdLst, bool isMain);
        void UpdateMFPlanStatus(Context ctx, List<long> mfPlanIdLst);
        List<ValidationErrorInfo> ValidateReCalc(Context ctx, List<long> rptIdLst);
    }

    public interface IIndReqPlanService
    {
        IOperationResult GenPlannedIndReq(Context ctx, string computerId, OperateOption option);
        IOperationResult GetProgressRate(Context ctx, string computeId);
        Dictionary<long, List<long>> GetSelRowsOrgsAndLines(Context ctx, object[] pkIds);
    }

    public interface IMixFlowPlanService
    {
        IOperationResult ExecuteMixFlowLogic(Context ctx, string computerId, OperateOption option);
        decimal GeneratePriorityNumber(Context ctx, long prdLineId, bool arg3);
        IOperationResult GetProgressRate(Context ctx, string computeId);
    }

    public interface IREMCommonService
    {
        string CheckDate(Context ctx, long stockOrgID, long ownerID, string ownerType, string billNo, DateTime dateTime);
        void GenerateProductNumber(Context ctx, List<DynamicObject> Datas);
        DateTime[] GetBelongDate(Context context, DateTime date, long prdLineId);
        bool GetBizRelation(Context ctx, long brtypeid, long relationid);
        JSONObject GetDefCurrencyAndExchangeTypeByBizOrgID(Context ctx, long subOrgId);
        long GetDefStockStatusType(Context ctx, long lDefaultStockStatusId);
        List<EnumItem> GetEnumItem(Context ctx, string enumID);
        KeyValuePair<decimal, int> GetExchangeRateAndDecimal(Context ctx, long iCurrencyFromId, long iCurrencyToId, long iRateTypeId, DateTime beginDate, DateTime endDate);
        long GetOperatorGroupIDByID(Context ctx, long id, string type);
        Tuple<DateTime, DateTime, DateTime, DateTime> GetPlanTimesByOnlineStTime(Context ctx, DateTime baseDateTime, decimal baseQty, DynamicObject productLineInfo, DynamicObject mtrlInfo);
        object GetUpdateStockDate(Context ctx, long orgId);
        long GetUserOperatorId(Context ctx, long userId, long orgId, string opertype);
        Dictionary<long, bool> IsCreateNumber(Context ctx, List<long> lstMaterialId);
        bool IsCreateNumber(Context ctx, long materialId);
        bool IsExistReport(Context ctx, List<long> entryIds, bool isMainLine);
        void PlanClose(Context ctx, List<long> ids, OperateOption option);
        void ResetOriginEntryId(Context context, long fid, FormMetadata metadata, string entryKey);
    }

    public interface IRunProcedureService
    {
        IOperationResult GenDataTables(Context ctx);
        Dictionary<DynamicObject, List<DynamicObject>> GetDetailFuncs(Context ctx, string subSysId, string subFuncId, int locId);
        DynamicObject GetLastRunBillData(Context ctx, long prdOrgId, string modelType, string billFormId);
        string GetRunExceptionId(Context ctx, string computerId);
    }

    public interface ISelBillSchemaModelService
    {
        DynamicObject GetSchemaModelByFormId(Context ctx, string srcFormId, string dstFormId);
        IEnumerable<DynamicObject> GetSelBillTypeInfos(Context ctx, string formId);
    }
}
