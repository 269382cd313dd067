/*
 * Supports whole-set material picking for sub-request orders through ISubSetOfPickMtrlService. One
 * call finds order entries that meet the set condition, one loads whole-set picking information
 * for chosen entries, and one fetches the related PPBOM data. Each method opens a service for the
 * context, forwards its arguments and closes the service in finally.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using System.Collections.Generic;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.Core.MFG.SUB.ParamOption;
using Kingdee.K3.MFG.Contracts.SUB;

namespace Kingdee.K3.MFG.ServiceHelper.SUB
{
    /// <summary>
    /// 委外按单配比领料服务类
    /// </summary>
    public static class SubSetOfPickMtrlServiceHelper
    {
        /// <summary>
        /// 获取满足套料的委外订单明细分录Id
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="wholeSetPickMtrlOption">按单配比领料参数选项</param>
        /// <returns>满足套料的委外订单明细分录Id</returns>
        public static List<DynamicObject> GetSubReqEntryIdIfFitSets(Context ctx, WholeSetPickMtrlOption wholeSetPickMtrlOption)
        {
            // The whole option object is handed to the service, which decides which entries fit.
            // The result is a list of DynamicObject rows rather than bare ids.
            ISubSetOfPickMtrlService service = MFGServiceFactory.GetService<ISubSetOfPickMtrlService>(ctx);

            try
            {
                return service.GetSubReqEntryIdIfFitSets(ctx, wholeSetPickMtrlOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取委外订单整套领料信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="entryIds">委外订单明细分录ID</param>
        /// <param name="isReinforce">是否合并补料</param>
        /// <returns>委外订单整套领料信息</returns>
        public static List<DynamicObject> GetSubWholeSetPickMtrlInfo(Context ctx, List<long> entryIds, bool isReinforce)
        {
            // entryIds and the isReinforce flag are forwarded in order; the flag has no default,
            // so callers must state it.
            ISubSetOfPickMtrlService service = MFGServiceFactory.GetService<ISubSetOfPickMtrlService>(ctx);

            try
            {
                return service.GetSubWholeSetPickMtrlInfo(ctx, entryIds, isReinforce);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据委外订单单据体内码查询未关闭且已审核的委外用料清单
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="entryIds">委外订单单据体内码</param>
        /// <returns></returns>
        public static List<DynamicObject> GetSubPPBOMBySubReqEntryId(Context ctx, List<long> entryIds)
        {
            // Entry ids go in unchanged; which PPBOMs are returned is determined entirely by the
            // service.
            ISubSetOfPickMtrlService service = MFGServiceFactory.GetService<ISubSetOfPickMtrlService>(ctx);

            try
            {
                return service.GetSubPPBOMBySubReqEntryId(ctx, entryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
