/*
 * Gives static pass-through access to the board API execution service. Each method gets an
 * ISFSKBApiExecuteService from MFGServiceFactory for the given context, forwards its arguments
 * unchanged, returns whatever the service returns, and closes the service in a finally block, so
 * the instance is released whether the call returns or throws. No state is kept between calls, and
 * every call gets and closes its own service instance.
 */
using Kingdee.BOS;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFS;
using Kingdee.K3.MFG.SFS.Common.Core;
using Kingdee.K3.MFG.SFS.Common.Core.DTO;

namespace Kingdee.K3.MFG.ServiceHelper.SFS
{
    public class SFSKBApiExecuteServiceHelper
    {
        /// <summary>
        /// TParam and TResult go straight to the service's generic method, so the caller picks the
        /// type of the returned payload, not this helper.
        /// </summary>
        public static SFSKBReturnInfo<TResult> InnerCallExecute<TParam, TResult>(Context ctx, SFSKBParamInfo<TParam> param)
        {
            ISFSKBApiExecuteService service = MFGServiceFactory.GetService<ISFSKBApiExecuteService>(ctx);
            try
            {
                return service.InnerCallExecute<TParam, TResult>(ctx, param);
            }
            finally
            {
                // If GetService throws, the try block is never entered and CloseService is not
                // reached, since no service was obtained to release.
                MFGServiceFactory.CloseService(service);
            }
        }
        public static object GetKBExtParamByToken(Context ctx, string paramName)
        {
            ISFSKBApiExecuteService service = MFGServiceFactory.GetService<ISFSKBApiExecuteService>(ctx);
            try
            {
                return service.GetKBExtParamByToken(ctx, paramName);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        public static void SetKBExtParamByToken(Context ctx, string paramName, object paramValue)
        {
            ISFSKBApiExecuteService service = MFGServiceFactory.GetService<ISFSKBApiExecuteService>(ctx);
            try
            {
                service.SetKBExtParamByToken(ctx, paramName, paramValue);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        public static void ClearBoardDataCacheByClientId(Context ctx, string clientId)
        {
            ISFSKBApiExecuteService service = MFGServiceFactory.GetService<ISFSKBApiExecuteService>(ctx);
            try
            {
                service.ClearBoardDataCacheByClientId(ctx, clientId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        public static KBStatusDTO GetKBStatusByToken(Context ctx)
        {
            ISFSKBApiExecuteService service = MFGServiceFactory.GetService<ISFSKBApiExecuteService>(ctx);
            try
            {
                return service.GetKBStatusByToken(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
