/*
 * Wraps three ICompleteRptPatchService queries: day-plan rows for a production line, report data
 * for selected entry rows and a bill type, and selected quantities for a day-plan entry. Each
 * method opens a service from MFGServiceFactory, forwards its arguments and closes the service in
 * finally, so nothing is shared between calls.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.REM;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.REM
{
    public class CompleteRptPatchServiceHelper
    {
        /// <summary>
        /// The two bool flags are passed through unchanged. Their effect on which day-plan rows
        /// come back is decided by the service.
        /// </summary>
        public static List<DynamicObject> getDayPlanDataByBillFieldLink(Context ctx, long prodLineId, bool IsMainLineType, bool comLocation)
        {
            ICompleteRptPatchService completeRptPatchService = MFGServiceFactory.GetService<ICompleteRptPatchService>(ctx);
            try
            {
                return completeRptPatchService.getDayPlanDataByBillFieldLink(ctx, prodLineId, IsMainLineType, comLocation);
            }
            finally
            {
                MFGServiceFactory.CloseService(completeRptPatchService);
            }
        }

        /// <summary>
        /// The selected rows and the bill type id are forwarded as given, with no checks in this
        /// wrapper.
        /// </summary>
        public static List<DynamicObject> getRptDataByBillFieldLink(Context ctx, List<DynamicObject> selectedEntryRows, string billTypeId)
        {
            ICompleteRptPatchService completeRptPatchService = MFGServiceFactory.GetService<ICompleteRptPatchService>(ctx);
            try
            {
                return completeRptPatchService.getRptDataByBillFieldLink(ctx, selectedEntryRows, billTypeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(completeRptPatchService);
            }
        }

        /// <summary>
        /// 获取计划订单已生产完工报告单数量及生成的完工入库单数量
        /// </summary>
        /// <param name="dayPlanEntryId">日计划表体内码</param>
        /// <param name="rptId">完工报告单内码</param>
        /// <returns>差异部分的完工报告单数量，入库单生成数量。。。</returns>
        public static DynamicObjectCollection GetDayPlanSelQtys(Context ctx, long dayPlanEntryId, long rptId=0)
        {
            // When the caller omits rptId it defaults to 0, and that 0 is passed on to the service
            // as is.
            ICompleteRptPatchService service = MFGServiceFactory.GetService<ICompleteRptPatchService>(ctx);
            try
            {
                return service.GetDayPlanSelQtys(ctx, dayPlanEntryId, rptId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
