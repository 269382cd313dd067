// Stand-in for the application server: the types of this namespace that src/ uses, with only the members its calls need.
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.PLN.ParamOption;

namespace Kingdee.K3.MFG.Contracts.PLN.WriteOff
{
    public interface INewWriteOffService
    {
        void AutoWriteOff(Context ctx, DynamicObject scheme, DateTime startDate, DateTime endDate);
        void AutoWriteOff(Context ctx, DynamicObject scheme, DateTime startDate, DateTime endDate, DateTime dateDay);
        IOperationResult AutoWriteOff(Context ctx, DynamicObject scheme, DateTime startDate, DateTime endDate, bool autoSplit);
        IOperationResult AutoWriteOff(Context ctx, DynamicObject scheme, DateTime startDate, DateTime endDate, bool autoSplit, DateTime dateDay);
        IOperationResult AutoWriteOff(Context ctx, DynamicObject scheme, DateTime startDate, DateTime endDate, bool autoSplit, DateTime dateDay, WriteOffFilterOption writeOffFilterOption);
        IOperationResult AutoWriteOff(Context ctx, long schemeId);
        IOperationResult DoWriteOff(Context ctx, DynamicObject scheme, DynamicObjectCollection writeOffDatas);
        IOperationResult GetAtoWriteOffResutl(Context ctx, string computeId, List<long> lstMaterialMasterId, OperateOption option);
        IOperationResult GetBillScope(Context ctx, DynamicObject scheme, DateTime startDate, DateTime endDate, bool autoSplit);
        IOperationResult GetBillScope(Context ctx, DynamicObject scheme, DateTime startDate, DateTime endDate, bool autoSplit, DateTime dateDay);
        IOperationResult GetBillScope(Context ctx, DynamicObject scheme, DateTime startDate, DateTime endDate, bool autoSplit, DateTime dateDay, WriteOffFilterOption writeOffFilterOption);
        string GetRelationResultTableName(Context ctx, long schemeId);
        string GetRelationTableName(Context ctx, long schemeId);
        string GetResultTableName(Context ctx, long schemeId);
        DynamicObjectCollection GetWriteOffPersonAndDate(Context ctx, string tableName);
        IOperationResult GetWriteOffResult(Context ctx, DynamicObject scheme);
    }
}
