/*
 * Offers two static lookups of process-plan material replenishment data, each forwarding an
 * InStkPickMtlOption to IPRDInStkPickMtlService and returning its IOperationResult. Both get the
 * service from MFGServiceFactory.GetPRDInStkPickMtlService and close it in a finally block. They
 * differ only in which service method they call: the second returns the extra material-list id and
 * sequence columns named in its summary.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.Core.MFG.PRD.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PRD;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    /// <summary>
    /// 工序计划补料Helper
    /// </summary>
    public class PRDInStkPickMtlServiceHelper
    {
        /// <summary>
        /// 获取工序计划补料列表（MOEntry、RoutingEntry、OperEntry、ItemID、AuxpropID、LOT、STOCKID、STOCKLOCID）
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="queryOption">查询参数</param>
        /// <returns></returns>
        public static IOperationResult GetInstkPickMtlData(Context ctx, InStkPickMtlOption queryOption)
        {
            // This uses a dedicated factory method instead of the generic GetService. Both methods
            // here obtain the instance the same way.
            IPRDInStkPickMtlService service = MFGServiceFactory.GetPRDInStkPickMtlService(ctx);

            try
            {
                return service.GetInstkPickMtlData(ctx, queryOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取工序计划补料列表（MOEntry、RoutingEntry、OperEntry、ItemID、AuxpropID、LOT、STOCKID、STOCKLOCID、FPPBOMID、FPPBOMENTRYID、FPPBOMENTRYSEQ）
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="queryOption">查询参数</param>
        /// <returns></returns>
        public static IOperationResult GetInstkPickMtlPPBomData(Context ctx, InStkPickMtlOption queryOption)
        {
            IPRDInStkPickMtlService service = MFGServiceFactory.GetPRDInStkPickMtlService(ctx);

            try
            {
                // The same query option goes to the PPBom variant unchanged, so one option object
                // can feed either lookup.
                return service.GetInstkPickMtlPPBomData(ctx, queryOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
