/*
 * Passes planning bill-list requests to an IPlnBillListQueryService proxy. Each method obtains the
 * proxy from MFGServiceFactory and closes it in finally around a single call.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Util;
using Kingdee.K3.Core.MFG.PRD.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
    /// <summary>
    /// The class holds only static methods and no fields, so calls share no state.
    /// </summary>
    public class PlnBillListQueryServiceHelper
    {
        /// <summary>
        /// 获取计划模块单据列表页面数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="bomIds"></param>
        /// <param name="userOrgIds"></param>
        /// <returns></returns>
        public static IOperationResult GetPlnBillListData(Context ctx, List<long> bomIds, List<long> userOrgIds)
        {
            IPlnBillListQueryService service = MFGServiceFactory.GetService<IPlnBillListQueryService>(ctx);
            try
            {
                // bomIds and userOrgIds are forwarded as given, and the list data comes back
                // inside the service's IOperationResult.
                return service.GetPlnBillListData(ctx,bomIds,userOrgIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns nothing; instead, the caller's own IOperationResult is handed to the service.
        /// Any outcome the service records therefore appears in that object, so the caller must
        /// create it before the call.
        /// </summary>
        public static void SynsUpDatePLBom(Context ctx, SynsUpdatePPBomOption updatePPBomOption, IOperationResult result)
        {
            IPlnBillListQueryService service = MFGServiceFactory.GetService<IPlnBillListQueryService>(ctx);
            try
            {
                service.SynsUpDatePLBom(ctx, updatePPBomOption, result);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
