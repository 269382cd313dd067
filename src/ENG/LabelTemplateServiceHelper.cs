using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;

namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
    /// <summary>
    /// 标签模板的帮助类
    /// 标签模板服务的帮助类
    /// </summary>
    public static class LabelTemplateServiceHelper
    {
        /// <summary>
        /// 根据物料ID ，组织ID 业务类型获取标签模板
        /// 优先获取到   组织+物料ID+业务类型
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="materialId"></param>
        /// <param name="groupType"></param>
        /// <param name="orgId"></param>
        /// <param name="isFromCache"></param>
        /// <returns></returns>
        public static DynamicObject GetLabelTemplate(Context ctx, long materialId, string groupType, long orgId, bool isFromCache)
        {
            // Each lookup opens its own proxy; isFromCache is only forwarded, and whether cached
            // data is used is up to the service.
            var service = MFGServiceFactory.GetService<ILabelTemplateService>(ctx);
            try
            {
                return service.GetLabelTemplate(ctx,materialId,groupType,orgId,isFromCache);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取"标签设计"参数键值mapping,
        /// 如果获取不到标签模板, 也会使用srcDyo数据,删除全部的{}后,返回.
        /// 主要: 用于配置新设备,重复利用原来的陈旧打印模块
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="srcDyo"></param>
        /// <param name="labelTempDyo"></param>
        /// <returns></returns>
        public static Dictionary<string, System.Tuple<string, string>> GetParamValueMap(Context ctx, DynamicObject srcDyo, DynamicObject labelTempDyo)
        {
            var service = MFGServiceFactory.GetService<ILabelTemplateService>(ctx);
            try
            {
                // The summary states that the srcDyo data is still used when no template is found,
                // but that logic is in the service; here both objects are only forwarded.
                return service.GetParamValueMap(ctx, srcDyo, labelTempDyo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据物料ID ，组织ID 业务类型获取标签模板
        /// 优先获取到   组织+物料ID+业务类型
        /// 过滤从申请单申请的标签规则
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="materialId"></param>
        /// <param name="groupType"></param>
        /// <param name="orgId"></param>
        /// <param name="isFromCache"></param>
        /// <returns></returns>
        public static DynamicObject GetLabelTemplate(Context ctx, long materialId, string groupType, long orgId, bool isFromCache, string applyBill, string filter)
        {
            // Overload of the lookup above that also forwards applyBill and filter, both
            // unchanged.
            var service = MFGServiceFactory.GetService<ILabelTemplateService>(ctx);
            try
            {
                return service.GetLabelTemplate(ctx, materialId, groupType, orgId, isFromCache, applyBill, filter);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
