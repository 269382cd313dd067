/*
 * Exposes the inspection service contract as static calls that need only a Context. Every method
 * follows the same order: get an IInspectService from MFGServiceFactory for that context, forward
 * the arguments unchanged, and close the service in a finally block. The service is therefore
 * released whether the call returns or throws. The helpers keep no state between calls and do no
 * checks of their own, so null or empty arguments reach the service as passed, and its results or
 * exceptions come straight back.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using System;
using System.Collections.Generic;

using Kingdee.K3.Core.MFG.QM.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.QM;


namespace Kingdee.K3.MFG.ServiceHelper.QM
{
	/// <summary>
	/// 检验单帮助类
	/// </summary>
	public class InspectServiceHelper
	{
		/// <summary>
		///   根据参数ssQtys获取SS信息
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="ssQtys"></param>
		/// <returns></returns>
		public static IEnumerable<DynamicObject> GetSSInfoByQty(Context ctx, IEnumerable<SSQtyOption> ssQtys)
		{
			// The service is obtained before the try block, so if GetService throws, the finally
			// is never entered and there is nothing to close.
			var inspectService = MFGServiceFactory.GetService<IInspectService>(ctx);
			try
			{
				// The return value is computed first, then the finally runs before control leaves,
				// so the caller gets the result only after the service is closed.
				return inspectService.GetSSInfoByQty(ctx, ssQtys);
			}
			finally
			{
				MFGServiceFactory.CloseService(inspectService);
			}
		}


		/// <summary>
		/// 根据不合格原因判定检验单<方法描述>
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="judgeOption">参数集合</param>
		/// <returns>枚举Enu_QM_InspectResult 合格，不合格，让步接受</returns>
		public static Core.MFG.EnumConst.Enums.Enu_QM_InspectResult JudgeQcValResult(Context ctx, JudgeQcValResultOption judgeOption)
		{
			// The verdict returned is whatever the service derives from judgeOption; this helper
			// adds no rule of its own.
			var inspectService = MFGServiceFactory.GetService<IInspectService>(ctx);
			try
			{
				return inspectService.JudgeQcValResult(ctx, judgeOption);
			}
			finally
			{
				MFGServiceFactory.CloseService(inspectService);
			}
		}


		/// <summary>
		/// 根据检验单检验项目创建质检单检验项目<方法描述>
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="qcItem">检验单检验项目</param>
		/// <param name="qcsItem">检验方案检验项目</param>
		/// <param name="itemEntityDT">质检单检验项目实体类型</param>
		/// <returns></returns>
		public static DynamicObject CreateQcItemByQcsItem(Context ctx, DynamicObject qcItem, DynamicObject qcsItem, DynamicObjectType itemEntityDT)
		{
			var inspectService = MFGServiceFactory.GetService<IInspectService>(ctx);
			try
			{
				// qcItem, qcsItem and itemEntityDT are forwarded unchanged, and the object the
				// service builds comes back as is.
				return inspectService.CreateQcItemByQcsItem(ctx, qcItem, qcsItem, itemEntityDT);
			}
			finally
			{
				MFGServiceFactory.CloseService(inspectService);
			}
		}

		/// <summary>
		/// 获取我的检验单
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="userName"></param>
		/// <param name="dtNow"></param>
		/// <returns></returns>
		public static DynamicObjectCollection GetMyQCNumber(Context ctx, string userName, DateTime dtNow)
		{
			var inspectService = MFGServiceFactory.GetService<IInspectService>(ctx);
			try
			{
				// userName and dtNow are passed as given, with no time or name conversion here.
				return inspectService.GetMyQCNumber(ctx, userName, dtNow);
			}
			finally
			{
				MFGServiceFactory.CloseService(inspectService);
			}
		}

		/// <summary>
		/// 设置检验单检前项目默认检验值-结果
		/// </summary>
		public static DynamicObjectCollection setDefaultInspectValueAndResult(Context ctx, DynamicObjectCollection qcItems,DynamicObject billTypePara)
		{
			var inspectService = MFGServiceFactory.GetService<IInspectService>(ctx);
			try
			{
				// Whether the result is qcItems itself or a new collection is up to the service.
				return inspectService.setDefaultInspectValueAndResult(ctx, qcItems, billTypePara);
			}
			finally
			{
				MFGServiceFactory.CloseService(inspectService);
			}
		}

		public static void SplitInspectBill(Context ctx, long inspectBillId, long rowId, DynamicObject inspectBillSplitRow)
		{
			var inspectService = MFGServiceFactory.GetService<IInspectService>(ctx);
			try
			{
				// Nothing is returned, so a failed split can only surface as an exception, which
				// still propagates after the service is closed.
				inspectService.SplitInspectBill(ctx, inspectBillId, rowId, inspectBillSplitRow);
			}
			finally
			{
				MFGServiceFactory.CloseService(inspectService);
			}
		}

		/// <summary>
		///  根据QC_SPOLICYDETAIL获取检验单动态对象集合
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="entryId"></param>
		/// <returns></returns>
		public static DynamicObjectCollection GetPolicyDetailInfosByEntryId(Context ctx, long entryId)
		{
			var inspectService = MFGServiceFactory.GetService<IInspectService>(ctx);
			try
			{
				// Takes one entryId, whereas GetPolicyDetailInfos below takes a list of detail
				// ids.
				return inspectService.GetPolicyDetailInfosByEntryId(ctx, entryId);
			}
			finally
			{
				MFGServiceFactory.CloseService(inspectService);
			}
		}

		/// <summary>
		///  批量查询检验单策略信息
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="detailIds">检验单策略对应ID</param>
		/// <returns>检验单策略动态对象集合</returns>
		public static DynamicObjectCollection GetPolicyDetailInfos(Context ctx, List<long> detailIds)
		{
			var inspectService = MFGServiceFactory.GetService<IInspectService>(ctx);
			try
			{
				// All detailIds go to the service in one call, so the batch costs one acquire and
				// close.
				return inspectService.GetPolicyDetailInfos(ctx, detailIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(inspectService);
			}
		}

	}
}
