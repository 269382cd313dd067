/*
 * Forwards write-off requests to IWriteOffService: the demand and supply scopes, the write-off
 * run, its progress, and its results. Every method gets the service from MFGServiceFactory,
 * returns the service's IOperationResult from inside a try, and closes the service in a finally
 * block. The helper keeps no state, so any order between scope queries, the run, and progress or
 * result reads is up to the caller and the WriteOffOption it passes each time.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.PLN.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
    /// <summary>
    /// 核销服务帮助类
    /// </summary>
    public class WriteOffServiceHelper
    {
        /// <summary>
        /// 获取需求核销范围的入口方法
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="writeOffOption">核销参数封装对象</param>
        public static IOperationResult GetSoScope(Context ctx, WriteOffOption writeOffOption)
        {
            var iws = MFGServiceFactory.GetService<IWriteOffService>(ctx);
            try
            {
                // The scope is fetched inside the try; the finally block then closes the service,
                // and only after that is the already computed result returned.
                return iws.GetSoScope(ctx, writeOffOption);
            }
            finally { MFGServiceFactory.CloseService(iws); }
        }


        /// <summary>
        /// 获取供给核销范围的入口方法
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="writeOffOption">核销参数封装对象</param>
        public static IOperationResult GetFoScope(Context ctx, WriteOffOption writeOffOption)
        {
            var iws = MFGServiceFactory.GetService<IWriteOffService>(ctx);
            try
            {
                // This mirrors GetSoScope but calls the supply-side method, with the same
                // WriteOffOption forwarded unchanged.
                return iws.GetFoScope(ctx,writeOffOption);
            }
            finally { MFGServiceFactory.CloseService(iws); }  
        }


        /// <summary>
        /// 执行核销的入口方法
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="writeOffOption">核销参数封装对象</param>
        /// <param name="soData">需求数据</param>
        /// <param name="foData">供给数据</param>
        public static IOperationResult DoWriteOff(Context ctx, WriteOffOption writeOffOption, List<DynamicObject> soData=null, List<DynamicObject> foData = null)
        {
            var iws = MFGServiceFactory.GetService<IWriteOffService>(ctx);
            try
            {
                // When soData and foData are omitted, both reach the service as null; the helper
                // does not substitute empty lists.
                return iws.DoWriteOff(ctx, writeOffOption, soData, foData);
            }
            finally { MFGServiceFactory.CloseService(iws); }
        }

        /// <summary>
        /// 后台获取核销结果进度
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="writeOffOption">核销参数封装对象</param>
        public static IOperationResult GetProgressRate(Context ctx, WriteOffOption writeOffOption)
        {
            var iws = MFGServiceFactory.GetService<IWriteOffService>(ctx);
            try
            {
                // The helper does nothing to tie this progress read to a particular DoWriteOff
                // call; that link depends only on what the caller puts in writeOffOption.
                return iws.GetProgressRate(ctx, writeOffOption);
            }
            finally { MFGServiceFactory.CloseService(iws); }
        }

        /// <summary>
        /// 根据当刷下达的ID与计划订单的ID，读取核销结果
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        [Obsolete("该方法已废弃，请使用另一个同名方法")]
        public static IOperationResult GetWriteOffResult(Context ctx)
        {
            // The Obsolete attribute has a message only, so callers get a compiler warning rather
            // than an error, and the method still forwards to the service's parameterless
            // overload.
            var iws = MFGServiceFactory.GetService<IWriteOffService>(ctx);
            try
            {
                return iws.GetWriteOffResult(ctx);
            }
            finally { MFGServiceFactory.CloseService(iws); }
        }

        /// <summary>
        /// 根据当前计算ID，更改供需,类型ID，读取核销结果
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="isEnableMultiOrgWriteOff">是否允许组织间核销</param>
        /// <param name="writeOffSchemeId">核销方案id</param>
        public static IOperationResult GetWriteOffResult(Context ctx, bool isEnableMultiOrgWriteOff, long writeOffSchemeId)
        {
            var iws = MFGServiceFactory.GetService<IWriteOffService>(ctx);
            try
            {
                // Both the multi-org flag and the scheme id go straight to the service overload
                // that takes them, so calls that differ only in these values reach the service
                // separately.
                return iws.GetWriteOffResult(ctx, isEnableMultiOrgWriteOff, writeOffSchemeId);
            }
            finally { MFGServiceFactory.CloseService(iws); }
        }
    }
}
