/*
 * Forwards warning schedule runs and schedule lookups by ID to the warning parse service. That
 * service comes from MFGServiceFactory's dedicated GetIWarnParseService getter and is closed in
 * finally after each call.
 */
using Kingdee.BOS;
using Kingdee.BOS.Contracts;
using Kingdee.BOS.Core;
using Kingdee.BOS.Core.Warn;
using Kingdee.BOS.Core.Warn.Enums;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFC;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.SFC
{
    public static class SfcWarnParseServiceHelper
    {
        public static WarnRunResult RunSchedule(Context ctx, Schedule schedule, WarnEnums.ExecuteType exeCuteType, Dictionary<string, string> parameters)
        {
            // A fresh service is fetched on each call rather than held by the class. RunSchedule
            // and GetWarnScheduleById can therefore be called independently and in any order.
            var service = MFGServiceFactory.GetIWarnParseService(ctx);
            try
            {
                return service.RunSchedule(ctx, schedule, exeCuteType, parameters);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        public static WarnSchedule GetWarnScheduleById(Context ctx, string fid)
        {
            var service = MFGServiceFactory.GetIWarnParseService(ctx);
            try
            {
                return service.GetWarnScheduleById(ctx, fid);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
