/*
 * Static wrappers get a set-of-feed-material service from MFGServiceFactory for the given context,
 * pass each call to it unchanged and return its result. Each method closes the service in a
 * finally block, so it is released whether the call returns or throws.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.K3.MFG.Contracts;
using Kingdee.BOS.ServiceHelper;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts.SUB;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using Kingdee.BOS.Core.DynamicForm;

namespace Kingdee.K3.MFG.ServiceHelper.SUB
{
    //生产用料清单
    public class SUBSetOfFeedMtrServiceHelper
    {
        /// <summary>
        /// 根据委外订单物料清单分录获取生产用料清单ID
        /// </summary>
        public static IOperationResult GetSubOrderInfo(Context ctx, List<long> subEntryIds)
        {
            // The service is acquired before the try block, so if acquisition throws, nothing is
            // closed.
            ISUBSetOfFeedMtrService service = MFGServiceFactory.GetSUBSetOfFeedMtrService(ctx);
            try
            {
                IOperationResult info = service.GetSubOrderInfo(ctx, subEntryIds);
                return info;
            }
            finally
            {
                // Runs after the result is obtained, and also when the call throws.
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取生产用料清单的BOM信息
        /// </summary>
        public static DynamicObjectCollection GetSubPpBomInfo(Context ctx, List<long> subReqEntryIds, bool SopportBackFlush)
        {
            ISUBSetOfFeedMtrService service = MFGServiceFactory.GetSUBSetOfFeedMtrService(ctx);
            try
            {
                // SopportBackFlush is passed through unchanged, and the service decides its
                // effect.
                DynamicObjectCollection objs = service.GetSubPpBomInfo(ctx, subReqEntryIds, SopportBackFlush);
                return objs;
            }
            finally
            {
                // Same release pattern as GetSubOrderInfo.
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
