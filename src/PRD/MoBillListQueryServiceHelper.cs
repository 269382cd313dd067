/*
 * Passes two production-order list operations on to an IMoBillListQueryService. It opens a new
 * service instance for each call and closes it in a finally block, so the instance is released
 * even when the call throws.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PRD;
using Kingdee.K3.Core.MFG.PRD.ParamOption;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    public class MoBillListQueryServiceHelper
    {
        /// <summary>
        ///  根据传入BOMID获取表头体列表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="bomIds"></param>
        /// <param name="userOrgIds"></param>
        /// <returns></returns>
        public static IOperationResult GetMoBillListData(Context ctx, List<long> bomIds, List<long> userOrgIds)
        {
            IMoBillListQueryService service = MFGServiceFactory.GetMoBillListQueryService(ctx);

            try
            {
                // bomIds and userOrgIds are forwarded as they are; the helper does no filtering of
                // its own on either list.
                return service.GetMoBillListData(ctx, bomIds, userOrgIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 同步更新生产用料清单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="operation"></param>
        /// <param name="updatePPBomOption"></param>
        /// <param name="result"></param>
        public static void SynsUpDatePPBom(Context ctx, string operation, SynsUpdatePPBomOption updatePPBomOption, IOperationResult result)
        {
            IMoBillListQueryService service = MFGServiceFactory.GetMoBillListQueryService(ctx);

            try
            {
                // The operation string and option go to the service as given. No result is created
                // here, so whatever the service records goes into the caller's result object.
                service.SynsUpDatePPBom(ctx, operation, updatePPBomOption, result);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
