/*
 * Maps simulated plan ids to new bill ids by passing the dictionary to IOrderRLDataService, with
 * the service opened and closed around the single call.
 */
using Kingdee.BOS;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
    /// <summary>
    /// 其他订单数据处理
    /// </summary>
    public static class OrderRLDataServiceHelper
    {
        /// <summary>
        /// 根据旧版生成的模拟计划单id获取对应的新单据id
        /// </summary>
        public static Dictionary<long, long> GetSimPLNewIdByOldIds(Context ctx, Dictionary<long, long> oldSimIds)
        {
            var service = MFGServiceFactory.GetService<IOrderRLDataService>(ctx);
            try
            {
                return service.GetSimPLNewIdByOldIds(ctx, oldSimIds);
            }
            finally
            {
                // Runs even if the lookup throws, so the service is released before the exception
                // reaches the caller.
                MFGServiceFactory.CloseService(service);
            }
        }

    }
}
