/*
 * Forwards direct-sending order operations to an IMoDirectSendingService: queries, the building of
 * target bills, bill-conversion lookups and quantity updates. Every method gets a new service
 * instance from MFGServiceFactory, calls the member of the same name with its arguments unchanged,
 * and closes the instance in a finally block. A failure in the service therefore still releases
 * the instance before the exception reaches the caller. The class keeps no state, so the call
 * order is up to the caller.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PRD;
using Kingdee.K3.Core.MFG.PRD.MoDirectSending;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    /// <summary>
    /// Declared static, so the class cannot be instantiated and holds only these pass-through
    /// methods.
    /// </summary>
    public static class MoDirectSendingServiceHelper
    {
        /// <summary>
        ///  获取直发订单里下推申请单或者下推领料单的数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moSearchParam"></param>
        /// <returns></returns>
        public static IOperationResult GetDynamicObjectItems(Context ctx, MoSearchParam moSearchParam)
        {
            IMoDirectSendingService service = MFGServiceFactory.GetMoDirectSendingService(ctx);

            try
            {
                // The IOperationResult returned here is created by the service, not by the helper,
                // and is handed back after the service has been closed.
                return service.GetDynamicObjectItems(ctx, moSearchParam);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// select 生产订单分录  join 生产投料单分录
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="queryPickParam"></param>
        /// <returns></returns>
        public static List<DynamicObject> GetPickMtrlEntryItems(Context ctx, QueryPickParam queryPickParam)
        {
            IMoDirectSendingService service = MFGServiceFactory.GetMoDirectSendingService(ctx);

            try
            {
                // queryPickParam is passed on as the same object; the helper reads none of its
                // members.
                return service.GetPickMtrlEntryItems(ctx, queryPickParam);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 直发订单生成申请单、领料单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="directSendData"></param>
        /// <param name="taskId"></param>
        public static void BuildTargetBills(Context ctx, DynamicObject directSendData, string taskId)
        {
            IMoDirectSendingService service = MFGServiceFactory.GetMoDirectSendingService(ctx);

            try
            {
                // taskId is forwarded as a plain string along with the direct-send data. The
                // method returns nothing, so a failure reaches the caller only as an exception.
                service.BuildTargetBills(ctx, directSendData, taskId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 申请单使用
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="buildBillParam"></param>
        public static IOperationResult BuildInStockAction(Context ctx, BuildBillParam buildBillParam)
        {
            IMoDirectSendingService service = MFGServiceFactory.GetMoDirectSendingService(ctx);

            try
            {
                // BuildInStockAction and BuildPickMtrlAction take the same BuildBillParam type and
                // differ only in which service member they call.
                return service.BuildInStockAction(ctx, buildBillParam);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        ///  领料单使用
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="buildBillParam"></param>
        public static IOperationResult BuildPickMtrlAction(Context ctx, BuildBillParam buildBillParam)
        {
            IMoDirectSendingService service = MFGServiceFactory.GetMoDirectSendingService(ctx);

            try
            {
                // The operation result comes back from the service exactly as produced; the helper
                // adds no messages to it.
                return service.BuildPickMtrlAction(ctx, buildBillParam);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 直发订单自动下推和分配功能-申请单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="buildBillParam"></param>
        /// <returns></returns>
        public static List<DynamicObject> GetTargetDataByBillConvertOnInStock(Context ctx, BuildBillParam buildBillParam)
        {
            IMoDirectSendingService service = MFGServiceFactory.GetMoDirectSendingService(ctx);

            try
            {
                // Returns the service's list of rows unchanged. It pairs with
                // GetTargetDataByBillConvertOnPickMtrl, which takes the same parameter type but
                // calls a different service member.
                return service.GetTargetDataByBillConvertOnInStock(ctx, buildBillParam);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 直发订单自动下推和分配功能-领料单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="buildBillParam"></param>
        /// <returns></returns>
        public static List<DynamicObject> GetTargetDataByBillConvertOnPickMtrl(Context ctx, BuildBillParam buildBillParam)
        {
            IMoDirectSendingService service = MFGServiceFactory.GetMoDirectSendingService(ctx);

            try
            {
                // The same BuildBillParam object may be passed to both conversion methods, since
                // the helper never modifies it.
                return service.GetTargetDataByBillConvertOnPickMtrl(ctx, buildBillParam);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取直发订单已选择数量并更新重算可发数量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moRptEntryIds"></param>
        public static void UpdateStockInSelQty(Context ctx, List<long> moRptEntryIds)
        {
            IMoDirectSendingService service = MFGServiceFactory.GetMoDirectSendingService(ctx);

            try
            {
                // moRptEntryIds is sent in a single call. With no return value, the helper gives
                // no sign of how many rows the service changed.
                service.UpdateStockInSelQty(ctx, moRptEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 直发订单更新已选择数量、已拣货数量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moRptEntryIds"></param>
        public static void UpdatePickMtrlSelQty(Context ctx, List<long> moRptEntryIds)
        {
            IMoDirectSendingService service = MFGServiceFactory.GetMoDirectSendingService(ctx);

            try
            {
                // Takes the same id list type as UpdateStockInSelQty but calls a different service
                // member. The two calls do not share an instance, so calling both opens and closes
                // two services.
                service.UpdatePickMtrlSelQty(ctx, moRptEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 直发订单更新已选择数量、已拣货数量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryIds"></param>
        public static void UpdatePickMtrlSelQty2Mo(Context ctx, List<long> moEntryIds)
        {
            IMoDirectSendingService service = MFGServiceFactory.GetMoDirectSendingService(ctx);

            try
            {
                // Takes moEntryIds rather than moRptEntryIds; the ids are forwarded as given, with
                // no conversion between the two kinds of id here.
                service.UpdatePickMtrlSelQty2Mo(ctx, moEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
