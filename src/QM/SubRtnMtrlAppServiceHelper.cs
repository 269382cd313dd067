/*
 * Offers the same three serial-number queries as the return-material inspection helper, routed to
 * ISubRtnMtrlAppService instead: serial numbers for given materials, and serial details for pick
 * and feed entry ids. Each method opens a service via MFGServiceFactory with the caller's context,
 * forwards its arguments untouched and closes the service in finally. With no fields, the methods
 * share no state and need no call order.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.QM;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.QM
{
    public class SubRtnMtrlAppServiceHelper
    {
        /// <summary>
        /// 获取退料检验单中的序列号信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="materialIds">物料内码</param>
        /// <param name="serialNos">退料检验单中的序列号</param>
        public static DynamicObjectCollection GetReturnMtrlAppQcSerialNos(Context ctx, List<long> materialIds, List<string> serialNos)
        {
            ISubRtnMtrlAppService service = MFGServiceFactory.GetService<ISubRtnMtrlAppService>(ctx);
            try
            {
                // No validation happens here, so null or empty lists reach the service as they
                // are.
                return service.GetReturnMtrlAppQcSerialNos(ctx, materialIds, serialNos);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取领料单的序列号明细信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        public static DynamicObjectCollection GetPickMtrlSnInfo(Context ctx, List<long> entryIds)
        {
            ISubRtnMtrlAppService service = MFGServiceFactory.GetService<ISubRtnMtrlAppService>(ctx);
            try
            {
                return service.GetPickMtrlSnInfo(ctx, entryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取退料单的序列号明细信息
        /// </summary>
        public static DynamicObjectCollection GetFeedMtrlSnInfo(Context ctx, List<long> entryIds)
        {
            ISubRtnMtrlAppService service = MFGServiceFactory.GetService<ISubRtnMtrlAppService>(ctx);
            try
            {
                return service.GetFeedMtrlSnInfo(ctx, entryIds);
            }
            finally
            {
                // Placed in finally so an exception from the feed query still reaches CloseService
                // before it propagates.
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
