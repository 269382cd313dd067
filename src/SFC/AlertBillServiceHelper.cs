/*
 * Forwards alert bill operations to IAlertBillService, obtained through the factory's dedicated
 * GetAlertBillService method rather than the generic GetService. Each method gets the service with
 * the caller's context, calls the matching member with the same arguments, and closes the service
 * in a finally block, so an exception still leaves it closed. The helper never inspects bill
 * states, so the state expectations in the parameter notes must already hold when callers arrive
 * here.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFC;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.SFC
{
	/// <summary>
	/// 调用保存和提交有缓存的服务类
	/// </summary>
	public class AlertBillServiceHelper
	{
		/// <summary>
		/// 计算处置时长
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="orgId">组织ID</param>
		/// <param name="startTime">开始时间</param>
		/// <param name="endTime">结束时间</param>
		/// <returns></returns>
		public static double CalculateDisposeTime(Context ctx, long orgId, DateTime startTime, DateTime endTime)
		{
			// Declared as null before the try block so the finally block can close whatever was
			// obtained, including nothing if GetAlertBillService throws.
			IAlertBillService service = null;
			try
			{
				service = MFGServiceFactory.GetAlertBillService(ctx);
				// The double comes back unchanged, with no rounding or unit conversion added here.
				return service.CalculateDisposeTime(ctx, orgId, startTime, endTime);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}
		/// <summary>
		/// 新增预警单
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="EqmStatusChgLogData"></param>
		public static IOperationResult CreateNewAlertBill(Context ctx, DynamicObject EqmStatusChgLogData)
		{
			IAlertBillService service = null;
			try
			{
				service = MFGServiceFactory.GetAlertBillService(ctx);
				// EqmStatusChgLogData is forwarded as given. The new bill is reported only through
				// the returned IOperationResult.
				return service.CreateNewAlertBill(ctx,EqmStatusChgLogData);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}
		/// <summary>
		/// 根据工序汇报单更新预警单数据
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="alertBillObj">预警单数据</param>
		/// <param name="operDetailId">工序汇报单分录ID</param>
		public static void UpdateAlertBillDataByOP(Context ctx, DynamicObject alertBillObj, long operDetailId)
		{
			IAlertBillService service = null;
			try
			{
				service = MFGServiceFactory.GetAlertBillService(ctx);
				// No result is returned. Any change to alertBillObj, and any persistence, happens
				// inside the service.
				service.UpdateAlertBillDataByOP(ctx, alertBillObj, operDetailId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 设置预警单为完成
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="lstAlertBillObj">预警单数据包（注意：状态为不存在生成工序异常状态）</param>
		/// <param name="isNeedSave">是否更新到数据库</param>
		public static void SetAlertBillToFinish(Context ctx, List<DynamicObject> lstAlertBillObj, bool isNeedSave)
		{
			IAlertBillService service = null;
			try
			{
				service = MFGServiceFactory.GetAlertBillService(ctx);
				// The helper does not loop over lstAlertBillObj itself. The whole list goes to the
				// service in one call, together with isNeedSave.
				service.SetAlertBillToFinish(ctx, lstAlertBillObj, isNeedSave);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 设置预警单为处置中
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="lstAlertBillObj">预警单数据包（注意：状态为待处置状态，生成工序异常）</param>
		/// <param name="isNeedSave">是否更新到数据库</param>
		public static void SetAlertBillToDispose(Context ctx, List<DynamicObject> lstAlertBillObj, bool isNeedSave)
		{
			IAlertBillService service = null;
			try
			{
				service = MFGServiceFactory.GetAlertBillService(ctx);
				// Uses the same single-call forwarding as SetAlertBillToFinish, but for the other
				// status change.
				service.SetAlertBillToDispose(ctx, lstAlertBillObj, isNeedSave);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 提交并处理工作流
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="alertBillObj"></param>
		/// <returns></returns>
		public static IOperationResult SubmitBillWithWorkFlow(Context ctx, DynamicObject alertBillObj, BusinessInfo businessInfo, OperateOption option = null)
		{
			IAlertBillService service = null;
			try
			{
				service = MFGServiceFactory.GetAlertBillService(ctx);
				// When option is left at its default, null is passed on as null. The helper does
				// not build an OperateOption, and businessInfo is forwarded unchanged.
				return service.SubmitBillWithWorkFlow(ctx, alertBillObj, businessInfo, option);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 根据用户ID获取员工ID
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="userId"></param>
		/// <returns></returns>
		public static string GetStaffIdByUseId(Context ctx, long userId)
		{
			IAlertBillService service = null;
			try
			{
				service = MFGServiceFactory.GetAlertBillService(ctx);
				// The id comes back as a string, not a long, exactly as the service produces it.
				return service.GetStaffIdByUseId(ctx, userId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}
	}
}
