/*
 * Gives static access to IPlanOrderBatchService: fetching plan orders by a FilterParameter,
 * ordering a set of primary keys by a sort string, and looking up ids from a list of plan order
 * ids. Each method gets the service from MFGServiceFactory.GetService, passes its arguments
 * through unchanged, and closes the service in finally whether the call returns or throws. No
 * state is held between calls.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.CommonFilter;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
    /// <summary>
    /// PlanOrderBatchService helper
    /// </summary>
    public class PlanOrderBatchServiceHelper
    {
        /// <summary>
        /// 获取计划订单（根据过滤条件）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="filterParam"></param>
        /// <returns></returns>
        public static IEnumerable<DynamicObject> GetPoByFilter(Context ctx, FilterParameter filterParam)
        {
            // The service type is inferred with var, from the generic argument given to
            // GetService.
            var service = MFGServiceFactory.GetService<Contracts.PLN.IPlanOrderBatchService>(ctx);
            try
            {
                // The FilterParameter is passed as is, and the IEnumerable of DynamicObject from
                // the service becomes this method's return value.
                return service.GetPoByFilter(ctx, filterParam);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 对计划订单排序(排序规则:bos排序规则+内码)
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="strSort">bos排序规则</param>
        /// <param name="poOrderPkId">计划订单内码集合</param>
        public static IEnumerable<DynamicObject> SortPoOrder(Context ctx, String strSort, List<Object> poOrderPkId)
        {
            var service = MFGServiceFactory.GetService<Contracts.PLN.IPlanOrderBatchService>(ctx);
            try
            {
                // strSort and the list of primary keys are forwarded in the order received. The
                // keys are typed as object, so no conversion to long takes place here.
                return service.SortPoOrder(ctx, strSort, poOrderPkId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取已执行下达的id
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="lstPoId">上游计划订单内码集合</param>
        /// <returns>已执行下达上游计划订单id</returns>
        public static List<String> GetApprovePoId(Context ctx, List<long> lstPoId)
        {
            var service = MFGServiceFactory.GetService<Contracts.PLN.IPlanOrderBatchService>(ctx);
            try
            {
                // Takes ids as long but returns them as strings. This is the service's choice of
                // types, and the helper performs no conversion.
                return service.GetApprovePoId(ctx, lstPoId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
