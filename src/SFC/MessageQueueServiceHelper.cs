/*
 * Forwards loading, deleting, moving and pending-state changes for message log data to
 * IMessageQueueService. Every method obtains the service through MFGServiceFactory.GetService with
 * the caller's context, calls the member of the same name, and closes the service in a finally
 * block, so it is released even when the call throws. The LoadData overloads differ only in
 * whether a monitorType string is forwarded; the helper never picks a type itself. All filtering,
 * history handling and persistence happen in the service.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.SFC.ParamValue;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFC;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.SFC
{
	/// <summary>
	/// 通讯日志服务帮助类
	/// </summary>
	public class MessageQueueServiceHelper
	{
		/// <summary>
		/// LoadData
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="initData"></param>
		/// <param name="isHistory"></param>
		/// <returns></returns>
		public static DynamicObject LoadData(Context ctx, DynamicObject initData, bool isHistory)
		{
			IMessageQueueService service = null;
			try
			{
				service = MFGServiceFactory.GetService<IMessageQueueService>(ctx);
				// This overload has no monitorType and calls the service overload that also lacks
				// it, so any default source is chosen there.
				return service.LoadData(ctx, initData, isHistory);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// LoadData
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="initData"></param>
		/// <param name="monitorType">日志类型(WCP/RFID/UPP/CAPP_Alertbill)，决定数据从哪个表中加载</param>
		/// <param name="isHistory"></param>
		/// <returns></returns>
		public static DynamicObject LoadData(Context ctx, DynamicObject initData, string monitorType, bool isHistory) { 
			IMessageQueueService service = null;
			try
			{
				service = MFGServiceFactory.GetService<IMessageQueueService>(ctx);
				// Adding monitorType routes the call to the four-argument service overload. The
				// string is not validated here.
				return service.LoadData(ctx, initData, monitorType, isHistory);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// Works on a whole DynamicObjectCollection plus a FlexibleLogAnalysisParam instead of a
		/// single object. The collection goes to the service as one argument.
		/// </summary>
		public static DynamicObjectCollection LoadData4LogAnalysis(Context ctx, DynamicObjectCollection initData, FlexibleLogAnalysisParam param)
		{
			IMessageQueueService service = null;
			try
			{
				service = MFGServiceFactory.GetService<IMessageQueueService>(ctx);
				return service.LoadData4LogAnalysis(ctx, initData, param);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// DeleteData
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="initData"></param>
		/// <param name="isHistory"></param>
		/// <returns></returns>
		public static IOperationResult DeleteData(Context ctx, DynamicObject initData, bool isHistory)
		{
			IMessageQueueService service = null;
			try
			{
				service = MFGServiceFactory.GetService<IMessageQueueService>(ctx);
				// isHistory is forwarded to the service, and the helper does not branch on it.
				return service.DeleteData(ctx, initData, isHistory);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 柔性生产日志分析删除
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="entryData"></param>
		/// <returns></returns>
		public static IOperationResult DeleteData4FlexiblePrdLogAnalysis(Context ctx, List<DynamicObject> entryData)
		{
			IMessageQueueService service = null;
			try
			{
				service = MFGServiceFactory.GetService<IMessageQueueService>(ctx);
				// The entries arrive as a List<DynamicObject> and are sent in one call. An empty
				// list is passed through rather than skipped.
				return service.DeleteData4FlexiblePrdLogAnalysis(ctx, entryData);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// ResetPending
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="initData"></param>
		/// <returns></returns>
		public static IOperationResult ResetPending(Context ctx, DynamicObject initData)
		{
			IMessageQueueService service = null;
			try
			{
				service = MFGServiceFactory.GetService<IMessageQueueService>(ctx);
				// ResetPending and SetPending are separate service calls, and the helper keeps no
				// pending state between them.
				return service.ResetPending(ctx, initData);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// MoveFromHis
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="initData"></param>
		/// <returns></returns>
		public static IOperationResult MoveFromHis(Context ctx, DynamicObject initData)
		{
			IMessageQueueService service = null;
			try
			{
				service = MFGServiceFactory.GetService<IMessageQueueService>(ctx);
				// The IOperationResult is returned as is. The helper neither retries nor checks
				// it.
				return service.MoveFromHis(ctx, initData);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		public static IOperationResult SetPending(Context ctx, DynamicObject initData)
		{
			IMessageQueueService service = null;
			try
			{
				service = MFGServiceFactory.GetService<IMessageQueueService>(ctx);
				// As with ResetPending, initData is forwarded unchanged and the service's
				// IOperationResult is returned.
				return service.SetPending(ctx, initData);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}
	}
}
