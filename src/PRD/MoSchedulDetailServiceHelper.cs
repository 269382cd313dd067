/*
 * Fetches production-order schedule details, and the schedule rows that cannot be rolled back,
 * through an IMoSchedulDetailService taken from MFGServiceFactory.GetService<T>. Both methods open
 * a fresh service, forward their arguments unchanged and close it in finally.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PRD;
using Kingdee.K3.Core.MFG.PRD.MoSchedulDetail;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    public class MoSchedulDetailServiceHelper
    {
        /// <summary>
        ///  生产订单排程序列详情
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="queryOption"></param>
        public static IOperationResult GetMoScheduleDetailData(Context ctx, MoSchedulDetailOption queryOption)
        {
            IMoSchedulDetailService service = MFGServiceFactory.GetService<IMoSchedulDetailService>(ctx);

            try
            {
                // The operation result is produced by the service and returned after the instance
                // has been closed.
                return service.GetMoScheduleDetailData(ctx, queryOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取不能被回退的集合
        /// </summary>
        /// <param name="scheduleRowId"></param>
        /// <param name="prdOrgid"></param>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static List<DynamicObject> GetCanNotCanceleRowId(List<string> scheduleRowId, long prdOrgid, Context ctx)
        {
            IMoSchedulDetailService service = MFGServiceFactory.GetService<IMoSchedulDetailService>(ctx);

            try
            {
                // Unlike the other methods, this one takes the context last, and the arguments
                // reach the service in that same order. prdOrgid is a single id forwarded once
                // along with the whole scheduleRowId list.
                return service.GetCanNotCanceleRowId(scheduleRowId, prdOrgid, ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
