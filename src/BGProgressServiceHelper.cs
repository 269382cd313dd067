/*
 * Wraps an IBGProgressService so callers can create a progress log for a compute number, update
 * and read its status and percentage, and add and read detail entries. Every method gets the
 * service from MFGServiceFactory with the caller's Context, makes one call keyed by the compute
 * number or a detail object, and closes the service in a finally block. The helper holds no state,
 * and nothing here enforces creating the log before updating it.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;

namespace Kingdee.K3.MFG.ServiceHelper
{
    public static class BGProgressServiceHelper
    {
        #region 修改比例
        /// <summary>
        /// 创建进度记录
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="computeNo">计算ID</param>
        /// <returns></returns>
        public static IOperationResult CreateNewProgressLog(Context ctx, string computeNo)
        {
            IBGProgressService service = MFGServiceFactory.GetService<IBGProgressService>(ctx);

            try
            {
                return service.CreateNewProgressLog(ctx, computeNo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Sends the status text and the integer progress value together in one call; no range
        /// check is made on progressValue here, so any int reaches the service.
        /// </summary>
        public static void SetProgressStatus(Context ctx, string computeNo, string status, int progressValue)
        {
            IBGProgressService service = MFGServiceFactory.GetService<IBGProgressService>(ctx);

            try
            {
                service.SetProgressStatus(ctx, computeNo, status, progressValue);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        public static string GetProgressStatus(Context ctx, string computeNo)
        {
            IBGProgressService service = MFGServiceFactory.GetService<IBGProgressService>(ctx);

            try
            {
                return service.GetProgressStatus(ctx, computeNo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The detail object is forwarded exactly as the caller built it, and the service's
        /// operation result is returned unchanged.
        /// </summary>
        public static IOperationResult SetProgressDetail(Context ctx, DynamicObject progressDetailObject)
        {
            IBGProgressService service = MFGServiceFactory.GetService<IBGProgressService>(ctx);

            try
            {
                return service.SetProgressDetail(ctx, progressDetailObject);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// msgCount is passed straight to the service; this helper does not bound it or treat zero
        /// or negative values specially.
        /// </summary>
        public static DynamicObject[] GetProgressDetails(Context ctx, string computeNo, int msgCount)
        {
            IBGProgressService service = MFGServiceFactory.GetService<IBGProgressService>(ctx);

            try
            {
                return service.GetProgressDetails(ctx, computeNo, msgCount);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 前端获取进度条百分比
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="computeNo">本次排程id</param>
        /// <returns></returns>
        public static int GetProgressValue(Context ctx, string computeNo)
        {
            IBGProgressService service = MFGServiceFactory.GetService<IBGProgressService>(ctx);

            try
            {
                return service.GetProgressValue(ctx, computeNo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion
    }
}
