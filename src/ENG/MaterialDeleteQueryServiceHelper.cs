/*
 * Exposes the material delete query service as static calls, each of which gets an
 * IMaterialDeleteQueryService from MFGServiceFactory, forwards its arguments and closes the
 * service in a finally block. The signatures fit a chain: GetMtrlObjs returns a list of material
 * objects that GetNoRefMtrlObjs accepts, and the NetworkCtrlResult list that StartNetworkCtrl
 * hands out is the type CommitNetworkCtrl takes. The helper keeps nothing between these calls, so
 * the caller must carry each intermediate list from one call to the next.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.Base.Object;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.NetworkCtrl;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.ENG.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;

namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
    /// <summary>
    /// 物料删除帮助类
    /// </summary>
    public class MaterialDeleteQueryServiceHelper
    {
        /// <summary>
        /// 根据反删物料参数获取已禁用的物料
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="useOrgIds">使用组织</param>
        /// <param name="mtrlGroupIds">物料分类</param>
        /// <param name="endDate">过滤的时间</param>
        /// <returns>物料对象List</returns>
        public static List<DynamicObject> GetMtrlObjs(Context ctx, List<string> useOrgIds, List<string> mtrlGroupIds, DateTime endDate)
        {
            var service = MFGServiceFactory.GetService<IMaterialDeleteQueryService>(ctx);
            try
            {
                // The date is passed through as a DateTime value; no adjustment to time of day or
                // time zone is made here.
                return service.GetMtrlObjs(ctx, useOrgIds, mtrlGroupIds, endDate);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            
        }

        /// <summary>
        /// 获取没引用的物料
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="mtrObjs">物料对象集</param>
        /// <returns>没引用的物料对象集</returns>
        public static List<DynamicObject> GetNoRefMtrlObjs(Context ctx, List<DynamicObject> mtrObjs)
        {
            var service = MFGServiceFactory.GetService<IMaterialDeleteQueryService>(ctx);
            try
            {
                // The input list is forwarded as is; any filtering of it happens in the service,
                // not in this helper.
                return service.GetNoRefMtrlObjs(ctx, mtrObjs);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取存在的引用借口
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="baseDataFromId">baseDataFromId</param>
        /// <param name="datas">业务属性</param>
        /// <param name="ids">materialId集合</param>
        /// <returns>引用接口</returns>
        public static List<BaseDataRefResult> GetExitsDataRefResults(Context ctx, string baseDataFromId, List<BaseDataRefItem> datas, List<long> ids)
        {
            var service = MFGServiceFactory.GetService<IMaterialDeleteQueryService>(ctx);
            try
            {
                // Has the same name and shape as the method in the forbid query helper, but this
                // one takes the ids as a List<long> and calls the delete query service instead.
                return service.GetExitsDataRefResults(ctx, baseDataFromId, datas, ids);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            
        }

        /// <summary>
        /// Takes only the context, so the enum list it returns depends on nothing the caller
        /// supplies beyond that.
        /// </summary>
        public static List<EnumItem> GetMtrlGroupEnumList(Context ctx)
        {
            var service = MFGServiceFactory.GetService<IMaterialDeleteQueryService>(ctx);
            try
            {
                return service.GetMtrlGroupEnumList(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 开启网控
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="operationKey"></param>
        /// <param name="operationName"></param>
        /// <param name="mtrlIds"></param>
        /// <param name="networkCtrlResults"></param>
        /// <returns></returns>
        public static List<long> StartNetworkCtrl(Context ctx, string operationKey, string operationName, List<long> mtrlIds, out List<NetworkCtrlResult> networkCtrlResults)
        {
            var service = MFGServiceFactory.GetService<IMaterialDeleteQueryService>(ctx);
            try
            {
                // The out parameter is assigned by the service call itself; if that call throws,
                // the exception propagates after CloseService runs and the caller gets no results
                // list.
                return service.StartNetworkCtrl( ctx, operationKey, operationName, mtrlIds, out networkCtrlResults);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 提交网控
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="networkCtrlResults"></param>
        public static void CommitNetworkCtrl(Context ctx, List<NetworkCtrlResult> networkCtrlResults)
        {
            var service = MFGServiceFactory.GetService<IMaterialDeleteQueryService>(ctx);
            try
            {
                service.CommitNetworkCtrl(ctx, networkCtrlResults);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
