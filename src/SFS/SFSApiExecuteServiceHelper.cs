/*
 * Runs SFS APIs by name for HMI callers. Both methods pass the JSON parameter text, API name,
 * request ID and optional description to an ISFSApiExecuteService and close it afterwards. They
 * differ only in which service method they call and which return wrapper type they give back.
 */
using Kingdee.BOS;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFS;
using Kingdee.K3.MFG.SFS.Common.Core;
using Kingdee.K3.MFG.SFS.Common.Core.ReturnValue;

/// <summary>
/// 生产-现场数据采集SFS-执行器
/// </summary>
namespace Kingdee.K3.MFG.ServiceHelper.SFS
{
    public class SFSApiExecuteServiceHelper
    {
        /// <summary>
        /// HMI执行Api
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="jsonParam">参数</param>
        /// <param name="apiName">名称</param>
        /// <param name="requestId">请求Id</param>
        /// <param name="apiDescritpion">描述</param>
        public static SFSReturnInfo<SFSDefaultResult> Execute(Context ctx, string jsonParam, string apiName, string requestId, string apiDescritpion = "")
        {
            ISFSApiExecuteService service = MFGServiceFactory.GetService<ISFSApiExecuteService>(ctx);
            try
            {
                // The JSON stays a plain string here. Nothing parses or validates it before the
                // service call.
                return service.Execute(ctx, jsonParam, apiName, requestId, apiDescritpion);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// HMI调用执行Api
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="jsonParam">参数</param>
        /// <param name="apiName">名称</param>
        /// <param name="requestId">请求Id</param>
        /// <param name="apiDescritpion">描述</param>
        public static SFSInnerReturnInfo<SFSDefaultResult> InnerCallExecute(Context ctx, string jsonParam, string apiName, string requestId, string apiDescritpion = "")
        {
            ISFSApiExecuteService service = MFGServiceFactory.GetService<ISFSApiExecuteService>(ctx);
            try
            {
                // Returns SFSInnerReturnInfo rather than the SFSReturnInfo of Execute, with
                // identical arguments. Callers choose between the two by the result type they
                // need.
                return service.InnerCallExecute(ctx, jsonParam, apiName, requestId, apiDescritpion);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
