/*
 * Computes the production priority of orders by delegating to an IMoPriorityCalcService. The
 * service is opened for the single call and closed in finally, whether the calculation returns or
 * throws.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PRD;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    public static class MoPriorityCalcServiceHelper
    {
        /// <summary>
        /// 根据生产订单计算其生产优先级
        /// </summary>
        /// <param name="ctx">服务上下文</param>
        /// <param name="moIds">生产订单内码</param>
        /// <param name="materialNumbers">物料编码(输出参数)</param>
        /// <returns>优先级内码数组</returns>
        public static IOperationResult CalcMo(Context ctx, List<long> moIds, out List<string> materialNumbers)
        {
            IMoPriorityCalcService service = MFGServiceFactory.GetService<IMoPriorityCalcService>(ctx);

            try
            {
                // The out parameter is passed straight to the service's out parameter, which meets
                // C#'s rule that it be assigned before a normal return. If the service throws, the
                // caller gets the exception and no material numbers.
                return service.CalcMo(ctx, moIds, out materialNumbers);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
