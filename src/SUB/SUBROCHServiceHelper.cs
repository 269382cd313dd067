/*
 * Forwards purchase-order-change operations to the ISUBROCHService contract. Each static method
 * asks MFGServiceFactory for a service instance bound to the caller's context and passes its
 * arguments through unchanged. It returns the service's operation result and closes the instance
 * in a finally block, whether the call returns or throws.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SUB;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.SUB
{
    /// <summary>
    /// 委外订单变更服务类
    /// </summary>
    public static class SUBROCHServiceHelper
    {
        /// <summary>
        /// 变更用料计划单子项的需求日期
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="cantainChanged"></param>
        public static IOperationResult UpdatePPBOMDateFromRO(Context ctx, IEnumerable<DynamicObject> roeData, bool cantainChanged = false)
        {
            // GetService is called before the try, so if obtaining the service throws,
            // CloseService is not reached and that exception goes straight to the caller.
            ISUBROCHService service = MFGServiceFactory.GetService<ISUBROCHService>(ctx);
            try
            {
                return service.UpdatePPBOMDateFromRO(ctx, roeData, cantainChanged);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新委外订单数据
        /// </summary>
        /// <param name="ctx"></param>
        public static IOperationResult UpdateRoDataFromROCH(Context ctx, IEnumerable<DynamicObject> rocheData)
        {
            // The change-order data is handed over as is, with no null or empty check here. The
            // IOperationResult comes back exactly as the service built it.
            ISUBROCHService service = MFGServiceFactory.GetService<ISUBROCHService>(ctx);
            try
            {
                return service.UpdateRoDataFromROCH(ctx, rocheData);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

    }
}
