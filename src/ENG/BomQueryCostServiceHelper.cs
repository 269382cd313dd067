/*
 * Forwards BOM price queries to an IBomQueryCostService from MFGServiceFactory. The queries cover
 * reference prices, batches of purchase prices, a material id lookup, currency rates with or
 * without a BOM use organization, and a BOM material cost query. Every method opens a new service
 * instance, makes one call with ctx and its arguments, returns the service's value directly and
 * closes the instance in finally. Nothing is cached between calls, so repeated lookups, for
 * example of the same currency pair, reach the service each time.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Contracts.MFG.InforMessage;
using Kingdee.K3.Core.MFG.ENG.BomCost;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;
using System.Collections.Generic;


namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
    /// <summary>
    /// BOM查价服务扩展类
    /// </summary>
    public static class BomQueryCostServiceHelper
    {
        /// <summary>
        /// 获取采购(国内)参考价
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="priceArg">采购入参</param>
        /// <returns></returns>
        public static List<PurReferPriceResult> GetPurLocCurrReferPrice(Context ctx, PurReferPriceArg priceArg)
        {
            IBomQueryCostService service = MFGServiceFactory.GetService<IBomQueryCostService>(ctx);
            try
            {
                // The list comes straight from the service, and an empty or null result is not
                // replaced with anything else here.
                return service.GetPurLocCurrReferPrice(ctx, priceArg);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 批量获取BOM--采购(国内)单价
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="purPriceArgsPackage">批量获取采购(国内)单价的参数包</param>
        /// <returns></returns>
        public static List<PurPriceResult> GetPurchaseLocCurrPriceList(Context ctx, PurPriceArgsPackage purPriceArgsPackage)
        {
            IBomQueryCostService service = MFGServiceFactory.GetService<IBomQueryCostService>(ctx);
            try
            {
                return service.GetPurchaseLocCurrPriceList(ctx, purPriceArgsPackage);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据组织、MaterialID获取物料信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="masterId"></param>
        /// <param name="userOrgId"></param>
        /// <returns></returns>
        public static long GetMaterialID(Context ctx, long masterId, long userOrgId)
        {
            IBomQueryCostService service = MFGServiceFactory.GetService<IBomQueryCostService>(ctx);
            try
            {
                // The long returned is whatever the service yields for masterId and userOrgId. The
                // helper gives zero no special meaning and does not check for it.
                return service.GetMaterialID(ctx, masterId, userOrgId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取汇率
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="sCurrency">原币别</param>
        /// <param name="tCurrency">目标币别</param>
        /// <returns></returns>
        public static KeyValuePair<decimal, int> GetCurrencyRate(Context ctx, long sCurrency, long tCurrency)
        {
            // This overload takes only the two currency ids. The four-argument overload below also
            // takes bomUseOrgId and calls a separate service overload.
            IBomQueryCostService service = MFGServiceFactory.GetService<IBomQueryCostService>(ctx);
            try
            {
                // The KeyValuePair is returned as the service built it; the helper reads neither
                // its decimal part nor its int part.
                return service.GetCurrencyRate(ctx, sCurrency, tCurrency);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取汇率（根据使用组织取汇率）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="sCurrency">原币别</param>
        /// <param name="tCurrency">目标币别</param>
        /// <param name="bomUseOrgId">bom使用组织ID</param>
        /// <returns></returns>
        public static KeyValuePair<decimal, int> GetCurrencyRate(Context ctx, long sCurrency, long tCurrency, long bomUseOrgId)
        {
            IBomQueryCostService service = MFGServiceFactory.GetService<IBomQueryCostService>(ctx);
            try
            {
                // This calls the four-argument service overload, so bomUseOrgId reaches the
                // service along with the currency pair.
                return service.GetCurrencyRate(ctx, sCurrency, tCurrency, bomUseOrgId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 查询BOM物料费用
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="bomCostArgs">查询BOM物料费用的参数包</param>
        /// <param name="bomDatas">BOM数据集合</param>
        /// <returns></returns>
        public static IOperationResult GetQueryBomPrice(Context ctx, BomCostArgs bomCostArgs, List<DynamicObject> bomDatas)
        {
            IBomQueryCostService service = MFGServiceFactory.GetService<IBomQueryCostService>(ctx);
            try
            {
                // bomCostArgs and bomDatas are forwarded together, and the resulting
                // IOperationResult goes back to the caller unchanged.
                return service.GetQueryBomPrice(ctx, bomCostArgs, bomDatas);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
