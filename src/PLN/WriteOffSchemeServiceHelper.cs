/*
 * Reads and saves a default scheme id through IWriteOffSchemeService; each method gets the service
 * from MFGServiceFactory for the caller's Context and closes it in a finally block.
 */
using Kingdee.BOS;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
    /// <summary>
    /// 核销方案的服务帮助类
    /// </summary>
    public static class WriteOffSchemeServiceHelper
    {
        /// <summary>
        /// 获取默认方案ID
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        public static long GetDefaultSchemeId(Context ctx)
        {
            var iws = MFGServiceFactory.GetService<IWriteOffSchemeService>(ctx);
            try
            {
                // The return expression is evaluated before the finally block runs, so the id is
                // read while the service is still open and is handed back after the service is
                // closed.
                return iws.GetDefaultSchemeId(ctx);
            }
            finally { MFGServiceFactory.CloseService(iws); }
        }

        /// <summary>
        /// 保存默认方案ID
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        public static void SaveDefaultSchemeId(Context ctx, long schemaId)
        {
            var iws = MFGServiceFactory.GetService<IWriteOffSchemeService>(ctx);
            try
            {
                 // schemaId is forwarded unchecked, so a zero or negative id reaches the service
                 // as is.
                 iws.SaveDefaultSchemeId(ctx,schemaId);
            }
            finally { MFGServiceFactory.CloseService(iws); }
        }
    }
}
