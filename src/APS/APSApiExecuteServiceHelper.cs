/*
 * Passes a typed APS request to a service obtained from MFGServiceFactory and returns the
 * service's typed result. The service is closed in a finally block, so it is released whether the
 * call returns or throws.
 */
using Kingdee.BOS;
using Kingdee.K3.MFG.APS.Common.Core;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.APS;

namespace Kingdee.K3.MFG.ServiceHelper.APS
{
    public class APSApiExecuteServiceHelper
    {
        #region HTTP_无SOCKET
        public static APSResultInfo<TResult> Execute<TParam, TResult>(Context ctx, APSParamInfo<TParam> param)
        {
            IAPSApiExecuteService service = MFGServiceFactory.GetService<IAPSApiExecuteService>(ctx);
            APSResultInfo<TResult> apsResult = default(APSResultInfo<TResult>);

            try
            {
                apsResult = service.Execute<TParam, TResult>(ctx, param);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }

            return apsResult;
        }
        #endregion
    }
}
