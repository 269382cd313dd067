/*
 * Purges SFS API request log records through an ISFSApiReqLogService, closes the service in
 * finally, and returns the row count the service reports.
 */
using Kingdee.BOS;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFS;
using System;

namespace Kingdee.K3.MFG.ServiceHelper.SFS
{
    public class SFSApiReqLogServiceHelper
    {
        /// <summary>
        /// 根据删除时间删除记录日志
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="formId">日志功能实体名称</param>
        /// <param name="deleteTime">删除时间(小于该日期的会被删除)</param>
        /// <returns>受影响的行数</returns>
        public static int DeleteReqLogByDateTime(Context ctx, string formId, DateTime deleteTime)
        {
            ISFSApiReqLogService service = MFGServiceFactory.GetService<ISFSApiReqLogService>(ctx);
            try
            {
                // No time zone change or truncation is applied to deleteTime. The DateTime reaches
                // the service exactly as passed.
                return service.DeleteReqLogByDateTime(ctx, formId, deleteTime);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
