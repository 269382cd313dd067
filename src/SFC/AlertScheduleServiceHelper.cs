/*
 * Gives callers static access to IAlertScheduleService. Each method gets the service through the
 * factory's GetAlertScheduleService, forwards its DynamicObject, user and variable arguments
 * unchanged, and closes the service in a finally block. Results, including the string dictionary
 * from SendMessage, come back exactly as the service returns them.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.WorkflowMember;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFC;
using System.Collections.Generic;
using Kingdee.BOS.Core.Warn.Message;

namespace Kingdee.K3.MFG.ServiceHelper.SFC
{
	/// <summary>
	/// 预警监控调度服务帮助类
	/// </summary>
	public class AlertScheduleServiceHelper
	{
		/// <summary>
		/// 解析消息
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="alertType"></param>
		/// <param name="headType"></param>
		/// <param name="messageEntry"></param>
		/// <param name="type"></param>
		/// <returns></returns>
		public static DynamicObject ParsingMessage(Context ctx, DynamicObject alertType, DynamicObject headType, DynamicObject messageEntry, string type)
		{
			IAlertScheduleService service = null;
			try
			{
				service = MFGServiceFactory.GetAlertScheduleService(ctx);
				// The three DynamicObject arguments and the type string keep their order. The
				// DynamicObject returned is the service's own.
				return service.ParsingMessage(ctx, alertType, headType, messageEntry, type);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}
		/// <summary>
		/// 下发消息至特定员工
		/// </summary>
		/// <param name="alertBill"></param>
		/// <param name="userMembers"></param>
		public static Dictionary<string, string> SendMessage(Context ctx, DynamicObject alertBill, List<UserMember> userMembers)
		{
			IAlertScheduleService service = null;
			try
			{
				service = MFGServiceFactory.GetAlertScheduleService(ctx);
				// userMembers is sent in a single call, and the Dictionary<string, string> result
				// is passed back without inspection.
				return service.SendMessage(ctx, alertBill, userMembers);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}
		/// <summary>
		/// 解析变量
		/// </summary>
		/// <param name="veriablelist"></param>
		/// <param name="dataSourceInfo"></param>
		/// <returns></returns>
		public static List<WarnMessageVeriable> SolveFileds(Context ctx, List<WarnMessageVeriable> veriablelist, BusinessInfo dataSourceInfo)
		{
			IAlertScheduleService service = null;
			try
			{
				service = MFGServiceFactory.GetAlertScheduleService(ctx);
				// Whether the returned List<WarnMessageVeriable> is the input list or a new one is
				// up to the service.
				return service.SolveFileds(ctx, veriablelist, dataSourceInfo);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}
	}
}
