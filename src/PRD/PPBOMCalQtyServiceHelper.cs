/*
 * Exposes quantity calculations for one entry row of a production material list object through
 * IPPBOMCalQtyService. Each Cal method takes the same inputs (the Context, the loaded bill object
 * and a row index) and returns the decimal the service computes. LoadMoData instead fetches one
 * order entry object by its id. Every method gets its own service instance from
 * MFGServiceFactory.GetService, forwards its arguments unchanged and closes the instance in a
 * finally block, so no state is shared between calls.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PRD;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    /// <summary>
    /// 计算PPBOM应领数量
    /// </summary>
    public static class PPBOMCalQtyServiceHelper
    {
        /// <summary>
        /// 计算分录需要生产
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ppbomData"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public static decimal CalNeedQty(Context ctx, DynamicObject ppbomData, int row)
        {
            // A fresh instance is obtained for each calculation, so working out several quantities
            // for one row costs one get and one close per quantity.
            IPPBOMCalQtyService queryService = MFGServiceFactory.GetService<IPPBOMCalQtyService>(ctx);

            // The finally block closes the instance whether the calculation returns or throws.
            // Because there is no catch, an exception still reaches the caller.
            try
            {
                // row is an int index that is not bounds-checked here. A row outside the bill's
                // entries is left for the service to handle.
                return queryService.CalNeedQty(ctx, ppbomData, row);
            }
            finally
            {
                MFGServiceFactory.CloseService(queryService);
            }
        }

        /// <summary>
        /// 计算单位用量（单位用量为0，即不控制的分录依然计算）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ppbomData"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public static decimal CalStdQty(Context ctx, DynamicObject ppbomData, int row)
        {
            IPPBOMCalQtyService queryService = MFGServiceFactory.GetService<IPPBOMCalQtyService>(ctx);

            try
            {
                // No rows are filtered here, so any row index given, including one whose unit
                // usage is zero, reaches the service.
                return queryService.CalStdQty(ctx, ppbomData, row);
            }
            finally
            {
                MFGServiceFactory.CloseService(queryService);
            }
        }

        /// <summary>
        /// 计算分录应领数量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ppbomData"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public static decimal CalMustQty(Context ctx, DynamicObject ppbomData, int row)
        {
            IPPBOMCalQtyService queryService = MFGServiceFactory.GetService<IPPBOMCalQtyService>(ctx);

            try
            {
                // The decimal is returned exactly as the service computes it, with no rounding or
                // unit conversion in this helper.
                return queryService.CalMustQty(ctx, ppbomData, row);
            }
            finally
            {
                MFGServiceFactory.CloseService(queryService);
            }
        }

        /// <summary>
        /// 计算分录已领数量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ppbomData"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public static decimal CalPickedQty(Context ctx, DynamicObject ppbomData, int row)
        {
            IPPBOMCalQtyService queryService = MFGServiceFactory.GetService<IPPBOMCalQtyService>(ctx);

            try
            {
                // This takes the same bill object and row index as the other Cal methods. Each
                // quantity needs its own call, because no combined result is offered.
                return queryService.CalPickedQty(ctx, ppbomData, row);
            }
            finally
            {
                MFGServiceFactory.CloseService(queryService);
            }
        }

        /// <summary>
        /// 计算分录未领数量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ppbomData"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public static decimal CalNoPickedQty(Context ctx, DynamicObject ppbomData, int row)
        {
            IPPBOMCalQtyService queryService = MFGServiceFactory.GetService<IPPBOMCalQtyService>(ctx);

            try
            {
                // Nothing here derives this value from the must and picked quantities. The service
                // computes it independently from the same bill object and row.
                return queryService.CalNoPickedQty(ctx, ppbomData, row);
            }
            finally
            {
                MFGServiceFactory.CloseService(queryService);
            }
        }

        /// <summary>
        /// 计算分录损耗量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ppbomData"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public static decimal CalConsumeQty(Context ctx, DynamicObject ppbomData, int row)
        {
            IPPBOMCalQtyService queryService = MFGServiceFactory.GetService<IPPBOMCalQtyService>(ctx);

            try
            {
                // The bill object and row are forwarded unchanged, and the service's decimal is
                // returned directly.
                return queryService.CalConsumeQty(ctx, ppbomData, row);
            }
            finally
            {
                MFGServiceFactory.CloseService(queryService);
            }
        }

        /// <summary>
        /// 计算分录在制量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ppbomData"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public static decimal CalWipQty(Context ctx, DynamicObject ppbomData, int row)
        {
            IPPBOMCalQtyService queryService = MFGServiceFactory.GetService<IPPBOMCalQtyService>(ctx);

            try
            {
                // The same get, call and close pattern applies. The result is returned while the
                // finally block still closes the instance.
                return queryService.CalWipQty(ctx, ppbomData, row);
            }
            finally
            {
                MFGServiceFactory.CloseService(queryService);
            }
        }

        /// <summary>
        /// 获取MO单据体对象
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryId"></param>
        /// <returns></returns>
        public static DynamicObject LoadMoData(Context ctx, long moEntryId)
        {
            // Only a single long entry id is accepted, so loading several order entries takes one
            // service get, call and close per id.
            IPPBOMCalQtyService queryService = MFGServiceFactory.GetService<IPPBOMCalQtyService>(ctx);

            try
            {
                // Whatever object the service returns, including none, is passed back to the
                // caller without any check.
                return queryService.LoadMoData(ctx, moEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(queryService);
            }
        }
    }
}
