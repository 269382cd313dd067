/*
 * Passes report entries keyed by long id to IOptRptWriteBackService, getting the service through
 * MFGServiceFactory.GetService and closing it in finally.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using System.Collections.Generic;
using Kingdee.K3.MFG.Contracts.SFC;

namespace Kingdee.K3.MFG.ServiceHelper.SFC
{
    public static class OptRptWriteBackServiceHelper
    {
        /// <summary>
        /// 工序汇报单触发生产记录单生成（自动检验首件）反写检验单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="dicRptEntrys"></param>
        public static void OptRptAutoCheckInspectionSheet(
            Context ctx,
            Dictionary<long, DynamicObject> dicRptEntrys)
        {
            IOptRptWriteBackService service = MFGServiceFactory.GetService<IOptRptWriteBackService>(ctx);
            try
            {
                // An exception thrown by this call is caught by the empty catch and discarded, so
                // the caller is not told of it. The finally block still closes the service.
                service.OptRptAutoCheckInspectionSheet(ctx, dicRptEntrys);
            }
            catch
            {
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
