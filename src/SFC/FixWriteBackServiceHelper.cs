/*
 * Exposes the fix and progress calls of IFixWriteBackService. Each call obtains the service
 * through GetFixWriteBackService and closes it in a finally block.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.Core.MFG.SFC;
using Kingdee.K3.Core.MFG.SFC.FixWriteBack;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFC;

namespace Kingdee.K3.MFG.ServiceHelper.SFC
{
	/// <summary>
	/// 修复回写服务帮助类
	/// </summary>
	public static class FixWriteBackServiceHelper
	{
		/// <summary>
		/// 执行修复服务
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="param"></param>
		/// <returns></returns>
		public static IOperationResult Fix(Context ctx, FixWriteBackParam param)
		{
			IFixWriteBackService fixWriteBackService = null;
			try
			{
				fixWriteBackService = MFGServiceFactory.GetFixWriteBackService(ctx);
				// The IOperationResult of the fix is returned untouched.
				return fixWriteBackService.Fix(ctx, param);
			}
			finally
			{
				MFGServiceFactory.CloseService(fixWriteBackService);
			}
		}

		/// <summary>
		/// 查询执行进度
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="runId"></param>
		/// <returns></returns>
		public static ExecuteProgressContext QueryProgress(Context ctx, string runId)
		{
			IFixWriteBackService fixWriteBackService = null;
			try
			{
				fixWriteBackService = MFGServiceFactory.GetFixWriteBackService(ctx);
				// The runId string is forwarded as is. Each progress query opens and closes its
				// own service, so nothing in the helper ties it to the service used by Fix.
				return fixWriteBackService.QueryProgress(ctx, runId);
			}
			finally
			{
				MFGServiceFactory.CloseService(fixWriteBackService);
			}
		}
	}
}
