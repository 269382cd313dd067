/*
 * Fetches production-order schedule reservation details by obtaining an IScheduleReserveService
 * through the generic GetService factory, passing the query option through in one call, and
 * calling CloseService in a finally block whether the call returns or throws.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.Core.MFG.PRD.ParamOption;
using Kingdee.K3.MFG.Contracts.PRD;
using Kingdee.K3.MFG.Contracts;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    ///<summary>
    /// 生产订单排产预留业务帮助类
    ///     集中获取排产预留的相关数据
    ///</summary>
    public static class ScheduleReserveHelper
    {
        /// <summary>
        /// 获取排产预留明细数据
        /// </summary>
        public static IOperationResult GetMoScheduleDatas(Context ctx, MulScheduleIssueOption queryOption)
        {
            IScheduleReserveService service = MFGServiceFactory.GetService<IScheduleReserveService>(ctx);

            try
            {
                return service.GetMoScheduleDatas(ctx, queryOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
