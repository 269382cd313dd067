/*
 * Forwards MRB review requests to IMRBReviewService. It builds target bill data from a selected
 * list row, resolves a write-back policy string and reads inspection bill rows by entry id. Each
 * method obtains the service for the context, makes one call, closes the service in a finally
 * block and returns the result unchanged.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.List;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;
using Kingdee.K3.MFG.Contracts.QM;
using Kingdee.K3.MFG.Contracts.QM.RuleEngine;
using Kingdee.K3.MFG.Contracts.SFC;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.QM
{
	/// <summary>
	/// MRBReview服务端校验帮助类
	/// </summary>
	public class MRBReviewServiceHelper
	{
		/// <summary>
		/// 获取目标单据数据
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="TargetBillFormId"></param>
		/// <param name="selRow"></param>
		/// <param name="businessType"></param>
		/// <param name="mrbEntryId"></param>
		/// <returns></returns>
		public static Tuple<List<DynamicObject>, long> GetTargetBillData(Context ctx, string TargetBillFormId, ListSelectedRow selRow, string businessType, long mrbEntryId)
		{
			// The tuple pairs the target bill rows with a long; both come from the service
			// untouched.
			var mrbService = MFGServiceFactory.GetService<IMRBReviewService>(ctx);
			try
			{
				return mrbService.GetTargetBillData(ctx, TargetBillFormId, selRow, businessType, mrbEntryId);
			}
			finally
			{
				MFGServiceFactory.CloseService(mrbService);
			}
		}

		/// <summary>
		/// The policy string returned is the service's choice for this policy, business type and
		/// custom rows; no matching happens in this helper.
		/// </summary>
		public static string GetWriteBackPolicyByCustomPolicy(Context ctx, string policy, string businessType, DynamicObjectCollection customPolicys)
		{
			var mrbService = MFGServiceFactory.GetService<IMRBReviewService>(ctx);
			try
			{
				return mrbService.GetWriteBackPolicyByCustomPolicy(ctx, policy, businessType, customPolicys);
			}
			finally
			{
				MFGServiceFactory.CloseService(mrbService);
			}
		}

		/// <summary>
		/// 获取检验单
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="ibEntryIds"></param>
		/// <returns></returns>
		public static DynamicObjectCollection GetInspectBillInfo(Context ctx, List<long> ibEntryIds)
		{
			// ibEntryIds are sent as one list, so all rows come back from a single call.
			var mrbService = MFGServiceFactory.GetService<IMRBReviewService>(ctx);
			try
			{
				return mrbService.GetInspectBillInfo(ctx, ibEntryIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(mrbService);
			}
		}
	}
}
