/*
 * Wraps three serial-number queries for return-material inspection on IReturnMtrlAppQcService. One
 * returns serial numbers matching given materials and numbers, and two return serial details for
 * pick and feed entries. Every method gets a service from MFGServiceFactory with the caller's
 * context, passes its arguments on unchanged and closes the service in finally. The class has no
 * fields, so the calls are independent and may be made in any order.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.QM;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.QM
{
    public class ReturnMtrlAppQcServiceHelper
    {
        /// <summary>
        /// 获取退料检验单中的序列号信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="materialIds">物料内码</param>
        /// <param name="serialNos">退料检验单中的序列号</param>
        public static DynamicObjectCollection GetReturnMtrlAppQcSerialNos(Context ctx, List<long> materialIds,List<string> serialNos)
        {
            IReturnMtrlAppQcService service = MFGServiceFactory.GetService<IReturnMtrlAppQcService>(ctx);
            try
            {
                // Both lists go to the service as given, with no null or empty check here, so the
                // service decides how empty input is handled.
                return service.GetReturnMtrlAppQcSerialNos(ctx, materialIds, serialNos);
            }
            finally
            {
                // Because this sits in finally, an exception from the query still reaches
                // CloseService before it propagates to the caller.
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取领料单的序列号明细信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        public static DynamicObjectCollection GetPickMtrlSnInfo(Context ctx, List<long> entryIds)
        {
            IReturnMtrlAppQcService service = MFGServiceFactory.GetService<IReturnMtrlAppQcService>(ctx);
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
            IReturnMtrlAppQcService service = MFGServiceFactory.GetService<IReturnMtrlAppQcService>(ctx);
            try
            {
                return service.GetFeedMtrlSnInfo(ctx, entryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
