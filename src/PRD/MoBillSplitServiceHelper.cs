/*
 * Forwards production-order split and lookup calls to an IMoBillSplitService obtained from
 * MFGServiceFactory. Each method gets its own instance, calls the member of the same name with its
 * arguments unchanged, and closes the instance in finally. No service outlives a single call, and
 * the methods can run in any order.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PRD;
using Kingdee.K3.Core.MFG.PRD.ParamOption;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    public class MoBillSplitServiceHelper
    {
        /// <summary>
        /// 生产订单拆分
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="queryOption"></param>
        /// <param name="result"></param>
        public static void CreateBillMoAndSubOrder(Context ctx, MoSplitOption queryOption, IOperationResult result)
        {
            IMoBillSplitService service = MFGServiceFactory.GetMoBillSplitService(ctx);

            try
            {
                // The split returns nothing to the helper. Its outcome is read from the caller's
                // result object, or shows up as an exception after the service has been closed.
                service.CreateBillMoAndSubOrder(ctx, queryOption, result);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 生产订单转换获取投料日期
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetMoConveyDateByEntryId(Context ctx, List<long> moEntryId)
        {
            IMoBillSplitService service = MFGServiceFactory.GetMoBillSplitService(ctx);

            try
            {
                // All ids in the moEntryId list are sent in one service call rather than one call
                // per id.
                return service.GetMoConveyDateByEntryId(ctx, moEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取生产批次控制单编码
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="netCtrlId">生产批次控制单id</param>
        /// <returns>批次控制单号</returns>
        public static List<string> GetMoNetworkCtrl(Context ctx, string netCtrlId)
        {
            IMoBillSplitService service = MFGServiceFactory.GetMoBillSplitService(ctx);

            try
            {
                // netCtrlId is a single string id, yet the result is a list of strings, returned
                // as the service built it.
                return service.GetMoNetworkCtrl(ctx, netCtrlId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过生产订单ID和字段获取字段
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="moEntryIds">生产订单ID</param>
        /// <param name="fieldKey">字段</param>
        /// <returns>字段</returns>
        public static List<DynamicObject> GetMoOrderInfo(Context ctx, List<string> moEntryIds, string fieldKey)
        {
            IMoBillSplitService service = MFGServiceFactory.GetMoBillSplitService(ctx);

            try
            {
                // moEntryIds are strings here, and fieldKey is forwarded as given; the helper
                // places no limit on which field is requested.
                return service.GetMoOrderInfo(ctx, moEntryIds, fieldKey);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
