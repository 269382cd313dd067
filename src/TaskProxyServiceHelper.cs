/*
 * Wraps the task proxy and task progress services as static calls. StartTask goes through
 * ITaskProxyService, while the register, read, update and deregister calls go through
 * ITaskProgressService. Each call opens its own service instance and closes it in finally, so the
 * helper keeps no state between calls. The taskId string is the only value that links register,
 * set, get and deregister calls together.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;

using Kingdee.K3.Core.MFG.Common;
using Kingdee.K3.MFG.Contracts;

namespace Kingdee.K3.MFG.ServiceHelper
{
    /// <summary>
    /// 任务代理服务类
    /// </summary>
    public static class TaskProxyServiceHelper
    {
        #region 任务代理服务
        /// <summary>
        /// 启动代理任务
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="taskItem">任务项</param>
        public static void StartTask(Context ctx, TaskProxyItem taskItem)
        {
            // The TaskProxyItem is handed over unchanged. The method returns nothing, so start
            // failures can only reach the caller as exceptions.
            ITaskProxyService service = MFGServiceFactory.GetService<ITaskProxyService>(ctx);
            try
            {
                service.StartTask(ctx, taskItem);
            }
            finally
            {
                // 关闭服务
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 任务进度服务
        /// <summary>
        /// 取得代理任务进度
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="taskId">任务Id</param>
        public static TaskProgressItem GetTaskProgress(Context ctx, string taskId)
        {
            // Returns the service's TaskProgressItem for the id; what comes back for an unknown id
            // depends on the service.
            ITaskProgressService service = MFGServiceFactory.GetService<ITaskProgressService>(ctx);
            try
            {
                return service.GetTaskProgress(ctx, taskId);
            }
            finally
            {
                // 关闭服务
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 注册代理任务进度
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="taskId">任务Id</param>
        public static TaskProgressItem RegisterTaskProgress(Context ctx, string taskId)
        {
            // Registration also returns a TaskProgressItem. This lets a caller see the initial
            // progress state without a separate GetTaskProgress round trip.
            ITaskProgressService service = MFGServiceFactory.GetService<ITaskProgressService>(ctx);
            try
            {
                return service.RegisterTaskProgress(ctx, taskId);
            }
            finally
            {
                // 关闭服务
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 注销代理任务进度
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="taskId">任务Id</param>
        public static void DeregisterTaskProgress(Context ctx, string taskId)
        {
            // Deregistration is a void call keyed only by taskId; calling it twice is not guarded
            // against here.
            ITaskProgressService service = MFGServiceFactory.GetService<ITaskProgressService>(ctx);
            try
            {
                service.DeregisterTaskProgress(ctx, taskId);
            }
            finally
            {
                // 关闭服务
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 设置进度值
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="taskId">任务Id</param>
        /// <param name="progressValue">进度值</param>
        public static void SetTaskProgressValue(Context ctx, string taskId, int progressValue)
        {
            // progressValue is an int forwarded without clamping, so any range limit is up to the
            // service.
            ITaskProgressService service = MFGServiceFactory.GetService<ITaskProgressService>(ctx);
            try
            {
                service.SetTaskProgressValue(ctx, taskId, progressValue);
            }
            finally
            {
                // 关闭服务
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 设置进度消息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="taskId">任务Id</param>
        /// <param name="progressMessage">进度消息</param>
        public static void SetTaskProgressMessage(Context ctx, string taskId, string progressMessage)
        {
            // The message string is passed through unchanged, including a null or empty value.
            ITaskProgressService service = MFGServiceFactory.GetService<ITaskProgressService>(ctx);
            try
            {
                service.SetTaskProgressMessage(ctx, taskId, progressMessage);
            }
            finally
            {
                // 关闭服务
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 设置返回结果
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="taskId">任务Id</param>
        /// <param name="result">返回结果</param>
        public static void SetTaskReturnData(Context ctx, string taskId, IOperationResult result)
        {
            // The IOperationResult is handed to the service for the task id, which lets a task's
            // outcome be stored against the same id used for progress.
            ITaskProgressService service = MFGServiceFactory.GetService<ITaskProgressService>(ctx);
            try
            {
                service.SetTaskReturnData(ctx, taskId, result);
            }
            finally
            {
                // 关闭服务
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion
    }
}
