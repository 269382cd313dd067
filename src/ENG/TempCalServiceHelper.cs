/*
 * Returns temporary calendars for the given equipment ids between two dates, releasing the service
 * in a finally block even if the query throws.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
	public class TempCalServiceHelper
	{
		public static List<DynamicObject> GetTempCalendars(Context ctx, List<long> lstEquIds, DateTime beginDate, DateTime endDate)
		{
			// Uses the factory's dedicated GetTempCalService rather than the generic
			// GetService<T>.
			ITempCalService tempCalService = MFGServiceFactory.GetTempCalService(ctx);
			List<DynamicObject> tempCalendars;
			try
			{
				tempCalendars = tempCalService.GetTempCalendars(ctx, lstEquIds, beginDate, endDate);
			}
			finally
			{
				MFGServiceFactory.CloseService(tempCalService);
			}
			return tempCalendars;
		}
    }
}
