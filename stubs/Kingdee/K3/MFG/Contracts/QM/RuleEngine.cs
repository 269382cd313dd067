// Stand-in for the application server: the types of this namespace that src/ uses, with only the members its calls need.
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.List;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.MFG.Contracts.QM.RuleEngine
{
    public interface IInspectTypeValService
    {
        IOperationResult GetAllMoRptsFitConditions(Context ctx);
        IOperationResult GetAllReceiveBillFitConditions(Context ctx);
        DynamicObjectCollection GetAllReceiveBillValidate(Context ctx, bool newValue);
    }

    public interface IMRBReviewService
    {
        DynamicObjectCollection GetInspectBillInfo(Context ctx, List<long> ibEntryIds);
        Tuple<List<DynamicObject>, long> GetTargetBillData(Context ctx, string TargetBillFormId, ListSelectedRow selRow, string businessType, long mrbEntryId);
        string GetWriteBackPolicyByCustomPolicy(Context ctx, string policy, string businessType, DynamicObjectCollection customPolicys);
    }
}
