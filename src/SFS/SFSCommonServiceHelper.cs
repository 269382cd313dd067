/*
 * Exposes SFS shop-floor actions as static calls: equipment status log handling, the authorization
 * password for an HMI function button, removal of out-of-date temporary files, linked start of
 * dispatched tasks, a check whether a machine may select an order, and ending a task. Each method
 * fetches an ISFSCommonService from MFGServiceFactory, forwards its arguments, and closes the
 * service in a finally block. Three of the methods return nothing, so their outcome shows only
 * through exceptions.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFS;
using System.Collections.Generic;

/// <summary>
/// 生产-现场数据采集SFS服务协议
/// </summary>
namespace Kingdee.K3.MFG.ServiceHelper.SFS
{
    public class SFSCommonServiceHelper
    {
        /// <summary>
        /// 根据当前状态处理逻辑
        /// </summary>
        public static void HandleEqumStatusLogCurStatusToCurStatus(Context ctx,long equipmentId,long wcId,long operSeqId,long psId)
        {
            ISFSCommonService service = MFGServiceFactory.GetService<ISFSCommonService>(ctx);
            try
            {
                // Equipment, work center, operation sequence and process IDs are forwarded in this
                // order. All four are long, so swapping two at the call site still type-checks.
                service.HandleEqumStatusLogCurStatusToCurStatus(ctx, equipmentId, wcId, operSeqId, psId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取独立安灯功能按钮的授权密码
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="interfaceObjects">功能界面</param>
        /// <param name="btnName">功能按钮</param>
        /// <param name="workCenter">工作中心ID</param>
        public static string GetHMIFuncAuthPassword(Context ctx, string interfaceObjects, string btnName, long workCenter)
        {
            ISFSCommonService service = MFGServiceFactory.GetService<ISFSCommonService>(ctx);
            try
            {
                // The password string is returned from the service as is. The wrapper neither
                // compares it nor masks it.
                return service.GetHMIFuncAuthPassword(ctx, interfaceObjects, btnName, workCenter);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 定时删除临时文件服务
        /// </summary>
        /// <param name="ctx"></param>
        public static void ClearTempFilePathOutOfDateFiles(Context ctx)
        {
            ISFSCommonService service = MFGServiceFactory.GetService<ISFSCommonService>(ctx);
            try
            {
                // Only the context is passed. Which files count as out of date is decided entirely
                // inside the service.
                service.ClearTempFilePathOutOfDateFiles(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 联动开工（派工时自动开工）
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="opSeqId">工序序列Id</param>
        /// <param name="shiftGroupId">班组Id</param>
        /// <param name="shiftSliceId">班次Id</param>
        /// <param name="dicEmpIdName">工号集合</param>
        /// <param name="psId">工序Id</param>
        /// <param name="equipmentId">设备Id</param>
        /// <returns>开工操作结果</returns>
        public static IOperationResult SaveLinkStartDITask(Context ctx, long opSeqId, long shiftGroupId, long shiftSliceId, Dictionary<long, string> dicEmpIdName, long psId, long equipmentId)
        {
            ISFSCommonService service = MFGServiceFactory.GetService<ISFSCommonService>(ctx);
            try
            {
                // The employee dictionary instance is forwarded along with the IDs. The service's
                // IOperationResult is returned so callers can inspect the outcome.
                return service.SaveLinkStartDITask(ctx, opSeqId, shiftGroupId, shiftSliceId, dicEmpIdName, psId, equipmentId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 验证是否可以对机台进行选单
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="opSeqId">工序序列Id</param>
        /// <param name="psId">工序Id</param>
        /// <param name="equipmentId">设备Id</param>
        /// <returns>是否可以选单</returns>
        public static bool ValidateCanSelMo(Context ctx, long opSeqId, long psId, long equipmentId )
        {
            ISFSCommonService service = MFGServiceFactory.GetService<ISFSCommonService>(ctx);
            try
            {
                // Takes the same operation sequence, process and equipment IDs as
                // SaveLinkStartDITask, without the shift and employee data. The boolean is
                // returned unchanged.
                return service.ValidateCanSelMo(ctx, opSeqId, psId, equipmentId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 结束任务(无缓存)
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="eqmId">设备Id</param>
        /// <param name="productLineId">产线Id</param>
        /// <param name="processId">工序Id</param>
        public static void EndTaskWithoutCaches(Context ctx, long eqmId, long productLineId, long processId)
        {
            ISFSCommonService service = MFGServiceFactory.GetService<ISFSCommonService>(ctx);
            try
            {
                // The order here is equipment, production line, then process, which differs from
                // HandleEqumStatusLogCurStatusToCurStatus. All are long, so a positional mix-up
                // still type-checks.
                service.EndTaskWithoutCaches(ctx, eqmId, productLineId, processId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
