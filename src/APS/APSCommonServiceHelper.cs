/*
 * Static wrappers that forward APS configuration, file compression, file download and log deletion
 * calls to an IAPSCommonService. Every method gets a service from MFGServiceFactory using the
 * caller's Context, makes one call with its arguments unchanged, and closes the service in a
 * finally block. No state is kept between calls, and no call order is required. The wrappers catch
 * nothing, so a failure in the service reaches the caller only after the service has been closed.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Core.Metadata;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.APS;
using Kingdee.K3.MFG.APS.Common.Core.APS;
using Kingdee.K3.MFG.APS.Common.Core;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Core.DynamicForm;

namespace Kingdee.K3.MFG.ServiceHelper.APS
{
    public static class APSCommonServiceHelper
    {
        #region BTN：GetAPSConfig 

        /// <summary>
        /// 获取单据属性的APS配置+原配置单据的属性
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="apsConfigId"></param>
        /// <param name="formId"></param>
        /// <param name="selFields"></param>
        /// <returns></returns>
        public static DynamicObject GetInfoWithAPSConfig(Context ctx, long apsConfigId, string formId, List<SelectorItemInfo> selFields)
        {
            IAPSCommonService service = MFGServiceFactory.GetService<IAPSCommonService>(ctx);
            // Stays null only if the service call throws, and then the exception skips the return,
            // so callers get either the service's result or an exception.
            DynamicObject baseInfo = null;
            try
            {
                baseInfo = service.GetInfoWithAPSConfig(ctx, apsConfigId, formId, selFields);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return baseInfo;
        }

        /// <summary>
        /// Asks the service for the default APS configuration for the given organization,
        /// department and schedule dimension, limited to the selected fields, and returns that
        /// object unchanged after closing the service.
        /// </summary>
        public static DynamicObject GetDefaultAPSConfig(Context ctx, long orgId, long deptId, string scheduleDim, List<SelectorItemInfo> selFields)
        {
            IAPSCommonService service = MFGServiceFactory.GetService<IAPSCommonService>(ctx);
            DynamicObject baseInfo = null;
            try
            {
                baseInfo = service.GetDefaultAPSConfig(ctx, orgId, deptId, scheduleDim, selFields);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return baseInfo;
        }

        #region APS配置映射服务
        /// <summary>
        /// 获取服务端静态配置映射节点数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="bForceRefreshCache"></param>
        /// <param name="byOrgPermission"></param>
        /// <returns></returns>
        public static APSConfigSetTreeData GetAPSConfigSetupTreeData(Context ctx, bool bForceRefreshCache = false, bool byOrgPermission = true)
        {
            IAPSCommonService service = MFGServiceFactory.GetService<IAPSCommonService>(ctx);
            APSConfigSetTreeData baseInfo = null;
            try
            {
                // Both flags are forwarded as given; their defaults (no forced cache refresh,
                // filter by organization permission) apply only when the caller leaves them out.
                baseInfo = service.GetAPSConfigSetupTreeData(ctx, bForceRefreshCache, byOrgPermission);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return baseInfo;
        }

        /// <summary>
        /// 保存至对应的APS配置下
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="apsNodeData"></param>
        /// <param name="apsConfigId"></param>
        public static void SaveAPSConfigMapData(Context ctx, AbstractBaseDataView apsNodeData, long apsConfigId)
        {
            IAPSCommonService service = MFGServiceFactory.GetService<IAPSCommonService>(ctx);
            try
            {
                // Nothing is returned, so success shows only as the call completing without an
                // exception.
                service.SaveAPSConfigMapData(ctx, apsNodeData, apsConfigId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion
        #endregion
        #region APS文件压缩解压
        /// <summary>
        /// Forwards the source folder, list of file names, target folder, target file name and type
        /// flag to the service unchanged; this helper does not check paths or an empty list.
        /// </summary>
        public static void CompressFile(Context ctx, string sourceDirectory, List<string> lstSourceFileName, string destDirectory, string destFileName, string typeFlag)
        {
            IAPSCommonService service = MFGServiceFactory.GetService<IAPSCommonService>(ctx);
            try
            {
                service.CompressFile(ctx, sourceDirectory, lstSourceFileName, destDirectory, destFileName, typeFlag);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        public static void DeCompressFile(Context ctx, string sourceDirectory, string sourceFileName, string destDirectory, string typeFlag)
        {
            IAPSCommonService service = MFGServiceFactory.GetService<IAPSCommonService>(ctx);
            try
            {
                service.DeCompressFile(ctx, sourceDirectory, sourceFileName, destDirectory, typeFlag);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion
        #region 下载
        /// <summary>
        /// The string is returned from inside the try, but the finally block still closes the
        /// service before the caller receives the value.
        /// </summary>
        public static string DownLoadFileFromFileServer(Context ctx, string fileId)
        {
            IAPSCommonService service = MFGServiceFactory.GetService<IAPSCommonService>(ctx);
            try
            {
                return service.DownLoadFileFromFileServer(ctx, fileId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 日志
        /// <summary>
        /// Hands the whole list of compute ids to the service in one call and returns its operation
        /// result as is.
        /// </summary>
        public static IOperationResult DeleteAPSLog(Context ctx, List<string> lstComputeId)
        {
            IAPSCommonService service = MFGServiceFactory.GetService<IAPSCommonService>(ctx);
            try
            {
                return service.DeleteAPSLog(ctx, lstComputeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion
    }
}
