/*
 * Wraps the offline service for registration, data sync, file transfer, id-based user and
 * equipment checks, maintenance, and licence or feature checks. Each method gets an
 * ISFSOfflineService from MFGServiceFactory for the given context, forwards its arguments, and
 * closes the service in a finally block. One instance therefore serves one call and is released
 * even when that call throws. Nothing is cached here: callers that need the offline id fetch it
 * through GetOfflineId and pass it to the id-based checks themselves.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFS;

using Kingdee.K3.MFG.SFS.Common.Core.Offline;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.SFS
{
    public class SFSOfflineServiceHelper
    {
        /// <summary>
        /// The service's string is returned as is, and this helper gives no meaning to a null or
        /// empty result.
        /// </summary>
        public static string ValidateOffline(Context ctx)
        {
            ISFSOfflineService service = MFGServiceFactory.GetService<ISFSOfflineService>(ctx);
            try
            {
                return service.ValidateOffline(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 离线授权登记
        /// </summary>
        public static IOperationResult OfflineRegister(Context ctx, DynamicObject regData, OperateOption option = null)
        {
            ISFSOfflineService service = MFGServiceFactory.GetService<ISFSOfflineService>(ctx);
            try
            {
                return service.OfflineRegister(ctx, regData, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 离线数据同步
        /// </summary>
        public static IOperationResult OfflineSync(Context ctx, OfflineSyncOption option)
        {
            ISFSOfflineService service = MFGServiceFactory.GetService<ISFSOfflineService>(ctx);
            try
            {
                return service.OfflineSync(ctx, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// The job id is forwarded as given, and the outcome comes back only through the returned
        /// IOperationResult. No exception handling is added, so a service exception reaches the
        /// caller after the service has been closed.
        /// </summary>
        public static IOperationResult KillSyncJob(Context ctx, string jobId)
        {
            ISFSOfflineService service = MFGServiceFactory.GetService<ISFSOfflineService>(ctx);
            try
            {
                return service.KillSyncJob(ctx, jobId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// cacheFileName defaults to an empty string and is forwarded unchanged alongside fileId.
        /// </summary>
        public static IOperationResult OfflineDownloadFile(Context ctx, string fileId, string cacheFileName = "")
        {
            ISFSOfflineService service = MFGServiceFactory.GetService<ISFSOfflineService>(ctx);
            try
            {
                return service.OfflineDownloadFile(ctx, fileId, cacheFileName);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// A list of user ids goes in and a list of ids comes back for the same offline id. Which
        /// ids are returned, and in what order, is decided by the service, not here.
        /// </summary>
        public static List<long> ValidateOfflineUser(Context ctx, string offlineId, List<long> userIds)
        {
            ISFSOfflineService service = MFGServiceFactory.GetService<ISFSOfflineService>(ctx);
            try
            {
                return service.ValidateOfflineUser(ctx, offlineId, userIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// This has the same shape as ValidateOfflineUser, applied to equipment ids.
        /// </summary>
        public static List<long> ValidateOfflineEqm(Context ctx, string offlineId, List<long> eqmIds)
        {
            ISFSOfflineService service = MFGServiceFactory.GetService<ISFSOfflineService>(ctx);
            try
            {
                return service.ValidateOfflineEqm(ctx, offlineId, eqmIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// The passport string is forwarded with the offline id and only a boolean comes back, so
        /// this call gives no failure detail.
        /// </summary>
        public static bool MaintainAuthorize(Context ctx, string offlineId, string passport)
        {
            ISFSOfflineService service = MFGServiceFactory.GetService<ISFSOfflineService>(ctx);
            try
            {
                return service.MaintainAuthorize(ctx, offlineId, passport);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// MaintainCheck and MaintainRepair take distinct option types, so a check option cannot be
        /// passed to the repair call without a compile error.
        /// </summary>
        public static IOperationResult MaintainCheck(Context ctx, OfflineCheckOption option)
        {
            ISFSOfflineService service = MFGServiceFactory.GetService<ISFSOfflineService>(ctx);
            try
            {
                return service.MaintainCheck(ctx, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        public static IOperationResult MaintainRepair(Context ctx, OfflineRepairOption option)
        {
            ISFSOfflineService service = MFGServiceFactory.GetService<ISFSOfflineService>(ctx);
            try
            {
                return service.MaintainRepair(ctx, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The dictionary of file ids is forwarded whole, and the returned list of strings comes
        /// from the service unchanged.
        /// </summary>
        public static List<string> OfflineDeleteFileServerFiles(Context ctx, Dictionary<string, string> dicFileId)
        {
            ISFSOfflineService service = MFGServiceFactory.GetService<ISFSOfflineService>(ctx);
            try
            {
                return service.OfflineDeleteFileServerFiles(ctx, dicFileId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The warning info travels as a JSON string that this helper neither parses nor validates.
        /// </summary>
        public static bool OfflineSyncWarnInfo(Context ctx, string warnInfoJson)
        {
            ISFSOfflineService service = MFGServiceFactory.GetService<ISFSOfflineService>(ctx);
            try
            {
                return service.OfflineSyncWarnInfo(ctx, warnInfoJson);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取离线Id
        /// </summary>
        public static string GetOfflineId(Context ctx)
        {
            ISFSOfflineService service = MFGServiceFactory.GetService<ISFSOfflineService>(ctx);
            try
            {
                return service.GetOfflineId(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 注册对象验证
        /// </summary>
        public static IOperationResult ValidateRegister(Context ctx, DynamicObject regData)
        {
            ISFSOfflineService service = MFGServiceFactory.GetService<ISFSOfflineService>(ctx);
            try
            {
                return service.ValidateRegister(ctx, regData);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 离线检查是否有某个功能点
        /// </summary>
        public static bool OfflineCheckFeature(Context ctx, string offlineId, string feature, out bool isDemo, out string msg)
        {
            ISFSOfflineService service = MFGServiceFactory.GetService<ISFSOfflineService>(ctx);
            try
            {
                return service.OfflineCheckFeature(ctx, offlineId, feature, out isDemo, out msg);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 离线授权检查是否有某个产品应用
        /// </summary>
        public static bool OfflineCheckLicense(Context ctx, string offlineId, string systemId, out bool isDemo, out string msg)
        {
            ISFSOfflineService service = MFGServiceFactory.GetService<ISFSOfflineService>(ctx);
            try
            {
                return service.OfflineCheckLicense(ctx, offlineId, systemId, out isDemo, out msg);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 离线授权检查是否有单据维度的表单
        /// </summary>
        public static bool OfflineCheckLicense(Context ctx, string offlineId, string appGroup, string formId, out bool isDemo, out string msg)
        {
            ISFSOfflineService service = MFGServiceFactory.GetService<ISFSOfflineService>(ctx);
            try
            {
                return service.OfflineCheckLicense(ctx, offlineId, appGroup, formId, out isDemo, out msg);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
