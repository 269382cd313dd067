/*
 * Offers two ways to run a forward BOM expansion over a list of source DynamicObjects. One goes
 * through IBomExpandService with a SqlBomExpandOption and returns nothing. The other goes through
 * IBomExpandMemService with a MemBomExpandOption and returns a DynamicObject, and a separate call
 * clears its results. Each method opens its own service instance from MFGServiceFactory and closes
 * it in finally. Because this class keeps no state, ClearBomExpandResult relies entirely on the
 * MemBomExpandOption the caller passes in.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.K3.Contracts.MFG.InforMessage;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;
using Kingdee.K3.Core.MFG.ENG.ParamOption;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.ENG.BomExpand.DataTransfers;

namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
    /// <summary>
    /// BOM展开服务扩展类
    /// </summary>
    public static class BomExpandServiceHelper
    {

        #region sql展开
        /// <summary>
        /// 正展开
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstBomOpenSource">展开依靠物料需求的数据（如物料需求、PP订单）</param>
        /// <param name="option">sql正展开参数</param>
        public static void ExpandBomForward(Context ctx, List<DynamicObject> lstBomOpenSource , SqlBomExpandOption option)
        {
            IBomExpandService service = MFGServiceFactory.GetService<IBomExpandService>(ctx);
            try
            {
                // This variant returns void, so the caller gets no result back from this helper;
                // it finishes once the service call returns.
                service.ExpandBomForward(ctx, lstBomOpenSource, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 内存展开
        /// <summary>
        /// 【内存版本】正向BOM展开，如果树形结构，则按叶子节点返回多行。返回按序ID，父项，父_产品编码，子项，子_产品编码，子_子，层次，用量，基本用量，方向，计算数量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstBomOpenSource">参与BOM展开的数据源集合，如需求数据或PP数据</param>
        /// <param name="option">内存展开参数</param>
        public static DynamicObject ExpandBomForwardMen(Context ctx, List<DynamicObject> lstBomOpenSource, MemBomExpandOption option)
        {
            // This uses IBomExpandMemService, a different service interface from the SQL variant,
            // although the service method it calls has the same name, ExpandBomForward.
            IBomExpandMemService service = MFGServiceFactory.GetService<IBomExpandMemService>(ctx);
            try
            {
                return service.ExpandBomForward(ctx, lstBomOpenSource, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 清理内存展开结果数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="option">展开结果与参数</param>
        public static void ClearBomExpandResult(Context ctx, MemBomExpandOption option)
        {
            IBomExpandMemService service = MFGServiceFactory.GetService<IBomExpandMemService>(ctx);
            try
            {
                // The only input besides ctx is the MemBomExpandOption, so the caller must pass
                // the option object describing the expansion whose results are to be cleared.
                service.ClearBomExpandResult(ctx, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion
    }
}
