// Stand-in for the application server: the types of this namespace that src/ uses, with only the members its calls need.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.SFC.APSSession;
using Kingdee.K3.MFG.APS.Common.Core;
using Kingdee.K3.MFG.APS.Common.Core.APS;

namespace Kingdee.K3.MFG.Contracts.APS
{
    public interface IAPSApiExecuteService
    {
        APSResultInfo<TResult> Execute<TParam, TResult>(Context ctx, APSParamInfo<TParam> param);
    }

    public interface IAPSCommonService
    {
        void CompressFile(Context ctx, string sourceDirectory, List<string> lstSourceFileName, string destDirectory, string destFileName, string typeFlag);
        void DeCompressFile(Context ctx, string sourceDirectory, string sourceFileName, string destDirectory, string typeFlag);
        IOperationResult DeleteAPSLog(Context ctx, List<string> lstComputeId);
        string DownLoadFileFromFileServer(Context ctx, string fileId);
        APSConfigSetTreeData GetAPSConfigSetupTreeData(Context ctx, bool bForceRefreshCache, bool byOrgPermission);
        DynamicObject GetDefaultAPSConfig(Context ctx, long orgId, long deptId, string scheduleDim, List<SelectorItemInfo> selFields);
        DynamicObject GetInfoWithAPSConfig(Context ctx, long apsConfigId, string formId, List<SelectorItemInfo> selFields);
        void SaveAPSConfigMapData(Context ctx, AbstractBaseDataView apsNodeData, long apsConfigId);
    }

    public interface IAPSScheduleService
    {
        APSSsoSession GetBySessionId(string sessionId);
        IOperationResult GetProgressRate(Context ctx, string computeId);
        void NewSession(string sessionId, long orgId, long deptId, long userId, string userName, string permissionId, string permissionDesc);
        void RemoveSessionByUserOrg(long userId, long orgId);
        void RemoveSessionByUserOrgDept(long userId, long orgId, long deptId);
        IOperationResult Schedule(Context ctx, OperateOption option);
    }
}
