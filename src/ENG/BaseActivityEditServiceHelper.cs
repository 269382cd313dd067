/*
 * Asks an IBaseActivityEditService from MFGServiceFactory.GetService whether the given number
 * IsPhase, and closes that service instance in a finally block even when the call throws.
 */
using System;

using Kingdee.BOS;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;

namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
    public static class BaseActivityEditServiceHelper
    {
        public static Boolean IsPhase(Context ctx, String number)
        {
            IBaseActivityEditService service = MFGServiceFactory.GetService<IBaseActivityEditService>(ctx);
            try
            {
                return service.IsPhase(ctx , number);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
