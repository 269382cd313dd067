/*
 * Forwards permission questions for an organization and user to IDispacthRptPermService. Each
 * method gets that service from GetDispacthRptPermService and closes it in a finally block. One
 * method answers yes or no for a single work center, and the other two return id lists; all of
 * these are computed by the service.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFC;

namespace Kingdee.K3.MFG.ServiceHelper.SFC
{
    /// <summary>
    /// 用户组成员权限服务Service帮助类
    /// </summary>
	public class DispacthRptPermServiceHelper
	{
		/// <summary>
		/// 是否有汇派工权限
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="orgId">组织Id</param>
		/// <param name="userId">当前用户Id</param>
		/// <param name="wcId">工作中心Id</param>
		/// <returns></returns>
		public static bool HasDsptRptPerm(Context ctx, long orgId, long userId, long wcId)
		{
			IDispacthRptPermService service = null;
			try
			{
				service = MFGServiceFactory.GetDispacthRptPermService(ctx);
				// Checks one work center per service round trip. For many centers, the list method
				// below answers in one call instead of one call per id.
				return service.HasDsptRptPerm(ctx, orgId, userId, wcId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

        /// <summary>
        /// 获取拥有汇派工权限的工作中心列表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId">组织Id</param>
        /// <param name="userId">当前用户Id</param>
        /// <param name="wcIds">工作中心Ids,为null则全部工作中心</param>
        /// <returns></returns>
		public static List<long> GetWCsWithDsptRptPerm(Context ctx, long orgId, long userId, List<long> wcIds = null)
        {
			IDispacthRptPermService service = null;
			try
			{
				service = MFGServiceFactory.GetDispacthRptPermService(ctx);
				// When wcIds is left at its default, null is forwarded as null rather than
				// replaced with an empty list. The helper applies no filter of its own.
				return service.GetWCsWithDsptRptPerm(ctx, orgId, userId, wcIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 获取拥有汇派工权限的部门列表(目前还没有权限)
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="orgId">组织Id</param>
		/// <param name="userId">当前用户Id</param>
		/// <returns></returns>
		public static List<long> GetDeptsWithDsptRptPerm(Context ctx, long orgId, long userId)
        {
			IDispacthRptPermService service = null;
			try
			{
				service = MFGServiceFactory.GetDispacthRptPermService(ctx);
				// Takes no department filter. The id list is returned as the service builds it.
				return service.GetDeptsWithDsptRptPerm(ctx, orgId, userId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}
	}
}
