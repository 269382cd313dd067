/*
 * Forwards backflush requests to two services from MFGServiceFactory: IBackFlushService, obtained
 * through GetBackFlushService, and IBFReturnMtrlService, obtained through the generic GetService.
 * Both services are called with the same method names, GetDynamicObjectItems, GetBackFlushData and
 * BackFlushMtrl, so the wrappers for IBFReturnMtrlService carry Return in their own names to tell
 * them apart. Every method closes its service in a finally block, and the optional computeId
 * defaults to null and is forwarded unchanged.
 */
using System.Runtime.CompilerServices;
using global::Kingdee.BOS;
using global::Kingdee.BOS.Core.DynamicForm;
using global::Kingdee.BOS.Orm.DataEntity;
using global::Kingdee.K3.Core.MFG.PRD.BackFlush;
using global::Kingdee.K3.MFG.Contracts;
using global::Kingdee.K3.MFG.Contracts.PRD;
using global::System.Collections.Generic;
using global::System.Data;
using global::System.Linq;
using global::System.Text;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    /// <summary>
    /// A stateless static helper; which of the two services a method reaches is decided only by the
    /// factory call at its top.
    /// </summary>
    public class BackFlushServiceHelper
    {
        public static List<DynamicObject> GetDynamicObjectItems(Context ctx, SearchParam filterParam)
        {
            // Obtained through the dedicated GetBackFlushService factory method rather than
            // GetService<T>; the methods through GetProgressRate, and ClearConflict, use the same
            // method.
            IBackFlushService service = MFGServiceFactory.GetBackFlushService(ctx);
            List<DynamicObject> result;
            try
            {
                result = service.GetDynamicObjectItems(ctx, filterParam);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// computeId is optional; when omitted, null is passed on and the service decides what that
        /// means.
        /// </summary>
        public static List<DynamicObject> GetBackFlushData(Context ctx, BackFlushParam param, string computeId = null)
        {
            IBackFlushService service = MFGServiceFactory.GetBackFlushService(ctx);
            List<DynamicObject> result;
            try
            {
                result = service.GetBackFlushData(ctx, param, computeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        public static IOperationResult BackFlushMtrl(Context ctx, BackFlushParam param, string computeId = null)
        {
            IBackFlushService service = MFGServiceFactory.GetBackFlushService(ctx);
            IOperationResult result;
            try
            {
                result = service.BackFlushMtrl(ctx, param, computeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// Here computeId is required, unlike the optional one on the data and backflush calls.
        /// </summary>
        public static IOperationResult GetProgressRate(Context ctx, string computeId)
        {
            IBackFlushService service = MFGServiceFactory.GetBackFlushService(ctx);
            IOperationResult result;
            try
            {
                result = service.GetProgressRate(ctx, computeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        public static List<DynamicObject> GetReturnMtrlDynamicObjectItems(Context ctx, SearchParam filterParam)
        {
            // GetDynamicObjectItems is called on IBFReturnMtrlService here, not on
            // IBackFlushService. Because the two calls have the same shape, changing the service
            // type on this line would still compile but would silently switch where the items come
            // from.
            IBFReturnMtrlService service = MFGServiceFactory.GetService<IBFReturnMtrlService>(ctx);
            List<DynamicObject> result;
            try
            {
                result = service.GetDynamicObjectItems(ctx, filterParam);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        public static IOperationResult BackFlushReturnMtrl(Context ctx, BackFlushParam param, string computeId = null)
        {
            IBFReturnMtrlService service = MFGServiceFactory.GetService<IBFReturnMtrlService>(ctx);
            IOperationResult result;
            try
            {
                // This is the IBFReturnMtrlService method named BackFlushMtrl, called with the
                // same argument list as the IBackFlushService call in BackFlushMtrl above.
                result = service.BackFlushMtrl(ctx, param, computeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        public static List<DynamicObject> GetBackFlushReturnData(Context ctx, BackFlushParam param, string computeId = null)
        {
            IBFReturnMtrlService service = MFGServiceFactory.GetService<IBFReturnMtrlService>(ctx);
            List<DynamicObject> result;
            try
            {
                result = service.GetBackFlushData(ctx, param, computeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// The service's bool is returned as is; the helper gives no meaning to true or false.
        /// </summary>
        public static bool ClearConflict(Context ctx)
        {
            IBackFlushService service = MFGServiceFactory.GetBackFlushService(ctx);
            bool result;
            try
            {
                result = service.ClearConflict(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }
    }
}
