/*
 * Forwards production-line login and login-info synchronisation requests to ISFSLoginPLService.
 * Each static method gets a service from MFGServiceFactory with the caller's context, passes its
 * arguments through in the same order, and closes the service in a finally block, so an exception
 * from the service still releases it. The four SyncLoginInfo overloads differ only in which fields
 * they carry. Each one maps to the service overload with the same parameter list, and the helper
 * adds no defaults of its own.
 */
using Kingdee.BOS;

using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFS;
using Kingdee.K3.MFG.SFS.Common.Core;
using Kingdee.K3.MFG.SFS.Common.Core.ReturnValue;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.SFS
{
    public class SFSLoginPLServiceHelper
    {
        /// <summary>
        /// prdLineIds defaults to null and is passed on as null. The result maps each long key to
        /// its own return info, so callers read outcomes per key rather than from a single success
        /// flag.
        /// </summary>
        public static Dictionary<long, SFSReturnInfo<SFSDefaultResult>> LoginPL(Context ctx, long userId, List<long> prdLineIds = null)
        {
            ISFSLoginPLService service = MFGServiceFactory.GetService<ISFSLoginPLService>(ctx);
            try
            {
                return service.LoginPL(ctx, userId, prdLineIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// This is the full form: line, equipment and process numbers together with the shift
        /// group, shift slice and employee info, all forwarded unchanged.
        /// </summary>
        public static void SyncLoginInfo(Context ctx, string productLineNumber, string equipmentNumber, string processNumber, long orgId, string shiftGroupNumber, string shiftSliceNumber, string empinfo)
        {
            ISFSLoginPLService service = MFGServiceFactory.GetService<ISFSLoginPLService>(ctx);
            try
            {
                service.SyncLoginInfo(ctx, productLineNumber, equipmentNumber, processNumber, orgId, shiftGroupNumber, shiftSliceNumber,empinfo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 同步登录信息-兼容部分端不传输班次信息
        /// </summary>
        public static void SyncLoginInfo(Context ctx, string productLineNumber, string equipmentNumber, string processNumber, long orgId)
        {
            ISFSLoginPLService service = MFGServiceFactory.GetService<ISFSLoginPLService>(ctx);
            try
            {
                service.SyncLoginInfo(ctx, productLineNumber, equipmentNumber, processNumber, orgId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// This form carries only the shift fields, with no line, equipment or process numbers. The
        /// next overload adds userId, and overload resolution on the argument list picks between
        /// them.
        /// </summary>
        public static void SyncLoginInfo(Context ctx, long orgId, string shiftGroupNumber, string shiftSliceNumber, string empinfo)
        {
            ISFSLoginPLService service = MFGServiceFactory.GetService<ISFSLoginPLService>(ctx);
            try
            {
                service.SyncLoginInfo(ctx, orgId, shiftGroupNumber, shiftSliceNumber, empinfo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        public static void SyncLoginInfo(Context ctx, long orgId, string shiftGroupNumber, string shiftSliceNumber, string empinfo, long userId)
        {
            ISFSLoginPLService service = MFGServiceFactory.GetService<ISFSLoginPLService>(ctx);
            try
            {
                service.SyncLoginInfo(ctx,orgId, shiftGroupNumber, shiftSliceNumber, empinfo,userId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Only a boolean comes back. This helper does not call UpdateRptMessage4FirstLogin itself,
        /// so any pairing of the two calls is left to the caller.
        /// </summary>
        public static bool IsFirstLoginOfday(Context ctx)
        {
            ISFSLoginPLService service = MFGServiceFactory.GetService<ISFSLoginPLService>(ctx);
            try
            {
                return service.IsFirstLoginOfday(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }

        }

        public static void UpdateRptMessage4FirstLogin(Context ctx)
        {
            ISFSLoginPLService service = MFGServiceFactory.GetService<ISFSLoginPLService>(ctx);
            try
            {
                service.UpdateRptMessage4FirstLogin(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

    }
}
