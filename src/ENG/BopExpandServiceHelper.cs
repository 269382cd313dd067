/*
 * Wraps the BOP routing-expansion service: one method runs a forward expansion and the other
 * clears expansion results. Both take a BopExpandOption and follow the same pattern. They get
 * IBopExpandService from MFGServiceFactory for the context, call it once, and close it in finally
 * so it is released even when the call throws.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;
using Kingdee.K3.MFG.Contracts.ENG.Parameter;
using System.Collections.Generic;
using Kingdee.K3.Core.MFG.ENG.ParamOption;

namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
    /// <summary>
    /// Not declared static, yet it has only static methods and no fields, so an instance would hold
    /// no state.
    /// </summary>
    public class BopExpandServiceHelper
    {
        /// <summary>
        /// 展开工艺路线
        /// </summary>
        /// <param name="ctx">当前上下文</param>
        /// <param name="lstBopOpenSource">要展开的BOP工艺路线ID列表</param>
        /// <param name="option">工艺BOM展开参数</param>
        /// <returns>返回DyResult</returns>
        public static DynamicObject ExpandBopForward(Context ctx, List<DynamicObject> lstBopOpenSource, BopExpandOption option)
        {
            var service = MFGServiceFactory.GetService<IBopExpandService>(ctx);
            DynamicObject result;
            try
            {
                // The list of source objects and the option are forwarded as given; the returned
                // DynamicObject is whatever the service builds.
                result = service.ExpandBopForward(ctx, lstBopOpenSource, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 清理工艺路线展开结果数据
        /// </summary>
        /// <param name="ctx">当前上下文</param>
        /// <param name="option">工艺BOM清理</param>
        public static void ClearBopExpandResult(Context ctx, BopExpandOption option)
        {
            var service = MFGServiceFactory.GetService<IBopExpandService>(ctx);
            try
            {
                // Returns nothing, so the helper cannot report whether anything was cleared.
                service.ClearBopExpandResult(ctx, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }



    }
}
