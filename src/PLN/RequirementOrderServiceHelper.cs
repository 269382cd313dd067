/*
 * Delegates requirement-order queries to an IRequirementOrderService proxy. The methods filter
 * orders, sort a given set of order keys and pick out approved orders. Each method obtains the
 * proxy from MFGServiceFactory, makes one call and closes the proxy in finally, so the proxy is
 * released even when the service throws.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.CommonFilter;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
    public class RequirementOrderServiceHelper
    {
        /// <summary>
        /// 根据过滤条件，返回符合要求的需求单据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="filterParam"></param>
        /// <returns>符合条件需求单据Pkid列表</returns>
        public static IEnumerable<DynamicObject> GetRoByFilter(Context ctx, FilterParameter filterParam)
        {
            IRequirementOrderService service = MFGServiceFactory.GetService<IRequirementOrderService>(ctx);
            try
            {
                // The filter reaches the service unchanged. The returned sequence is passed back
                // without being enumerated here.
                return service.GetRoByFilter(ctx,filterParam);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 对需求单据进行排序
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="strSort">用户输入排序字段</param>
        /// <param name="roOrderPkId">待排序需求单Pkid列表</param>
        /// <returns>排序好后的需求单据</returns>
        public static IEnumerable<DynamicObject> SortRoOrder(Context ctx, string strSort, List<object> roOrderPkId)
        {
            IRequirementOrderService service = MFGServiceFactory.GetService<IRequirementOrderService>(ctx);
            try
            {
                // strSort is user-entered text forwarded without validation. roOrderPkId is a
                // List<object>, so key values of any type reach the service.
                return service.SortRoOrder(ctx, strSort, roOrderPkId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取审核通过的需求单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstRoId"></param>
        /// <returns></returns>
        public static List<string> GetApproveRoId(Context ctx, List<long> lstRoId)
        {
            IRequirementOrderService service = MFGServiceFactory.GetService<IRequirementOrderService>(ctx);
            try
            {
                // The input IDs are long values while the result is List<string>. Which IDs come
                // back is decided by the service.
                return service.GetApproveRoId(ctx, lstRoId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
