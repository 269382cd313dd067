/*
 * Exposes three currency lookups from IOperProcBalanceService: the default currency and
 * exchange-rate type objects for a business organization, a single exchange rate, and a rate
 * paired with a decimal count. Every method asks MFGServiceFactory for a fresh service for the
 * context and returns the service's answer untouched. Each method closes the service in finally,
 * whether or not the call throws.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using System;
using System.Collections.Generic;
using Kingdee.K3.MFG.Contracts.SFC;

namespace Kingdee.K3.MFG.ServiceHelper.SFC
{
    public static class OperProcBalanceServiceHelper
    {
        /// <summary>
        /// 工序委外订单获取基础资料 默认汇率类型、默认币种、本位币
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public static Dictionary<string, DynamicObject> GetDefCurrencyAndExchangeTypeByBizOrgID(Context ctx, long orgId)
        {
            // The dictionary's keys and entries come from the service. This helper neither adds
            // nor checks entries, so callers look up the keys they need.
            IOperProcBalanceService service = Contracts.MFGServiceFactory.GetOperProcBalanceService(ctx);
            try
            {
                return service.GetDefCurrencyAndExchangeTypeByBizOrgID(ctx, orgId);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }

        /// <summary>
        /// 获取汇率计算精度
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="iCurrencyFromId"></param>
        /// <param name="iCurrencyToId"></param>
        /// <param name="iRateType"></param>
        /// <param name="dTime"></param>
        /// <returns></returns>
        public static decimal GetExchangeRate(Context ctx, long iCurrencyFromId, long iCurrencyToId, long iRateType, DateTime dTime)
        {
            // Returns only a decimal rate for the single date dTime. GetExchangeRateAndDecimal
            // below also returns a decimal count and takes a date range instead of one date.
            IOperProcBalanceService service = Contracts.MFGServiceFactory.GetOperProcBalanceService(ctx);
            try
            {
                return service.GetExchangeRate(ctx, iCurrencyFromId, iCurrencyToId, iRateType, dTime);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }

        /// <summary>
        /// 获取汇率及精度
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="iCurrencyFromId"></param>
        /// <param name="iCurrencyToId"></param>
        /// <param name="iRateTypeId"></param>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public static KeyValuePair<decimal, int> GetExchangeRateAndDecimal(Context ctx, long iCurrencyFromId, long iCurrencyToId, long iRateTypeId, DateTime beginDate, DateTime endDate)
        {
            // In the returned pair, Key holds the decimal rate and Value the int decimal count.
            // Both are looked up over the range beginDate to endDate rather than at one point in
            // time.
            IOperProcBalanceService service = Contracts.MFGServiceFactory.GetOperProcBalanceService(ctx);
            try
            {
                return service.GetExchangeRateAndDecimal(ctx, iCurrencyFromId, iCurrencyToId, iRateTypeId, beginDate, endDate);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }
    }
}
