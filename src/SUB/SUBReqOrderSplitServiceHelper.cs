/*
 * Static wrappers over the order-split service. Each method gets an ISUBReqOrderSplitService for
 * the context from MFGServiceFactory, passes its arguments unchanged and returns the service's
 * result. The service is closed in a finally block, so it is released even when the call throws.
 * The two lookups share no state and can be called in any order.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SUB;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.SUB
{
    public class SUBReqOrderSplitServiceHelper
    {
        /// <summary>
        /// 委外订单拆分通过网络行ID获取委外订单集合
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="netCtrlId"></param>
        /// <returns></returns>
        public static List<string> GetRoNetworkCtrl(Context ctx, string netCtrlId)
        {
            ISUBReqOrderSplitService service = MFGServiceFactory.GetSUBReqOrderSplitService(ctx);
            try
            {
               // The order identifiers come back exactly as the service returns them, as strings
               // rather than numeric IDs.
               return service.GetRoNetworkCtrl(ctx, netCtrlId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过委外订单子项ID获取委外订单单据信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="roEntryIds"></param>
        /// <param name="fieldKey"></param>
        /// <returns></returns>
        public static List<DynamicObject> GetSubReqOrderInfo(Context ctx, List<string> roEntryIds, string fieldKey)
        {
            ISUBReqOrderSplitService service = MFGServiceFactory.GetSUBReqOrderSplitService(ctx);
            try
            {
                return service.GetSubReqOrderInfo(ctx, roEntryIds, fieldKey);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

    }
}
