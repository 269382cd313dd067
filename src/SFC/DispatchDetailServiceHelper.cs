/*
 * Forwards dispatch detail operations to IDispatchDetailService, obtained through
 * GetDispatchDetailService and closed in a finally block after each call. One method applies a
 * named status operation to a list of id pairs. The other validates calendars using SFS parameter
 * and result types.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFC;
using Kingdee.K3.MFG.SFS.Common.Core.ParamValue.DispatchConsole;
using Kingdee.K3.MFG.SFS.Common.Core.ReturnValue.DispatchConsole;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.SFC
{
	/// <summary>
	/// 业务功能（调度单服务）
	/// </summary>
	public static class DispatchDetailServiceHelper
	{
		/// <summary>
		/// 调用DispatchDetailService中SetStauts方法
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="pkEntryIdValues">生产订单id(key)和生产订单行id(value)</param>
		/// <param name="operation">kingdeesetstartstatus...</param>
		/// <param name="option"></param>
		/// <returns></returns>
		public static IOperationResult SetStatus(Context ctx,  List<KeyValuePair<object, object>> pkEntryIdValues,
			string operation, OperateOption option)
		{
			IDispatchDetailService service = null;
			try
			{
				service = MFGServiceFactory.GetDispatchDetailService(ctx);
				// pkEntryIdValues is a list of pairs rather than a dictionary, so the same key may
				// appear with several entry values. The operation string is passed without
				// checking.
				return service.SetStatus(ctx, pkEntryIdValues, operation, option);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 校验工人日历和工作中心临时生产日历
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="param"></param>
		/// <returns></returns>
		public static SFSValidateWorkAndTempCalendarResult ValidateWorkAndTempCalendar(Context ctx, SFSValidateWorkAndTempCalendarParam param)
		{
			IDispatchDetailService service = null;
			try
			{
				service = MFGServiceFactory.GetDispatchDetailService(ctx);
				// The SFS result object comes back unchanged. The helper neither reads it nor
				// throws when a validation fails.
				return service.ValidateWorkAndTempCalendar(ctx, param);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}
	}
}
