/*
 * Forwards order allocation-state work to IOrderDSStateService. This covers removing ReserveLink
 * data, updating state fields on order rows, and reading the supply-side and demand-side order
 * data behind reserve-link rows. Each method gets a service from MFGServiceFactory for the
 * context, makes exactly one call and closes the service in finally. Nothing is shared between
 * methods, so a read followed by an update uses two service instances. The update methods depend
 * on the caller having set FGETSTATEFLAG on every row, which this helper does not check.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;
using Kingdee.BOS.Core.DynamicForm;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
    /// <summary>
    /// 订单分配状态
    /// </summary>
    public static class OrderDSStateServiceHelper
    {
        /// <summary>
        /// 删除ReserveLink数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="rlIds">ReserveLink数据集合</param>
        public static IOperationResult DeleteReservelinkById(Context ctx, List<long> rlIds)
        {
            // GetService is called before the try block, so if it fails there is no service to
            // close.
            var service = MFGServiceFactory.GetService<IOrderDSStateService>(ctx);
            try
            {
                return service.DeleteReservelinkById(ctx, rlIds);
            }
            finally
            {
                // Runs once the result is obtained or when the call throws; in the latter case the
                // exception still reaches the caller after the service is closed.
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 删除ReserveLink数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="rlIdMaps">Es_CombineReserve与ReserveLink对应关系</param>
        public static IOperationResult DeleteReservelinkByEId(Context ctx, Dictionary<long, List<long>> rlIdMaps)
        {
            // Dictionary keys are unique, so each key arrives with exactly one id list; empty
            // lists and an empty map are forwarded without any check here.
            var service = MFGServiceFactory.GetService<IOrderDSStateService>(ctx);
            try
            {
                return service.DeleteReservelinkByEId(ctx, rlIdMaps);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新状态, 更新xxx_BD的状态信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="infos">返回订单数据集合,订单数据的FGETSTATEFLAG字段必须设置</param>
        public static void UpdateODSState(Context ctx, IEnumerable<DynamicObject> infos)
        {
            // Returns void, so the outcome of the update reaches the caller only as an exception
            // thrown by the service.
            var service = MFGServiceFactory.GetService<IOrderDSStateService>(ctx);
            try
            {
                service.UpdateODSState(ctx, infos);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新部分分配状态的其他标品数量, 更新xxx_BD的"其他供给数量(标品)"
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="infos">返回订单数据集合,订单数据的FGETSTATEFLAG字段必须设置</param>
        public static void UpdateOtherQty(Context ctx, IEnumerable<DynamicObject> infos)
        {
            // Same void pattern as UpdateODSState; the rows are passed through without checking
            // that the flag field is set.
            var service = MFGServiceFactory.GetService<IOrderDSStateService>(ctx);
            try
            {
                service.UpdateOtherQty(ctx, infos);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取供给订单信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="rlInfos">保留关系表(物料需求计划)_BD中数据</param>
        /// <returns>订单数据,见接口设计</returns>
        public static IEnumerable<DynamicObject> GetReserveLinkSrcInfos(Context ctx, IEnumerable<DynamicObject> rlInfos)
        {
            // The service result is returned as an IEnumerable, and the finally block closes the
            // service after the call returns but before the caller starts enumerating that
            // sequence.
            var service = MFGServiceFactory.GetService<IOrderDSStateService>(ctx);
            try
            {
                return service.GetReserveLinkSrcInfos(ctx, rlInfos);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }

        }

        /// <summary>
        /// 获取需求订单信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="rlInfos">保留关系表(物料需求计划)_BD中数据</param>
        /// <returns>订单数据,见接口设计</returns>
        public static IEnumerable<DynamicObject> GetReserveLinkParentInfos(Context ctx, IEnumerable<DynamicObject> rlInfos)
        {
            // Mirror of GetReserveLinkSrcInfos for the demand side; it uses the same input rows
            // and the same close-before-enumeration order.
            var service = MFGServiceFactory.GetService<IOrderDSStateService>(ctx);
            try
            {
                return service.GetReserveLinkParentInfos(ctx, rlInfos);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
