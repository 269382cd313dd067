/*
 * Wraps three read calls on an ISetOfFeedMtrService for production-order kit feeding: order info,
 * supply-method strings for a network control id, and BOM information. Each method opens a service
 * for the context, forwards its arguments unchanged, and closes the service in finally, so nothing
 * is held between calls. The class has no instance members and is used only through its static
 * methods.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts.PRD;
using Kingdee.K3.MFG.Contracts;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    ///<summary>
    /// 生产订单成套领料类
    ///</summary>
    public class SetOfFeedMtrServiceHelper
    {
        /// <summary>
        /// 获取订单信息
        /// </summary>
        public static IOperationResult GetMoOrderInfo(Context ctx, List<long> moEntryIds)
        {
            ISetOfFeedMtrService service = MFGServiceFactory.GetSetOfFeedMtrService(ctx);

            try
            {
                return service.GetMoOrderInfo(ctx, moEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取单据体供应方式
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="netCtrlId">网络路线</param>
        public static List<string> GetMoNetworkCtrl(Context ctx, string netCtrlId)
        {
            ISetOfFeedMtrService service = MFGServiceFactory.GetSetOfFeedMtrService(ctx);

            try
            {
                // netCtrlId is passed as a string, and the result is a plain list of strings
                // rather than a data collection.
                return service.GetMoNetworkCtrl(ctx, netCtrlId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取订单的bom信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="moEntryIds">订单内码</param>
        /// <param name="SopportBackFlush">是否倒冲报废退料 
        ///                 默认假：不倒冲报废退料,倒冲替代领料
        ///                 真：倒冲报废退料，不倒冲替代领料</param>
        public static DynamicObjectCollection GetPpBomInfo(Context ctx, List<long> moEntryIds, bool SopportBackFlush)
        {
            ISetOfFeedMtrService service = MFGServiceFactory.GetSetOfFeedMtrService(ctx);

            try
            {
                // SopportBackFlush is forwarded as is; the helper supplies no default, so callers
                // must choose a value on every call.
                return service.GetPpBomInfo(ctx, moEntryIds, SopportBackFlush);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
