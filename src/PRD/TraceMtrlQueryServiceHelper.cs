/*
 * Serves the production-order material-trace query: it loads header and detail data for a shortage
 * bill, creates purchase-plan data from selected rows, and updates the shortage bill's push flag.
 * Each method opens an ITraceMtrlQueryService from the factory, makes one call and closes it in
 * finally. A caller who creates purchase-plan data and then marks the bill must make the two calls
 * separately, since no method here joins them.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.Core.MFG.EnumConst;
using Kingdee.K3.Core.MFG.PRD.ParamOption;
using Kingdee.K3.MFG.Contracts.PRD;
using Kingdee.K3.MFG.Contracts;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    ///<summary>
    /// 生产订单追料查询服务类
    ///</summary>
    public class TraceMtrlQueryServiceHelper
    {
        /// <summary>
        /// 获取追料查询页面单据头信息与明细信息数据
        /// </summary>
        /// <param name="ctx">操作上下文</param>
        /// <param name="prdOrgId">组织内码</param>
        /// <param name="lABillNo">缺料单单据编号</param>
        public static IOperationResult GetTraceMtrlEntityData(Context ctx, long prdOrgId, string lABillNo)
        {
            ITraceMtrlQueryService service = MFGServiceFactory.GetTraceMtrlQueryService(ctx);

            try
            {
                return service.GetTraceMtrlEntityData(ctx, prdOrgId, lABillNo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据选中记录生成按照订单生成采购计划
        /// </summary>
        /// <param name="ctx">操作上下文</param>
        /// <param name="paramOption">推采购参数集</param>
        public static IOperationResult CreatePurPlanData(Context ctx, TraceMtrlPushPurOption paramOption)
        {
            ITraceMtrlQueryService service = MFGServiceFactory.GetTraceMtrlQueryService(ctx);

            try
            {
                // The IOperationResult from the service is returned unchanged, so the caller reads
                // success and error details from it.
                return service.CreatePurPlanData(ctx, paramOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        ///<summary>
        /// 更新缺料单单据推单状态
        ///</summary>
        public static void UpdateLackBillPushFlag(Context ctx, string lackBillNo)
        {
            ITraceMtrlQueryService service = MFGServiceFactory.GetTraceMtrlQueryService(ctx);

            try
            {
                // Returns nothing, so the caller learns of a failure only through an exception,
                // which passes out after CloseService has run.
                service.UpdateLackBillPushFlag(ctx, lackBillNo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }   
    }
}
