/*
 * Reads production in-stock, order and close data through an IMoExecuteRobotService taken from the
 * generic MFGServiceFactory.GetService<T> method. Each of the three methods opens a new instance,
 * passes the same MoExecuteRobotOption through unchanged, and closes the instance in a finally
 * block before its list is handed back.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PRD;
using Kingdee.K3.Core.MFG.PRD.ParamOption;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    /// <summary>
    /// A non-static class with only static members and no fields, so nothing carries over from one
    /// call to the next.
    /// </summary>
    public class MoExecuteRobotServiceHelper
    {
        /// <summary>
        /// 获取生产入库数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="option"></param>
        /// <returns></returns>
        public static List<DynamicObject> GetInstockDatas(Context ctx, MoExecuteRobotOption option)
        {
            // The interface type argument selects which service the factory returns. The same
            // CloseService call releases it, just as with the named factory methods used in the
            // other helpers.
            IMoExecuteRobotService service = MFGServiceFactory.GetService<IMoExecuteRobotService>(ctx);

            try
            {
                return service.GetInstockDatas(ctx, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取生产订单数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="option"></param>
        /// <returns></returns>
        public static List<DynamicObject> GetMoDatas(Context ctx, MoExecuteRobotOption option)
        {
            IMoExecuteRobotService service = MFGServiceFactory.GetService<IMoExecuteRobotService>(ctx);

            try
            {
                // The same option object can be passed to all three methods, since the helper
                // never changes it.
                return service.GetMoDatas(ctx, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取生产订单结案数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="option"></param>
        /// <returns></returns>
        public static List<DynamicObject> GetMoCloseDatas(Context ctx, MoExecuteRobotOption option)
        {
            IMoExecuteRobotService service = MFGServiceFactory.GetService<IMoExecuteRobotService>(ctx);

            try
            {
                // The close data comes back as a new list reference from the service, returned
                // after the instance has already been released.
                return service.GetMoCloseDatas(ctx, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
