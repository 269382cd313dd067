/*
 * Wraps ILotSNRelationService for lot and serial number lookups tied to source bills, BOMs and
 * materials, and for two deletions of serial records. Every method gets the service from
 * MFGServiceFactory for the passed context and forwards its arguments unchanged. It then closes
 * the service in a finally block, so the service is released whether the call returns or throws.
 * Lookups return the service result as is, including two Tuple results that pair rows with an id
 * or a list of ids. The two delete methods return nothing, so their failures show up only as
 * exceptions.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.List;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.QM;
using System;
using System.Collections.Generic;


namespace Kingdee.K3.MFG.ServiceHelper.QM
{
	/// <summary>
	/// 批次序列号相关服务帮助类
	/// </summary>
	public class LotSNRelationServiceHelper
	{
		/// <summary>
		/// 列表转单前获取批序号信息 只返回高亮单据状态批序号
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="billFormId"></param>
		/// <param name="srcId"></param>
		/// <param name="selRow"></param>
		/// <returns>动态对象集合和是否已经存在质检检验单单据</returns>
		public static Tuple<List<DynamicObject>, long> GetLotSNRBySrcBillInfo(Context ctx, string billFormId, long srcId, ListSelectedRow selRow)
		{
			// Item1 holds the rows and Item2 a single long, which the returns doc ties to whether
			// an inspection bill already exists; the tuple is passed back without unpacking.
			var lsrlService = MFGServiceFactory.GetService<ILotSNRelationService>(ctx);
			try
			{
				return lsrlService.GetLotSNRBySrcBillInfo(ctx, billFormId, srcId, selRow);
			}
			finally
			{
				MFGServiceFactory.CloseService(lsrlService);
			}
		}
		/// <summary>
		/// 列表转单前获取批序号信息 返回可用，已用单据状态批序号
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="billFormId"></param>
		/// <param name="srcId"></param>
		/// <param name="selRow"></param>
		/// <returns></returns>
		public static Tuple<List<DynamicObject>, List<long>> GetLotSNRBySrcBillInfos(Context ctx, string billFormId, long srcId, ListSelectedRow selRow)
		{
			// Unlike the method above, Item2 here is a List<long> rather than one long.
			var lsrlService = MFGServiceFactory.GetService<ILotSNRelationService>(ctx);
			try
			{
				return lsrlService.GetLotSNRBySrcBillInfos(ctx, billFormId, srcId, selRow);
			}
			finally
			{
				MFGServiceFactory.CloseService(lsrlService);
			}
		}

		/// <summary>
		/// 获取BOM单物料表材料编码
		/// </summary>
		/// <param name="bomIds">bomid列表</param>
		/// <returns></returns>
		public static DynamicObjectCollection GetBomMaterial(Context ctx, List<long> bomIds)
		{
			// bomIds go in as one batch, so a single service call covers all the BOMs.
			var lsrlService = MFGServiceFactory.GetService<ILotSNRelationService>(ctx);
			try
			{
				return lsrlService.GetBomMaterial(ctx, bomIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(lsrlService);
			}
		}

		/// <summary>
		/// 获取最高版本的bomID
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="materialId"></param>
		/// <param name="useOrgId"></param>
		/// <returns></returns>
		public static DynamicObjectCollection GetHighBomVersionID(Context ctx, long materialId, long useOrgId)
		{
			// Returns a collection rather than a single id; picking the highest version is left to
			// the service.
			var lsrlService = MFGServiceFactory.GetService<ILotSNRelationService>(ctx);
			try
			{
				return lsrlService.GetHighBomVersionID(ctx, materialId, useOrgId);
			}
			finally
			{
				MFGServiceFactory.CloseService(lsrlService);
			}
		}

		/// <summary>
		/// Keyed by source form id, material and source entry, this returns serial ids;
		/// GetSubMaterialLotIds below takes the same keys and returns lot ids.
		/// </summary>
		public static List<long> GetSubMaterialSerialIds(Context ctx, string srcBillFormId, long materialId, long srcEntryId)
		{
			var lsrlService = MFGServiceFactory.GetService<ILotSNRelationService>(ctx);
			try
			{
				return lsrlService.GetSubMaterialSerialIds(ctx, srcBillFormId, materialId, srcEntryId);
			}
			finally
			{
				MFGServiceFactory.CloseService(lsrlService);
			}
		}

		/// <summary>
		/// Shares its arguments with the serial id lookup above but makes its own service call.
		/// </summary>
		public static List<long> GetSubMaterialLotIds(Context ctx, string srcBillFormId, long materialId, long srcEntryId)
		{
			var lsrlService = MFGServiceFactory.GetService<ILotSNRelationService>(ctx);
			try
			{
				return lsrlService.GetSubMaterialLotIds(ctx, srcBillFormId, materialId, srcEntryId);
			}
			finally
			{
				MFGServiceFactory.CloseService(lsrlService);
			}
		}

		/// <summary>
		/// Product serial ids and serial numbers for the same source entry come from separate
		/// calls, each with its own acquire and close.
		/// </summary>
		public static List<long> GetSrcProductSerialIds(Context ctx, string srcBillFormId, long srcEntryId)
		{
			var lsrlService = MFGServiceFactory.GetService<ILotSNRelationService>(ctx);
			try
			{
				return lsrlService.GetSrcProductSerialIds(ctx, srcBillFormId, srcEntryId);
			}
			finally
			{
				MFGServiceFactory.CloseService(lsrlService);
			}
		}

		/// <summary>
		/// Returns serial numbers as strings, where the method above returns ids as longs.
		/// </summary>
		public static List<string> GetSrcProductSerialNos(Context ctx, string srcBillFormId, long srcEntryId)
		{
			var lsrlService = MFGServiceFactory.GetService<ILotSNRelationService>(ctx);
			try
			{
				return lsrlService.GetSrcProductSerialNos(ctx, srcBillFormId, srcEntryId);
			}
			finally
			{
				MFGServiceFactory.CloseService(lsrlService);
			}
		}

		/// <summary>
		/// Lot ids for the source product, using the same form id and entry keys as the serial
		/// lookups.
		/// </summary>
		public static List<long> GetSrcProductLotIds(Context ctx, string srcBillFormId, long srcEntryId)
		{
			var lsrlService = MFGServiceFactory.GetService<ILotSNRelationService>(ctx);
			try
			{
				return lsrlService.GetSrcProductLotIds(ctx, srcBillFormId, srcEntryId);
			}
			finally
			{
				MFGServiceFactory.CloseService(lsrlService);
			}
		}

		/// <summary>
		/// 获取子项物料
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="srcBillFormId"></param>
		/// <param name="srcEntryId"></param>
		/// <param name="type"></param>
		/// <returns></returns>
		public static List<long> GetSubMaterialIds(Context ctx, string srcBillFormId, long srcEntryId, string type)
		{
			// type is a free string passed through untouched; this helper does not check its
			// value.
			var lsrlService = MFGServiceFactory.GetService<ILotSNRelationService>(ctx);
			try
			{
				return lsrlService.GetSubMaterialIds(ctx, srcBillFormId, srcEntryId,type);
			}
			finally
			{
				MFGServiceFactory.CloseService(lsrlService);
			}
		}

		/// <summary>
		/// Returns whatever string the service gives for the one source entry.
		/// </summary>
		public static string GetSRCPurType(Context ctx, long srcEntryId)
		{
			var lsrlService = MFGServiceFactory.GetService<ILotSNRelationService>(ctx);
			try
			{
				return lsrlService.GetSRCPurType(ctx, srcEntryId);
			}
			finally
			{
				MFGServiceFactory.CloseService(lsrlService);
			}
		}
		/// <summary>
		/// 获取产品序列号表中的产品序列号
		/// </summary>
		/// <returns></returns>
		public static DynamicObjectCollection GetSerialInfoFromSerialQuery(Context ctx, List<long> masterIds, List<long> stockOrgIds)
		{
			// Takes lists of master ids and stock org ids, so one call covers all their
			// combinations that the service matches.
			var lsrlService = MFGServiceFactory.GetService<ILotSNRelationService>(ctx);
			try
			{
				return lsrlService.GetSerialInfoFromSerialQuery(ctx, masterIds, stockOrgIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(lsrlService);
			}
		}
		/// <summary>
		///  非保存关闭检验单，根据业务单据从生产序列号跟踪表中删除序列号记录
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="delSnInfo">key值为物料内码，value对应物料关联序列号集合</param>
		/// <param name="orgId">业务组织内码</param>
		public static void DeleteSerialsFromPRDSNTraceForNoSaveClose(Context ctx, Dictionary<long, List<string>> delSnInfo, long orgId)
		{
			// Each dictionary key is a material id and each value its serial numbers; the call is
			// void, so success is silent and failure arrives as an exception.
			var lsrlService = MFGServiceFactory.GetService<ILotSNRelationService>(ctx);
			try
			{
				lsrlService.DeleteSerialsFromPRDSNTraceForNoSaveClose(ctx, delSnInfo, orgId);
			}
			finally
			{
				MFGServiceFactory.CloseService(lsrlService);
			}
		}
		/// <summary>
		///  非保存关闭检验单，根据业务单据从序列号管理界面删除序列号记录
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="delSnInfo">key值为物料内码，value对应物料关联序列号集合</param>
		/// <param name="orgId">主业务组织内码</param>
		public static void DeleteSerialsFromSNMasterForNoSaveClose(Context ctx, Dictionary<long, List<string>> delSnInfo, long orgId)
		{
			// Same dictionary shape as the trace deletion above, but orgId here is the main
			// business org; callers that need both deletions must call each method.
			var lsrlService = MFGServiceFactory.GetService<ILotSNRelationService>(ctx);
			try
			{
				lsrlService.DeleteSerialsFromSNMasterForNoSaveClose(ctx, delSnInfo, orgId);
			}
			finally
			{
				MFGServiceFactory.CloseService(lsrlService);
			}
		}

		/// <summary>
		/// 获取产品序列号表中的产品序列号
		/// 序列号管理界面数据在可用里不会存在[待检]，而检验单之间转换会存在[待检]
		/// </summary>
		/// <returns></returns>
		public static DynamicObjectCollection GetSerialIdFromSerialQuery(Context ctx, long masterId, List<string> snNumbers)
		{
			// Looks up by one masterId and a list of serial numbers, unlike
			// GetSerialInfoFromSerialQuery, which takes lists of master and stock org ids.
			var lsrlService = MFGServiceFactory.GetService<ILotSNRelationService>(ctx);
			try
			{
				return lsrlService.GetSerialIdFromSerialQuery(ctx, masterId, snNumbers);
			}
			finally
			{
				MFGServiceFactory.CloseService(lsrlService);
			}
		}

	}
}
