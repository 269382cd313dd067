/*
 * Returns the service's map from user org id to report type id through a single static call,
 * obtaining IReportTypeService with GetService<T> and closing it in finally.
 */
using Kingdee.BOS;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PRD;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    public class ReportTypeServiceHepler
    {
        /// <summary>
        /// 获取默认报工类型
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="lstUserOrgIds">用户组织内码集合</param>
        /// <returns>返回值为 用户组织内码  报工类型内码</returns>
        public static Dictionary<long, long> GetDefRptType(Context ctx, List<long> lstUserOrgIds)
        {
            IReportTypeService service = MFGServiceFactory.GetService<IReportTypeService>(ctx);
            try
            {
                // The dictionary is returned exactly as the service built it; this helper fills in
                // no defaults for orgs the service leaves out.
                return service.GetDefRptType(ctx, lstUserOrgIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
