/*
 * Runs month-end transfer of production work through IPRDMonEndTransferService. It covers transfer
 * out and transfer in for a convert option, lookups of transfer flags, real quantities and source
 * and target ids, and generation of the transfer bills under a task id. Each method gets an
 * instance from MFGServiceFactory.GetMonEndTransferService, forwards its arguments and closes the
 * instance in a finally block. Nothing is cached between calls.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.PRD.MonEndTransfer;
using Kingdee.K3.Core.MFG.PRD.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PRD;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    /// <summary>
    /// A static class whose methods are all static wrappers. Each one opens and closes its own
    /// service instance.
    /// </summary>
    public static class PRDMonEndTransferServiceHelper
    {
        /// <summary>
        /// 调用转出
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="prdMonEndConvertOption"></param>
        /// <returns></returns>
        public static List<PRDMoMonTransferOption> DoPRDTransferout(Context ctx, PRDMonEndConvertOption prdMonEndConvertOption)
        {
            // Each call gets its own instance from the month-end factory method, and the instance
            // is not shared with the transfer-in call.
            IPRDMonEndTransferService queryService = MFGServiceFactory.GetMonEndTransferService(ctx);

            try
            {
                // The list of transfer options built by the service is returned as is. This helper
                // does not merge or filter it.
                return queryService.DoPRDTransferout(ctx, prdMonEndConvertOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(queryService);
            }
        }

        /// <summary>
        /// 产品转入
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="prdMonEndConvertOption"></param>
        /// <returns></returns>
        public static List<PRDMoMonTransferOption> DoPRDTransferIn(Context ctx, PRDMonEndConvertOption prdMonEndConvertOption)
        {
            IPRDMonEndTransferService queryService = MFGServiceFactory.GetMonEndTransferService(ctx);

            try
            {
                // This takes the same convert option type as the transfer-out call. The two run
                // independently, and nothing here links their results.
                return queryService.DoPRDTransferIn(ctx, prdMonEndConvertOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(queryService);
            }
        }

        /// <summary>
        /// 根据分录id  获取是否转入转出
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="entryIds"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetEntryIsForTansfer(Context ctx, List<long> entryIds)
        {
            IPRDMonEndTransferService queryService = MFGServiceFactory.GetMonEndTransferService(ctx);

            try
            {
                // The entry ids are forwarded unchanged. The per-entry transfer flags come back as
                // a DynamicObjectCollection.
                return queryService.GetEntryIsForTansfer (ctx, entryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(queryService);
            }
        }

        /// <summary>
        /// 增加primaryQty  字段  根据备料单联查PPBom 已领 退料 减去入库的退料 的物料数量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryIds"></param>
        /// <param name="ppbomEntryIds"></param>
        /// <returns></returns>
        public static Dictionary<long, decimal> GetRealQty(Context ctx, List<long> moEntryIds, List<long> ppbomEntryIds, DateTime transOutDate)
        {
            IPRDMonEndTransferService queryService = MFGServiceFactory.GetMonEndTransferService(ctx);

            try
            {
                // The result maps a long id to a decimal quantity. Both id lists and transOutDate
                // are only forwarded, so which id serves as the key is decided by the service.
                return queryService.GetRealQty(ctx, moEntryIds, ppbomEntryIds, transOutDate);
            }
            finally
            {
                MFGServiceFactory.CloseService(queryService);
            }
        }

        /// <summary>
        /// 根据备料明细id 获取 领退料单、入库单原id 目标id
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="pickEntryIds"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSourceAndTargetIdsByPickEntryIds(Context ctx, List<long> pickEntryIds)
        {
            IPRDMonEndTransferService queryService = MFGServiceFactory.GetMonEndTransferService(ctx);

            try
            {
                // The pick entry ids are forwarded unchanged, and the source and target ids come
                // back as rows of a collection.
                return queryService.GetSourceAndTargetIdsByPickEntryIds(ctx, pickEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(queryService);
            }
        }

        /// <summary>
        /// 生产管理模块生成转出生产领料单、转入生产入库单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="buildPrdMonEndOption"></param>
        /// <param name="taskId"></param>
        public static void PrdTransOutBills(Context ctx, BuildPrdMonEndOption buildPrdMonEndOption, string taskId)
        {
            IPRDMonEndTransferService queryService = MFGServiceFactory.GetMonEndTransferService(ctx);

            try
            {
                // No result is returned, so the only outcome visible here is a normal return or an
                // exception. The exception propagates once the finally block has closed the
                // instance.
                queryService.PrdTransOutBills(ctx, buildPrdMonEndOption, taskId);
            }
            finally
            {
                MFGServiceFactory.CloseService(queryService);
            }
        }

        public static void PrdTransInBills(Context ctx, BuildPrdMonEndOption buildPrdMonEndOption, string taskId)
        {
            // Same acquire and close pattern as PrdTransOutBills, with the same arguments passed
            // through to the service's transfer-in.
            IPRDMonEndTransferService queryService = MFGServiceFactory.GetMonEndTransferService(ctx);

            try
            {
                queryService.PrdTransInBills(ctx, buildPrdMonEndOption, taskId);
            }
            finally
            {
                MFGServiceFactory.CloseService(queryService);
            }
        }
    }
}
