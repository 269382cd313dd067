/*
 * Supports whole-order material return for sub-request orders. Three static methods forward to
 * ISubWholeSetReturnMtrlService. The fourth is an instance method that forwards to
 * ISUBReturnMtrService, so callers need an object of this class to reach it. Every method obtains
 * its service for the context, delegates, and closes the service in finally.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SUB;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.SUB
{
    /// <summary>
    /// 委外整单退库服务类
    /// </summary>
    public class WholeSetReturnMtrlServiceHelper
    {
        /// <summary>
        /// 获取委外订单内容，用于委外按单整单退库
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="subReqEntryIds">委外订单单据体内码集合</param>
        /// <returns>提示信息</returns>
        public static IOperationResult GetSubReqOrderInto(Context ctx, List<long> subReqEntryIds)
        {
            // The helper is named GetSubReqOrderInto but calls the service member
            // GetSubReqOrderInfo. The result is an IOperationResult, not a data collection.
            ISubWholeSetReturnMtrlService service = MFGServiceFactory.GetService<ISubWholeSetReturnMtrlService>(ctx);
            try
            {
                return service.GetSubReqOrderInfo(ctx, subReqEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取委外用料计划单被用于领料的分录（不管是什么类型分录的退库，只需要最大类型的退库量）
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="subReqEntryId">委外订单单据体内码集合</param>
        /// <param name="supBackFlush">包含投产倒冲</param>
        /// <param name="supRetMtrl">包含领料退料</param>
        public static List<DynamicObject> GetSubPpBomInfo(Context ctx, List<long> subReqEntryId, bool supBackFlush, bool supRetMtrl)
        {
            // Both flags are required and forwarded in order: supBackFlush first, then supRetMtrl.
            ISubWholeSetReturnMtrlService service = MFGServiceFactory.GetService<ISubWholeSetReturnMtrlService>(ctx);
            try
            {
                return service.GetSubPpBomInfo(ctx, subReqEntryId, supBackFlush, supRetMtrl);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 查询存在采购订单的委外订单
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSubReqIdExistPurOrder(Context ctx)
        {
            // Takes only the context, so the service runs its query without any id filter from the
            // caller.
            ISubWholeSetReturnMtrlService service = MFGServiceFactory.GetService<ISubWholeSetReturnMtrlService>(ctx);
            try
            {
                return service.GetSubReqIdExistPurOrder(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据委外订单子项的单据体内码，查询副产品数据包
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ppbomEntryIds"></param>
        /// <returns></returns>
        public Dictionary<long, Dictionary<string, List<DynamicObject>>> GetPPBOMPRFDataByPPBOMEntryId(Context ctx, List<long> ppbomEntryIds)
        {
            // Unlike the rest of this class, this method is not static and uses
            // ISUBReturnMtrService. The nested dictionary is returned as the service built it.
            ISUBReturnMtrService service = MFGServiceFactory.GetService<ISUBReturnMtrService>(ctx);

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
