/*
 * Sends BatchSubStitueOption-driven requests to an IBatchSubStitueService from MFGServiceFactory.
 * There is one query that returns DynamicObject results and two update calls: one takes a single
 * list of BOM ids, the other takes separate old and new id lists. Each method opens a fresh
 * service instance, forwards ctx and its arguments unchanged, and closes the instance in finally,
 * so nothing is kept between calls.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.K3.Core.MFG.ENG.BatchSubStitue;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.MFG.Contracts.ENG;
using Kingdee.K3.MFG.Contracts;

namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
    public static class BatchSubStitueServiceHelper
    {
        /// <summary>
        /// The list produced by the service is returned directly, and this helper does not copy or
        /// check it, so handling of null or empty results is left to the caller.
        /// </summary>
        public static List<DynamicObject> GetSubStituteBomResult(Context ctx, BatchSubStitueOption batchSubStitueOption)
        {
            IBatchSubStitueService service = MFGServiceFactory.GetService<IBatchSubStitueService>(ctx);
            try
            {
                return service.GetSubStituteBomResult(ctx, batchSubStitueOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 变更Bom的替代（不新增BOM）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="bomIds"></param>
        /// <param name="result"></param>
        /// <param name="batchSubStitueOption"></param>
        public static void UpdateBomReplaceMaterial(Context ctx, List<long> bomIds, BatchSubStitueOption batchSubStitueOption, IOperationResult result)
        {
            IBatchSubStitueService service = MFGServiceFactory.GetService<IBatchSubStitueService>(ctx);
            try
            {
                service.UpdateBomReplaceMaterial(ctx, bomIds, batchSubStitueOption,result);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 批量替代BOM(需要新增BOM) FB料号维度
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="bomIdsForOld"></param>
        /// <param name="bomIdsForNew"></param>
        /// <param name="option"></param>
        /// <param name="result"></param>
        public static void UpdateBomReplaceMaterialForNew(Context ctx, List<long> bomIdsForOld, List<long> bomIdsForNew,BatchSubStitueOption option, IOperationResult result)
        {
            IBatchSubStitueService service = MFGServiceFactory.GetService<IBatchSubStitueService>(ctx);
            try
            {
                // bomIdsForOld and bomIdsForNew are forwarded as two separate lists. This helper
                // neither compares their lengths nor pairs them, so any matching between them is
                // done by the service.
                service.UpdateBomReplaceMaterialForNew(ctx, bomIdsForOld, bomIdsForNew, option, result);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
