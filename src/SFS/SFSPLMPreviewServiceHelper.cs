/*
 * Forwards document preview, download and temporary-file requests to ISFSPLMPreviewService. Each
 * static method gets a service instance from MFGServiceFactory with the caller's context, hands
 * its arguments over, and closes the instance in a finally block, so a failing call still releases
 * it. The methods do not call one another. A caller that needs both the material documents and a
 * preview URL makes separate calls, each with its own service instance.
 */
using Kingdee.BOS;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFS;
using System;
using System.Collections.Generic;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Core.Bill;

namespace Kingdee.K3.MFG.ServiceHelper.SFS
{
    /// <summary>
    /// 预览功能服务帮助类
    /// </summary>
    public class SFSPLMPreviewServiceHelper
    {
        /// <summary>
        /// 获取关联物料的资料
        /// </summary>
        static public Dictionary<DynamicObject, List<DynamicObject>> DoSFSAllMatDocsAction(Context ctx, List<long> erpMaterials)
        {
            // The result maps each DynamicObject key to its own list of DynamicObjects, built by
            // the service from the given material ids.
            ISFSPLMPreviewService service = MFGServiceFactory.GetService<ISFSPLMPreviewService>(ctx);
            try
            {
                return service.DoSFSAllMatDocsAction(ctx, erpMaterials);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取url
        /// 播放动画和图片的时候调用这个方法获取预览路径
        /// </summary>
        static public string DoSFSViewUrlAction(Context ctx, string fileId)
        {
            ISFSPLMPreviewService service = MFGServiceFactory.GetService<ISFSPLMPreviewService>(ctx);
            try
            {
                return service.DoSFSViewUrlAction(ctx, fileId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// This overload also passes fileName, while the single-argument form sends only fileId.
        /// Both return the service's string unchanged.
        /// </summary>
        static public string DoSFSViewUrlAction(Context ctx, string fileId, string fileName)
        {
            ISFSPLMPreviewService service = MFGServiceFactory.GetService<ISFSPLMPreviewService>(ctx);
            try
            {
                return service.DoSFSViewUrlAction(ctx, fileId, fileName);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取公共文件的预览路径
        /// </summary>
        static public string DoSFSViewUrlForCommonFileAction(Context ctx, string fileId)
        {
            ISFSPLMPreviewService service = MFGServiceFactory.GetService<ISFSPLMPreviewService>(ctx);
            try
            {
                return service.DoSFSViewUrlForCommonFileAction(ctx, fileId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }

        }
        /// <summary>
        /// 下载文件并打开
        /// </summary>
        static public void DoSFSBrowseFile(Context ctx, IBillView view, string fileId)
        {
            // The bill view reference is handed to the service together with fileId. Nothing is
            // returned, so the caller learns of a failure here only through an exception.
            ISFSPLMPreviewService service = MFGServiceFactory.GetService<ISFSPLMPreviewService>(ctx);
            try
            {
                service.DoSFSBrowseFile(ctx, view, fileId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }

        }
        /// <summary>
        /// 文件下载
        /// </summary>
        /// <param name="ctx">用户上下文</param>
        /// <param name="fileId">源文件Id</param>
        /// <param name="fileName">源文件名称</param>
        static public void DoDownLoadPLMDoc(Context ctx, string fileId, string fileName)
        {
            ISFSPLMPreviewService service = MFGServiceFactory.GetService<ISFSPLMPreviewService>(ctx);
            try
            {
                service.DoDownLoadPLMDoc(ctx, fileId, fileName);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }

        }
        /// <summary>
        /// 执行程序生成临时文件
        /// </summary>
        static public void ExecuteTempFile4PLMLinux(Context ctx, IBillView view, Dictionary<long, List<string>> erpMatIdFileIds, string token = "", Func<KeyValuePair<DynamicObject, List<DynamicObject>>, KeyValuePair<DynamicObject, List<DynamicObject>>> funcFilter = null)
        {
            // token defaults to an empty string and funcFilter to null, and both are forwarded
            // unchanged. funcFilter maps one key/value pair to another of the same type as the
            // entries returned by DoSFSAllMatDocsAction, so a filter can be written against that
            // result's shape.
            ISFSPLMPreviewService service = MFGServiceFactory.GetService<ISFSPLMPreviewService>(ctx);
            try
            {
                service.ExecuteTempFile4PLMLinux(ctx, view, erpMatIdFileIds, token, funcFilter);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }

        }
    }
}
