/*
 * Static wrappers that let callers run OEE calculations without managing the service themselves.
 * Each method asks MFGServiceFactory for a fresh IOEECalculateService bound to the given context
 * and forwards its arguments unchanged. It then hands the service to CloseService in a finally
 * block, so the service is released whether the call returns or throws. No state is kept between
 * calls, so the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core;
using Kingdee.K3.Core.MFG.SFC.OEECalculate;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFC;

namespace Kingdee.K3.MFG.ServiceHelper.SFC
{
    public static class OEECalculateServiceHelper
    {
        public static OEECalculateResult Calculate(Context ctx, OEECalculateOption option, Schedule schedule)
        {
            IOEECalculateService service = MFGServiceFactory.GetOEECalculateService(ctx);
            try
            {
                // The return value is evaluated before the finally block runs, so closing the
                // service never discards the result.
                return service.Calculate(ctx, option, schedule);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Works like the three-argument overload but also passes param to the service's
        /// four-argument Calculate.
        /// </summary>
        public static OEECalculateResult Calculate(Context ctx, OEECalculateOption option, OEECalculateParam param, Schedule schedule)
        {
            IOEECalculateService service = MFGServiceFactory.GetOEECalculateService(ctx);
            try
            {
                return service.Calculate(ctx, option, param, schedule);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        public static List<Tuple<DateTime, DateTime>> GetEqmShiftTime(Context ctx, long eqmId, DateTime calcTime)
        {
            IOEECalculateService service = MFGServiceFactory.GetOEECalculateService(ctx);
            try
            {
                return service.GetEqmShiftTime(ctx, eqmId, calcTime);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        public static Dictionary<string, decimal> CalcEqmEventDuration(Context ctx, long eqmId, DateTime calcTime)
        {
            IOEECalculateService service = MFGServiceFactory.GetOEECalculateService(ctx);
            try
            {
                return service.CalcEqmEventDuration(ctx, eqmId, calcTime);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
