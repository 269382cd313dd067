/*
 * Supplies data for whole-set material returns from IWholeSetReturnMtrlService: order info, BOM
 * information controlled by two flags, and per-entry process data grouped by operation. Each
 * method gets the service through the generic factory, forwards its arguments in one call and
 * closes the service in finally, whether the call returns or throws.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts.PRD;
using Kingdee.K3.MFG.Contracts;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    /// <summary>
    /// 执行->成套退料
    /// </summary>
    public class WholeSetReturnMtrlServiceHelper
    {
        /// <summary>
        /// 获取订单信息
        /// </summary>
        public static IOperationResult GetMoOrderInfo(Context ctx, List<long> moEntryIds)
        {
            IWholeSetReturnMtrlService service = MFGServiceFactory.GetService<IWholeSetReturnMtrlService>(ctx);

            try
            {
                return service.GetMoOrderInfo(ctx, moEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取订单的BOM信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="moEntryIds">订单Ids</param>
        public static List<DynamicObject> GetPpBomInfo(Context ctx, List<long> moEntryIds, bool supportBackFlush, bool supportReturnMtrl)
        {
            IWholeSetReturnMtrlService service = MFGServiceFactory.GetService<IWholeSetReturnMtrlService>(ctx);

            try
            {
                // supportBackFlush and supportReturnMtrl are forwarded as two separate flags with
                // no defaults, so both must be given on every call.
                return service.GetPpBomInfo(ctx, moEntryIds, supportBackFlush, supportReturnMtrl);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据BOM单分录内码获取BOM单据的PPBOMENTRYREF集合
        /// key=BOM单分录内码，value=【key=工序号，value=数据集合】
        /// </summary>
        public Dictionary<long, Dictionary<string, List<DynamicObject>>> GetPPBOMPRFDataByPPBOMEntryId(Context ctx, List<long> ppbomEntryIds)
        {
            // This is an instance method, so unlike the other two it needs a
            // WholeSetReturnMtrlServiceHelper object to be created first, although it uses no
            // instance state.
            IWholeSetReturnMtrlService service = MFGServiceFactory.GetService<IWholeSetReturnMtrlService>(ctx);

            try
            {
                return service.GetPPBOMPRFDataByPPBOMEntryId(ctx, ppbomEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
