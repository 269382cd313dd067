/*
 * Gives the MRP wizard its source-document lookups through IMrpWizardService, using one instance
 * per call that is obtained from MFGServiceFactory and closed in finally. The forecast and
 * sales-order lookups each come in two overloads. The overloads marked Obsolete keep the older
 * parameter list and always pass false and 0L for the multi-org write-off flag and the scheme id.
 * The current overloads pass those two values through from the caller. The remaining methods fetch
 * Ro and Pl rows, already-calculated ids and per-organization scheme data with the same open,
 * call, close pattern.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
	/// <summary>
	/// MRP计算方案Service Helper
	/// </summary>
	public static class MrpWizardServiceHelper
	{
		#region 外部调用服务接口
		/// <summary>
		/// 获取未报表更新，待计算的计划单
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="dsOptionList"></param>
		/// <param name="isOnlyMpsMaterial">仅计算产品的需求（预测、工单包含产出物料、销售订单的母件）</param>
		/// <param name="isFromWriteOff">预测核销实体计算隔离(默认为false)</param>
		/// <returns></returns>
		[System.Obsolete("此方法已废弃，建议使用新的同名方法")]
		public static DynamicObjectCollection GetFoEntryIdByFilter(Context ctx, List<object> dsOptionList, List<long> orgs, bool isOnlyMpsMaterial, bool isFromWriteOff = false)
		{
			// A call with four arguments binds to this overload, because only it has
			// isFromWriteOff defaulted; the Obsolete attribute then makes the compiler warn. A
			// call with five arguments also binds here.
			var pMrpWizardService = MFGServiceFactory.GetService<IMrpWizardService>(ctx);
			try
			{
				// The last two arguments are fixed at false and 0L. For example, (ctx, opts, orgs,
				// true) becomes (ctx, opts, orgs, true, false, false, 0L), the same as calling the
				// current overload with multi-org write-off off.
				return pMrpWizardService.GetFoEntryIdByFilter(ctx, dsOptionList, orgs, isOnlyMpsMaterial, isFromWriteOff, false, 0L);
			}
			finally
			{
				MFGServiceFactory.CloseService(pMrpWizardService);
			}
		}
		/// <summary>
		/// 获取未报表更新，待计算的销售订单的计划单
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="dsOptionList"></param>
		/// <param name="isOnlyMpsMaterial">仅计算产品的需求（预测、工单包含产出物料、销售订单的母件）</param>
		[System.Obsolete("此方法已废弃，建议使用新的同名方法")]
		public static DynamicObjectCollection GetSoEntryIdByFilter(Context ctx, List<object> dsOptionList,List<long> orgs, List<long> supplyOrgs, bool isOnlyMpsMaterial, bool isFromWriteOff = false)
		{
			var pMrpWizardService = MFGServiceFactory.GetService<IMrpWizardService>(ctx);
			try
			{
				// Uses the same fixed false and 0L as the obsolete forecast overload, and forwards
				// supplyOrgs alongside orgs.
				return pMrpWizardService.GetSoEntryIdByFilter(ctx, dsOptionList, orgs, supplyOrgs, isOnlyMpsMaterial, isFromWriteOff, false, 0L);
			}
			finally
			{
				MFGServiceFactory.CloseService(pMrpWizardService);
			}
		}
		/// <summary>
		/// 获取未报表更新，待计算的计划单
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="dsOptionList"></param>
		/// <param name="isOnlyMpsMaterial">仅计算产品的需求（预测、工单包含产出物料、销售订单的母件）</param>
		/// <param name="isFromWriteOff">预测核销实体计算隔离(默认为false)</param>
		/// <param name="isEnableMultiOrgWriteOff">开启预测跨组织核销(默认为false)</param>
		/// <param name="writeOffSchemeId">预测核销方案id（开启预测跨组织核销时有赋值）</param>
		public static DynamicObjectCollection GetFoEntryIdByFilter(Context ctx, List<object> dsOptionList, List<long> orgs, bool isOnlyMpsMaterial, bool isFromWriteOff, bool isEnableMultiOrgWriteOff, long writeOffSchemeId)
		{
			var pMrpWizardService = MFGServiceFactory.GetService<IMrpWizardService>(ctx);
			try
			{
				// All seven caller values pass through. writeOffSchemeId is forwarded even when
				// isEnableMultiOrgWriteOff is false, so any pairing check between them is left to
				// the service.
				return pMrpWizardService.GetFoEntryIdByFilter(ctx, dsOptionList, orgs, isOnlyMpsMaterial, isFromWriteOff, isEnableMultiOrgWriteOff, writeOffSchemeId);
			}
			finally
			{
				MFGServiceFactory.CloseService(pMrpWizardService);
			}
		}
		/// <summary>
		/// 获取未报表更新，待计算的销售订单的计划单
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="dsOptionList"></param>
		/// <param name="isOnlyMpsMaterial">仅计算产品的需求（预测、工单包含产出物料、销售订单的母件）</param>
		/// <param name="isFromWriteOff">预测核销实体计算隔离(默认为false)</param>
		/// <param name="isEnableMultiOrgWriteOff">开启预测跨组织核销(默认为false)</param>
		/// <param name="writeOffSchemeId">预测核销方案id（开启预测跨组织核销时有赋值）</param>
		public static DynamicObjectCollection GetSoEntryIdByFilter(Context ctx, List<object> dsOptionList, List<long> orgs, List<long> supplyOrgs, bool isOnlyMpsMaterial, bool isFromWriteOff, bool isEnableMultiOrgWriteOff, long writeOffSchemeId)
		{
			var pMrpWizardService = MFGServiceFactory.GetService<IMrpWizardService>(ctx);
			try
			{
				return pMrpWizardService.GetSoEntryIdByFilter(ctx, dsOptionList, orgs, supplyOrgs, isOnlyMpsMaterial, isFromWriteOff, isEnableMultiOrgWriteOff, writeOffSchemeId);
			}
			finally
			{
				MFGServiceFactory.CloseService(pMrpWizardService);
			}
		}
		public static DynamicObjectCollection GetRoEntryIdByFilter(Context ctx, List<object> dsOptionList, List<long> orgs, bool isOnlyMpsMaterial, bool isFromWriteOff, bool isEnableMultiOrgWriteOff, long writeOffSchemeId)
		{
			// Takes the same seven parameters as the current forecast overload, with no
			// supplyOrgs, and forwards them unchanged.
			var pMrpWizardService = MFGServiceFactory.GetService<IMrpWizardService>(ctx);
			try
			{
				return pMrpWizardService.GetRoEntryIdByFilter(ctx, dsOptionList, orgs, isOnlyMpsMaterial, isFromWriteOff, isEnableMultiOrgWriteOff, writeOffSchemeId);
			}
			finally
			{
				MFGServiceFactory.CloseService(pMrpWizardService);
			}
		}
		/// <summary>
		/// 获取未报表更新，待计算的灵活I版计划确认单的计划单
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="dsOptionList"></param>
		/// <param name="isOnlyMpsMaterial">仅计算产品的需求（预测、工单包含产出物料、销售订单的母件）</param>
		public static DynamicObjectCollection GetPlIdByFilter(Context ctx, List<object> dsOptionList, List<long> orgs, bool isOnlyMpsMaterial)
		{
			// Takes the same arguments as GetPlIdByFilter4List; the two differ only in which
			// service method they call.
			var pMrpWizardService = MFGServiceFactory.GetService<IMrpWizardService>(ctx);
			try
			{
				return pMrpWizardService.GetPlIdByFilter(ctx, dsOptionList, orgs, isOnlyMpsMaterial);
			}
			finally
			{
				MFGServiceFactory.CloseService(pMrpWizardService);
			}
		}
		/// <summary>
		/// 获取未报表更新，待计算的所有灵活I版计划确认单的计划单
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="dsOptionList"></param>
		/// <param name="isOnlyMpsMaterial">仅计算产品的需求（预测、工单包含产出物料、销售订单的母件）</param>
		public static DynamicObjectCollection GetPlIdByFilter4List(Context ctx, List<object> dsOptionList, List<long> orgs, bool isOnlyMpsMaterial)
		{
			var pMrpWizardService = MFGServiceFactory.GetService<IMrpWizardService>(ctx);
			try
			{
				return pMrpWizardService.GetPlIdByFilter4List(ctx, dsOptionList, orgs, isOnlyMpsMaterial);
			}
			finally
			{
				MFGServiceFactory.CloseService(pMrpWizardService);
			}
		}
		public static List<long> GetHasCalcSoEntryids(Context ctx)
		{
			// Takes only the context; which sales-order entries count as calculated is decided
			// entirely by the service.
			var pMrpWizardService = MFGServiceFactory.GetService<IMrpWizardService>(ctx);
			try
			{
				return pMrpWizardService.GetHasCalcSoEntryids(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(pMrpWizardService);
			}
		}
		/// <summary>
		/// 根据出参表名和数据类型获取对应的id
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="idField">字段名</param>
		/// <returns></returns>
		public static List<long> GetHasCalcIds(Context ctx, string idField, string fromId)
		{
			// idField and fromId are forwarded as plain strings; this helper neither checks them
			// nor builds any query text from them.
			var pMrpWizardService = MFGServiceFactory.GetService<IMrpWizardService>(ctx);
			try
			{
				return pMrpWizardService.GetHasCalcIds(ctx, idField, fromId);
			}
			finally
			{
				MFGServiceFactory.CloseService(pMrpWizardService);
			}
		}
		/// <summary>
		/// 根据组织获取计算方案信息
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="orgIds"></param>
		/// <returns></returns>
		public static DynamicObjectCollection GetCalInfoByOrgIds(Context ctx, List<long> orgIds)
		{
			var pMrpWizardService = MFGServiceFactory.GetService<IMrpWizardService>(ctx);
			try
			{
				return pMrpWizardService.GetCalInfoByOrgIds(ctx, orgIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(pMrpWizardService);
			}
		}
		#endregion
	}
}
