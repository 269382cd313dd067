/*
 * Sends BOM checking and low-level code requests to the IBomCheckService that MFGServiceFactory
 * supplies for the given context. Every method here works the same way. It gets a service instance
 * bound to ctx, makes a single call with the arguments unchanged, and closes the instance in a
 * finally block, so it is released whether the call returns or throws. The class keeps no state
 * between calls, so the methods are independent and need no fixed order. Results and exceptions
 * reach the caller as the service produces them.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm;
using Kingdee.K3.Core.MFG.PLN.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
    /// <summary>
    /// BOM检查服务助手类
    /// </summary>
    public class BomCheckServiceHelper
    {
        /// <summary>
        /// 生成低阶码
        /// </summary>
        /// <param name="ctx">上下文信息</param>
        /// <param name="lowestBomCodeOption">生成低阶码的参数选项</param>
        public static IOperationResult GenerateLowestBomCode(Context ctx, LowestBomCodeOption lowestBomCodeOption)
        {
            // A new instance is fetched on each call and is not cached in this class, so every
            // call pays for its own acquisition.
            var service = MFGServiceFactory.GetService<IBomCheckService>(ctx);
            try
            {
                // The result is computed here and the finally block then runs before control
                // leaves, so the caller gets the value only after the instance is closed.
                return service.GenerateLowestBomCode(ctx, lowestBomCodeOption);
            }
            finally
            {
                // This runs whether the call succeeds or throws. Without it, a failing service
                // call would leave the instance open.
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// BOM完整性检查
        /// </summary>
        /// <param name="ctx">上下文信息</param>
        /// <param name="orgIds">组织单元列表</param>
        public static IOperationResult BomIntegrityCheck(Context ctx, List<long> orgIds = null)
        {
            var service = MFGServiceFactory.GetService<IBomCheckService>(ctx);
            try
            {
                // When the caller omits orgIds, null is passed on as it is and is not replaced by
                // an empty list. How null is read is left to the service.
                return service.BomIntegrityCheck(ctx, orgIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

		/// <summary>
		/// BOM完整性检查
		/// </summary>
		/// <param name="ctx">上下文信息</param>
		/// <param name="bomCheckOption">BOM检查的OperateOption</param>
		public static IOperationResult BomIntegrityCheck(Context ctx, OperateOption bomCheckOption)
        {
            var service = MFGServiceFactory.GetService<IBomCheckService>(ctx);
            try
            {
                // This overload shares its name with the List<long> and string overloads. A bare
                // null literal fits all three, so BomIntegrityCheck(ctx, null) does not compile
                // without a cast that picks one.
                return service.BomIntegrityCheck(ctx, bomCheckOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// BOM完整性检查
        /// </summary>
        /// <param name="ctx">上下文信息</param>
        /// <param name="computeId">重算代码ID</param>
        public static IOperationResult BomIntegrityCheck(Context ctx, string computeId)
        {
            var service = MFGServiceFactory.GetService<IBomCheckService>(ctx);
            try
            {
                // computeId is passed on without checks, so null or empty strings still cause a
                // service call.
                return service.BomIntegrityCheck(ctx, computeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 低阶码是否存在
        /// </summary>
        /// <param name="ctx">上下文信息</param>
        /// <param name="lowBomCode">低阶码</param>
        public static bool LowBomCodeIsExists(Context ctx, int lowBomCode)
        {
            var service = MFGServiceFactory.GetService<IBomCheckService>(ctx);
            try
            {
                // The bool comes straight from the service and is not cached here, so two calls
                // can answer differently if the data changes between them.
                return service.LowBomCodeIsExists(ctx, lowBomCode);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取低阶码
        /// </summary>
        /// <param name="ctx">上下文信息</param>
        /// <param name="materialIds">物料ID</param>
        /// <param name="isMasterId">表示物料ID是否为物料主ID</param>
        public static IOperationResult GetLowBomCode(Context ctx, List<long> materialIds = null, bool isMasterId = true)
        {
            var service = MFGServiceFactory.GetService<IBomCheckService>(ctx);
            try
            {
                // Both defaults reach the service: a call with only ctx sends a null list and
                // isMasterId = true.
                return service.GetLowBomCode(ctx, materialIds, isMasterId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 检查失效物料配置
        /// </summary>
        /// <param name="ctx">上下文信息</param>
        /// <param name="bomCheckOption">BOM检查的参数选项</param>
        public static IOperationResult InvalidBomCheck(Context ctx, OperateOption bomCheckOption)
        {
            var service = MFGServiceFactory.GetService<IBomCheckService>(ctx);
            try
            {
                return service.InvalidBomCheck(ctx, bomCheckOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取组织对应的供应物料
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="supOrgMtrlIdMaps">物料供应组织以及物料ID Map</param>
        /// <returns></returns>
        public static Dictionary<string, long> GetSupplyOrgMaterialIds(Context ctx, Dictionary<string, long> supOrgMtrlIdMaps)
        {
            var service = MFGServiceFactory.GetService<IBomCheckService>(ctx);
            try
            {
                // The dictionary is returned exactly as the service builds it; this wrapper
                // neither copies nor checks it.
                return service.GetSupplyOrgMaterialIds(ctx, supOrgMtrlIdMaps);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
