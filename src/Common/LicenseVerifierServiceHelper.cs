/*
 * Runs license and feature checks by forwarding each one to an ILicenseVerifierService obtained
 * from MFGServiceFactory. Every method is void, takes the caller's Context, makes one check call
 * and closes the service in a finally block. Because nothing is returned and nothing is caught, a
 * caller can only observe whether the call completes or throws. Any exception arrives after the
 * service has been closed. The checks share no state, so they can be called in any order.
 */
using Kingdee.BOS;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.Common;

namespace Kingdee.K3.MFG.ServiceHelper.Common
{
    public static class LicenseVerifierServiceHelper
    {
        #region 并发集团授权控制（最大用户数授权）
        /// <summary>
        /// 并发集团授权控制（最大用户数授权）
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="groupName">应用分组</param>
        /// <param name="formId"></param>
        public static void CheckAppGroupAndConcurrent(Context ctx, string groupName, string formId)
        {
            ILicenseVerifierService service = MFGServiceFactory.GetService<ILicenseVerifierService>(ctx);

            try
            {
                // Only this check also passes a group name and a form id with the Context; the
                // other checks send the Context alone.
                service.CheckAppGroupAndConcurrent(ctx, groupName, formId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion 并发集团授权控制（最大用户数授权）

        #region 仓储特性权限

        /// <summary>
        /// 校验仓储特性
        /// </summary>
        /// <param name="ctx">上下文</param>
        public static void CheckFeatureOfSFS(Context ctx)
        {
            ILicenseVerifierService service = MFGServiceFactory.GetService<ILicenseVerifierService>(ctx);

            try
            {
                // With no return value, this wrapper gives the caller nothing to test; it simply
                // returns once the service call has returned.
                service.CheckFeatureOfSFS(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion 仓储特性权限

        #region 智慧车间

        /// <summary>
        /// 检查智慧车间许可是否已经授权
        /// </summary>
        /// <param name="ctx">上下文</param>
        public static void CheckWisdomWorkshop(Context ctx)
        {
            ILicenseVerifierService service = MFGServiceFactory.GetService<ILicenseVerifierService>(ctx);

            try
            {
                // Each check gets and closes its own service handle, so running several checks in
                // a row makes one GetService and CloseService pair per check.
                service.CheckWisdomWorkshop(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        #endregion 智慧车间

        #region 报表中心
        /// <summary>
        /// 检查报表中心（手机报表）许可是否已经授权
        /// </summary>
        /// <param name="ctx">上下文</param>
        public static void CheckMobileReport(Context ctx)
        {
            ILicenseVerifierService service = MFGServiceFactory.GetService<ILicenseVerifierService>(ctx);

            try
            {
                service.CheckMobileReport(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        #endregion 报表中心

        #region 离散SCP
        /// <summary>
        /// 校验是否有离散排程Feature
        /// </summary>
        /// <param name="ctx">上下文</param>
        public static void CheckHasSCXSCFeature(Context ctx)
        {
            ILicenseVerifierService service = MFGServiceFactory.GetService<ILicenseVerifierService>(ctx);

            try
            {
                // The Context is the only input; which feature is tested is fixed by the service
                // method called.
                service.CheckHasSCXSCFeature(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion 离散SCP

        #region 车间移动质检控制
        /// <summary>
        /// 检查车间移动质检许可是否已经授权
        /// </summary>
        /// <param name="ctx">上下文</param>
        public static void CheckFeatureOfWorkshopMobileQC(Context ctx)
        {
            ILicenseVerifierService service = MFGServiceFactory.GetService<ILicenseVerifierService>(ctx);

            try
            {
                // Follows the same get, call and close sequence as the other checks, and the ctx
                // handed to GetService is the same one passed to the check.
                service.CheckFeatureOfWorkshopMobileQC(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion 车间移动质检控制

        #region 使用手机智能交互版看板特性
        /// <summary>
        /// 检查使用手机智能交互版看板许可是否已经授权
        /// </summary>
        /// <param name="ctx"></param>
        public static void CheckFeatureOfInteractiveKanban(Context ctx)
        {
            ILicenseVerifierService service = MFGServiceFactory.GetService<ILicenseVerifierService>(ctx);

            try
            {
                service.CheckFeatureOfInteractiveKanban(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion 使用手机智能交互版看板特性

        #region 亮灯呼叫特性
        /// <summary>
        /// 检查亮灯呼叫许可是否已经授权
        /// </summary>
        /// <param name="ctx"></param>
        public static void CheckFeatureOfOnLightCall(Context ctx)
        {
            ILicenseVerifierService service = MFGServiceFactory.GetService<ILicenseVerifierService>(ctx);

            try
            {
                // No result is cached here, so each call reaches the service again.
                service.CheckFeatureOfOnLightCall(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion 亮灯呼叫特性

        #region 检查电子看板子系统是否已经授权
        /// <summary>
        /// 检查电子看板子系统是否已经授权
        /// </summary>
        /// <param name="ctx">上下文</param>
        public static void CheckEKanbanLicense(Context ctx)
        {
            ILicenseVerifierService service = MFGServiceFactory.GetService<ILicenseVerifierService>(ctx);

            try
            {
                service.CheckEKanbanLicense(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion 检查电子看板子系统是否已经授权
    }
}
