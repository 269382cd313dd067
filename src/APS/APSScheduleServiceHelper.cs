/*
 * Forwards scheduling runs, progress queries and APS session bookkeeping to an IAPSScheduleService
 * obtained from MFGServiceFactory. Each method opens a service with the caller's Context, makes
 * one call, and closes the service in a finally block, so exceptions pass through after cleanup.
 * The scheduling and progress methods pass the Context on to the service. The session methods use
 * it only to obtain the service and pass just their plain values. The class keeps no session ids
 * or compute ids of its own.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Util;
using Kingdee.BOS.Log;
using Kingdee.K3.Core.MFG.SFC.APSSession;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.APS;


namespace Kingdee.K3.MFG.ServiceHelper.APS
{
    public class APSScheduleServiceHelper
    {
        #region 排程BIZ服务助手
        /// <summary>
        /// 排程服务
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="option">排程参数</param>
        /// <returns>返回结果</returns>
        public static IOperationResult Schedule(Context ctx, OperateOption option)
        {
            // The option object is passed through untouched, so everything the run receives is
            // decided by the caller.
            IAPSScheduleService service = MFGServiceFactory.GetService<IAPSScheduleService>(ctx);

            try
            {
                return service.Schedule(ctx, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 进度
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="computeId"></param>
        /// <returns></returns>
        public static IOperationResult GetProgressRate(Context ctx, string computeId)
        {
            IAPSScheduleService service = MFGServiceFactory.GetService<IAPSScheduleService>(ctx);

            try
            {
                // The computeId is forwarded as a plain string; this helper does not check it for
                // null or empty.
                return service.GetProgressRate(ctx, computeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion
        #region 排程后台服务APSSession助手
        /// <summary>
        /// 保存会话回话
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="sessionId"></param>
        /// <param name="orgId"></param>
        /// <param name="deptId"></param>
        /// <param name="userId"></param>
        /// <param name="userName"></param>
        /// <param name="permissionId"></param>
        /// <param name="permissionDesc"></param>
        public static void NewSession(Context ctx, string sessionId, long orgId, long deptId, long userId, string userName, string permissionId, string permissionDesc)
        {
            IAPSScheduleService service = MFGServiceFactory.GetService<IAPSScheduleService>(ctx);

            try
            {
                // The Context is not passed here: the service receives only the session id,
                // organization, department, user and permission values.
                service.NewSession(sessionId, orgId, deptId, userId, userName, permissionId, permissionDesc);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取APS会话回话
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        public static APSSsoSession GetBySessionId(Context ctx, string sessionId)
        {
            // Returns whatever session object the service gives for the id, with no null check
            // here, so callers must handle the result for an unknown id themselves.
            IAPSScheduleService service = MFGServiceFactory.GetService<IAPSScheduleService>(ctx);

            try
            {
                return service.GetBySessionId(sessionId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 清除会话回话By组织
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="userId"></param>
        /// <param name="orgId"></param>
        public static void RemoveSessionByUserOrg(Context ctx, long userId, long orgId)
        {
            IAPSScheduleService service = MFGServiceFactory.GetService<IAPSScheduleService>(ctx);

            try
            {
                // Removal is keyed by user and organization only; RemoveSessionByUserOrgDept also
                // passes a department.
                service.RemoveSessionByUserOrg(userId, orgId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 清除会话回话By组织，部门
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="userId"></param>
        /// <param name="orgId"></param>
        /// <param name="deptId"></param>
        public static void RemoveSessionByUserOrgDept(Context ctx, long userId, long orgId, long deptId)
        {
            IAPSScheduleService service = MFGServiceFactory.GetService<IAPSScheduleService>(ctx);

            try
            {
                // Passes the department in addition to the user and organization that
                // RemoveSessionByUserOrg sends.
                service.RemoveSessionByUserOrgDept(userId, orgId, deptId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion
    }
}
