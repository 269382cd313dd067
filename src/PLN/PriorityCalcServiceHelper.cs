/*
 * Forwards planning-priority work to an IPriorityCalcService proxy. The methods recalculate
 * priorities for all materials or for chosen bills, and write priorities back to bills either
 * directly or with cascading. Each method acquires the proxy from MFGServiceFactory, makes one
 * call and closes it in finally. No state is shared between methods.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.BusinessFlow.ReserveLogic;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.PLN.Priority;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
    public class PriorityCalcServiceHelper
    {
        /// <summary>
        /// 重排所有物料计划优先级时用到
        /// </summary>
        /// <param name="ctx"></param>
        public static IOperationResult CalcPriority(Context ctx)
        {
            IPriorityCalcService service = MFGServiceFactory.GetService<IPriorityCalcService>(ctx);
            try
            {
                // This overload passes only ctx. The overload below adds a bill list, and the
                // compiler picks between them by argument count.
                return service.CalcPriority(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 重排选定单据计划优先级时用到
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="dc">单据信息</param>
        public static IOperationResult CalcPriority(Context ctx, List<OriBillInfo> dc)
        {
            IPriorityCalcService service = MFGServiceFactory.GetService<IPriorityCalcService>(ctx);
            try
            {
                // dc is forwarded as is; the helper does not check it for null or emptiness.
                return service.CalcPriority(ctx, dc);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 更新计划优先级(源单)
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="billInfos"></param>
        public static void FlushPriorityField(Context ctx, List<BillInfoWithPrioriyt> billInfos)
        {
            IPriorityCalcService service = MFGServiceFactory.GetService<IPriorityCalcService>(ctx);
            try
            {
                // This call returns nothing, so success means returning without an exception. The
                // proxy is closed either way.
                service.FlushPriorityField(ctx, billInfos);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 保存（修改）单据功能里面调用 级联单据计划优先级的修改
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="billInfos"></param>
        public static void FlushPrioriytCascade(Context ctx, List<BillInfoWithPrioriyt> billInfos)
        {
            IPriorityCalcService service = MFGServiceFactory.GetService<IPriorityCalcService>(ctx);
            try
            {
                // Takes the same List<BillInfoWithPrioriyt> as FlushPriorityField but calls the
                // cascading service method. The caller's choice between the two methods decides
                // which service path runs.
                service.FlushPrioriytCascade(ctx, billInfos);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
