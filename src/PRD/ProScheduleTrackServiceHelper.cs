/*
 * Gives static access to two IProScheduleTrackService queries, both of which take a
 * ProScheduleTrackOption and return a List of DynamicObject. Each call obtains the service through
 * GetService<T>, forwards the option object as given and closes the service in finally. The class
 * holds no state and has no instance members.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.PRD.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PRD;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    /// <summary>
    /// 联动工作台-工具类
    /// </summary>
    public class ProScheduleTrackServiceHelper
    {
        /// <summary>
        /// 联动工作台获取订单数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="option">联动工作台查询选项</param>
        /// <returns></returns>
        public static List<DynamicObject> GetOrderDatas(Context ctx, ProScheduleTrackOption option)
        {
            IProScheduleTrackService service = MFGServiceFactory.GetService<IProScheduleTrackService>(ctx);
            try
            {
                return service.GetOrderDatas(ctx, option);
            }
            finally {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据分录内码获取匹配数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="option">联动工作台查询选项</param>
        /// <returns></returns>
        public static List<DynamicObject> GetMatchDatasByEntryIds(Context ctx, ProScheduleTrackOption option)
        {
            IProScheduleTrackService service = MFGServiceFactory.GetService<IProScheduleTrackService>(ctx);
            try
            {
                // The same option type drives both calls; which of its fields matter here rather
                // than in GetOrderDatas is decided by the service and is not checked by this
                // helper.
                return service.GetMatchDatasByEntryIds(ctx, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

    }
}
