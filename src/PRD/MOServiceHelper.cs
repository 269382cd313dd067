/*
 * Static pass-through layer over the manufacturing-order service. Each public method gets an
 * IMOService from MFGServiceFactory, forwards its arguments unchanged to the service member of the
 * same name, and returns whatever that call gives back; GetMoEntryStatusByMOId is the one
 * exception, since it calls MOBillEntryStateByMOId. Every call runs inside try/finally, so
 * MFGServiceFactory.CloseService is reached whether the service call returns or throws, and an
 * exception still reaches the caller after the close. No state is shared between methods: each
 * call gets its own service reference and releases it before returning, so the methods can be
 * called in any order. Methods up to GetSampleMoe get the service through GetMoService, and those
 * from GetMoTypeByMoId onward use GetService<IMOService>.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using static Kingdee.K3.Core.MFG.EnumConst.Enums;
using Kingdee.K3.Core.MFG.PRD.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PRD;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
	/// <summary>
	/// Has no fields, so calls from many places cannot affect each other through this class.
	/// </summary>
	public static class MOServiceHelper
	{
		/// <summary>
		/// One entry id in and one DynamicObject out. The List overload below returns a collection
		/// instead, and whatever the service returns for an unknown id is passed back as is.
		/// </summary>
		public static DynamicObject GetMoEntryStatus(Context ctx, long lMoEntryId)
		{
			IMOService service = MFGServiceFactory.GetMoService(ctx);
			// Declared outside the try so it is still in scope for the return after the finally
			// block. It is assigned only if the service call completes.
			DynamicObject moEntryStatus;
			try
			{
				moEntryStatus = service.GetMoEntryStatus(ctx, lMoEntryId);
			}
			finally
			{
				// Runs on success and on exception alike, so the service is released before the
				// value is returned or the exception leaves the method.
				MFGServiceFactory.CloseService(service);
			}
			// Reached only when the service call returned normally. The value is exactly what the
			// service produced, with no filtering added here.
			return moEntryStatus;
		}

		/// <summary>
		/// The id list goes through unchecked, so whatever happens on a null or empty list is
		/// decided by the service.
		/// </summary>
		public static DynamicObjectCollection GetMoEntryRelatedBillNo(Context ctx, List<long> lMoEntryId)
		{
			IMOService service = MFGServiceFactory.GetMoService(ctx);
			DynamicObjectCollection moEntryRelatedBillNo;
			try
			{
				moEntryRelatedBillNo = service.GetMoEntryRelatedBillNo(ctx, lMoEntryId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return moEntryRelatedBillNo;
		}

		/// <summary>
		/// Passing a List&lt;long&gt; alone binds here. A single long binds to the overload above,
		/// and a leading bool selects the three-argument overload further down.
		/// </summary>
		public static DynamicObjectCollection GetMoEntryStatus(Context ctx, List<long> lMoEntryId)
		{
			IMOService service = MFGServiceFactory.GetMoService(ctx);
			DynamicObjectCollection moEntryStatus;
			try
			{
				moEntryStatus = service.GetMoEntryStatus(ctx, lMoEntryId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return moEntryStatus;
		}

		/// <summary>
		/// Keyed by lMoId rather than an entry id. It returns one object, while the overload that
		/// follows takes a list and returns a collection.
		/// </summary>
		public static DynamicObject GetMoStatus(Context ctx, long lMoId)
		{
			IMOService service = MFGServiceFactory.GetMoService(ctx);
			DynamicObject moStatus;
			try
			{
				moStatus = service.GetMoStatus(ctx, lMoId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return moStatus;
		}

		public static DynamicObjectCollection GetMoStatus(Context ctx, List<long> lMoId)
		{
			IMOService service = MFGServiceFactory.GetMoService(ctx);
			DynamicObjectCollection moStatus;
			try
			{
				moStatus = service.GetMoStatus(ctx, lMoId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return moStatus;
		}

		/// <summary>
		/// The name differs from the service member it calls, MOBillEntryStateByMOId, so search for
		/// that name when tracing the implementation.
		/// </summary>
		public static DynamicObjectCollection GetMoEntryStatusByMOId(Context ctx, List<long> lMoId)
		{
			IMOService service = MFGServiceFactory.GetMoService(ctx);
			DynamicObjectCollection dynamicObjectCollection;
			try
			{
				dynamicObjectCollection = service.MOBillEntryStateByMOId(ctx, lMoId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return dynamicObjectCollection;
		}

		/// <summary>
		/// isEntryId and lsKeyId are forwarded together. When allowStatus is omitted its default of
		/// null is passed on as null, not as an empty list, so the service can tell an omitted
		/// filter from an empty one.
		/// </summary>
		public static DynamicObjectCollection GetMoEntryStatus(Context ctx, bool isEntryId, List<long> lsKeyId, List<Enu_MOREQ_Status> allowStatus = null)
		{
			IMOService service = MFGServiceFactory.GetMoService(ctx);
			DynamicObjectCollection moEntryStatus;
			try
			{
				moEntryStatus = service.GetMoEntryStatus(ctx, isEntryId, lsKeyId, allowStatus);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return moEntryStatus;
		}

		/// <summary>
		/// Returns a List&lt;long&gt; rather than a DynamicObjectCollection, so callers receive the
		/// ids directly.
		/// </summary>
		public static List<long> GetMoEntryIdsByMoIds(Context ctx, List<long> lMoIds)
		{
			IMOService service = MFGServiceFactory.GetMoService(ctx);
			List<long> moEntryIdsByMoIds;
			try
			{
				moEntryIdsByMoIds = service.GetMoEntryIdsByMoIds(ctx, lMoIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return moEntryIdsByMoIds;
		}

		/// <summary>
		/// isSuspend defaults to -1 here and goes through unchanged, so the service decides what -1
		/// selects. SuspendMoEntryByEntryId defaults its own isSuspend to 0, so the two defaults
		/// differ.
		/// </summary>
		public static DynamicObjectCollection GetMoEntrySuspend(Context ctx, bool isEntryId, List<long> lsKeyId, int isSuspend = -1)
		{
			IMOService service = MFGServiceFactory.GetMoService(ctx);
			DynamicObjectCollection moEntrySuspend;
			try
			{
				moEntrySuspend = service.GetMoEntrySuspend(ctx, isEntryId, lsKeyId, isSuspend);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return moEntrySuspend;
		}

		public static DynamicObjectCollection GetMoInfoByPPBomId(Context ctx, List<long> lstPPBomId)
		{
			IMOService service = MFGServiceFactory.GetMoService(ctx);
			DynamicObjectCollection moInfoByPpBomId;
			try
			{
				moInfoByPpBomId = service.GetMoInfoByPPBomId(ctx, lstPPBomId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return moInfoByPpBomId;
		}

		public static DynamicObjectCollection GetMoEntityIdsByPPBomEntityId(Context ctx, List<long> lstPPBomEntityId)
		{
			IMOService service = MFGServiceFactory.GetMoService(ctx);
			DynamicObjectCollection entityIdsByPpBomEntityId;
			try
			{
				entityIdsByPpBomEntityId = service.GetMoEntityIdsByPPBomEntityId(ctx, lstPPBomEntityId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return entityIdsByPpBomEntityId;
		}

		/// <summary>
		/// The bool is the service's answer passed through. A failure inside the service arrives as
		/// an exception, not as false.
		/// </summary>
		public static bool SuspendMoEntryByEntryId(Context ctx, List<long> entryIdList, int isSuspend = 0)
		{
			IMOService service = MFGServiceFactory.GetMoService(ctx);
			bool flag;
			try
			{
				flag = service.SuspendMoEntryByEntryId(ctx, entryIdList, isSuspend);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return flag;
		}

		/// <summary>
		/// backFlushType is forwarded verbatim as a string with no validation here. The returned
		/// ids are whatever the service computes from MoEntryIds and that string.
		/// </summary>
		public static List<long> IsFitBackFlush(Context ctx, List<long> MoEntryIds, string backFlushType)
		{
			IMOService service = MFGServiceFactory.GetMoService(ctx);
			List<long> list;
			try
			{
				list = service.IsFitBackFlush(ctx, MoEntryIds, backFlushType);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return list;
		}

		/// <summary>
		/// The answer for a null, empty or one-element Ids list depends entirely on the service.
		/// </summary>
		public static bool IsSamePrdOrg(Context ctx, List<long> Ids)
		{
			IMOService service = MFGServiceFactory.GetMoService(ctx);
			bool flag;
			try
			{
				flag = service.IsSamePrdOrg(ctx, Ids);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return flag;
		}

		/// <summary>
		/// Takes entry ids. The method that follows takes lMoId instead and calls a different
		/// service member, so the two are not interchangeable.
		/// </summary>
		public static DynamicObjectCollection GetMoEntryStockLimit(Context ctx, List<long> lMoEntryId)
		{
			IMOService service = MFGServiceFactory.GetMoService(ctx);
			DynamicObjectCollection moEntryStockLimit;
			try
			{
				moEntryStockLimit = service.GetMoEntryStockLimit(ctx, lMoEntryId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return moEntryStockLimit;
		}

		public static DynamicObjectCollection GetMoEntryStockLimitById(Context ctx, List<long> lMoId)
		{
			IMOService service = MFGServiceFactory.GetMoService(ctx);
			DynamicObjectCollection moEntryStockLimitById;
			try
			{
				moEntryStockLimitById = service.GetMoEntryStockLimitById(ctx, lMoId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return moEntryStockLimitById;
		}

		/// <summary>
		/// Both arguments are List&lt;long&gt; and go through in this order. Swapping them at a
		/// call site would still compile, so check the order when changing callers.
		/// </summary>
		public static DynamicObjectCollection GetMoEntryStockandRPTSelectBill(Context ctx, List<long> MoEntryIdList, List<long> PRDReprotBill)
		{
			IMOService service = MFGServiceFactory.GetMoService(ctx);
			DynamicObjectCollection moEntryStockandRptSelectBill;
			try
			{
				moEntryStockandRptSelectBill = service.GetMoEntryStockandRPTSelectBill(ctx, MoEntryIdList, PRDReprotBill);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return moEntryStockandRptSelectBill;
		}

		/// <summary>
		/// lMoId comes first and lMoEntryId second. Both are long, so reversing them compiles
		/// without warning.
		/// </summary>
		public static DynamicObject GetSampleMoe(Context ctx, long lMoId, long lMoEntryId)
		{
			IMOService service = MFGServiceFactory.GetMoService(ctx);
			DynamicObject sampleMoe;
			try
			{
				sampleMoe = service.GetSampleMoe(ctx, lMoId, lMoEntryId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return sampleMoe;
		}

		/// <summary>
		/// The first method here to get the service through GetService&lt;IMOService&gt;; the
		/// try/finally pattern is otherwise the same.
		/// </summary>
		public static Dictionary<long, string> GetMoTypeByMoId(Context ctx, List<long> moIds)
		{
			IMOService service = MFGServiceFactory.GetService<IMOService>(ctx);
			Dictionary<long, string> moTypeByMoId;
			try
			{
				moTypeByMoId = service.GetMoTypeByMoId(ctx, moIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return moTypeByMoId;
		}

		/// <summary>
		/// Returns bare strings with no ids attached, so this code does not tie any position in the
		/// list to a particular moIds entry.
		/// </summary>
		public static List<string> GetMoBillNOByMoId(Context ctx, List<long> moIds)
		{
			IMOService service = MFGServiceFactory.GetService<IMOService>(ctx);
			List<string> moBillNoById;
			try
			{
				moBillNoById = service.GetMoBillNOByMoId(ctx, moIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return moBillNoById;
		}

		/// <summary>
		/// Takes a single entry id but returns a collection.
		/// </summary>
		public static DynamicObjectCollection GetMoEntrySelQty(Context ctx, long moEntryId)
		{
			IMOService service = MFGServiceFactory.GetService<IMOService>(ctx);
			DynamicObjectCollection moEntrySelQty;
			try
			{
				moEntrySelQty = service.GetMoEntrySelQty(ctx, moEntryId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return moEntrySelQty;
		}

		public static DynamicObjectCollection GetMoPlanEntity(Context ctx, List<long> lstMoKey)
		{
			IMOService service = MFGServiceFactory.GetService<IMOService>(ctx);
			DynamicObjectCollection moPlanEntity;
			try
			{
				moPlanEntity = service.GetMoPlanEntity(ctx, lstMoKey);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return moPlanEntity;
		}

		public static DynamicObjectCollection GetMaterialInfo(Context ctx, List<long> moEntryId)
		{
			IMOService service = MFGServiceFactory.GetService<IMOService>(ctx);
			DynamicObjectCollection materialInfo;
			try
			{
				materialInfo = service.GetMaterialInfo(ctx, moEntryId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return materialInfo;
		}

		/// <summary>
		/// moEntryIds is never enumerated here. Any enumeration of a lazy sequence happens inside
		/// the service call, and so before CloseService runs.
		/// </summary>
		public static IOperationResult MOStateTransfer(Context ctx, IEnumerable<long> moEntryIds, string operation, OperateOption option)
		{
			IMOService service = MFGServiceFactory.GetService<IMOService>(ctx);
			IOperationResult result;
			try
			{
				result = service.MOStateTransfer(ctx, moEntryIds, operation, option);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Returns nothing, so a failed split can reach the caller only as an exception.
		/// </summary>
		public static void SplitMoBill(Context ctx, long moBillId, long rowId, DynamicObject moBillSplitRow)
		{
			IMOService service = MFGServiceFactory.GetService<IMOService>(ctx);
			try
			{
				service.SplitMoBill(ctx, moBillId, rowId, moBillSplitRow);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// moMeta and count are forwarded untouched, and what count limits is decided by the
		/// service.
		/// </summary>
		public static DynamicObjectCollection GetMORowDataObject(Context ctx, FormMetadata moMeta, int count)
		{
			IMOService service = MFGServiceFactory.GetService<IMOService>(ctx);
			DynamicObjectCollection dobCollection;
			try
			{
				dobCollection = service.GetMORowDataObject(ctx, moMeta, count);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return dobCollection;
		}

		/// <summary>
		/// Three overloads share this name. A call with exactly three arguments binds here, because
		/// C# prefers a candidate that needs no default values over ones that do.
		/// </summary>
		public static IOperationResult SyncBomToSimulatedPPBOM(Context ctx, List<DynamicObject> moEntryData, Dictionary<string, List<long>> dicMoentryId)
		{
			IMOService service = MFGServiceFactory.GetService<IMOService>(ctx);
			IOperationResult result;
			try
			{
				result = service.SyncBomToSimulatedPPBOM(ctx, moEntryData, dicMoentryId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// When option is left out, its default of null is forwarded as null.
		/// </summary>
		public static IOperationResult GetSimulatedPPBOM(Context ctx, List<DynamicObject> moEntryData, Dictionary<string, List<long>> dicMoentryId, OperateOption option = null)
		{
			IMOService service = MFGServiceFactory.GetService<IMOService>(ctx);
			IOperationResult simulatedPpbom;
			try
			{
				simulatedPpbom = service.GetSimulatedPPBOM(ctx, moEntryData, dicMoentryId, option);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return simulatedPpbom;
		}

		/// <summary>
		/// A call that passes isSkip binds here rather than to the five-parameter overload, because
		/// this one needs no default for deleteSkipRow. For example, SyncBomToSimulatedPPBOM(ctx,
		/// rows, map, false) lands here. The next overload is reached only when deleteSkipRow is
		/// written out, such as (ctx, rows, map, false, true).
		/// </summary>
		public static IOperationResult SyncBomToSimulatedPPBOM(Context ctx, List<DynamicObject> moEntryData, Dictionary<string, List<long>> dicMoentryId, bool isSkip = true)
		{
			IMOService service = MFGServiceFactory.GetService<IMOService>(ctx);
			IOperationResult result;
			try
			{
				result = service.SyncBomToSimulatedPPBOM(ctx, moEntryData, dicMoentryId, isSkip);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Both flags are forwarded. isSkip's default can only apply here if deleteSkipRow is
		/// passed by name, as in deleteSkipRow: true.
		/// </summary>
		public static IOperationResult SyncBomToSimulatedPPBOM(Context ctx, List<DynamicObject> moEntryData, Dictionary<string, List<long>> dicMoentryId, bool isSkip = true, bool deleteSkipRow = false)
		{
			IMOService service = MFGServiceFactory.GetService<IMOService>(ctx);
			IOperationResult result;
			try
			{
				result = service.SyncBomToSimulatedPPBOM(ctx, moEntryData, dicMoentryId, isSkip, deleteSkipRow);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Works on entry objects already loaded by the caller. The method that follows takes only
		/// entry ids.
		/// </summary>
		public static void UpdateNoStockInQty(Context ctx, List<DynamicObject> moEntryDatas)
		{
			IMOService service = MFGServiceFactory.GetService<IMOService>(ctx);
			try
			{
				service.UpdateNoStockInQty(ctx, moEntryDatas);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// Same pattern as the method above, but keyed by ids; it returns nothing, so callers see
		/// only success or an exception.
		/// </summary>
		public static void UpdateNoStockInQtyInDB(Context ctx, List<long> moEntryIds)
		{
			IMOService service = MFGServiceFactory.GetService<IMOService>(ctx);
			try
			{
				service.UpdateNoStockInQtyInDB(ctx, moEntryIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// prdOrgId is passed through as is, and the list comes back exactly as the service built
		/// it.
		/// </summary>
		public static List<DynamicObject> GetFlexProductLines(Context ctx, long prdOrgId)
		{
			IMOService service = MFGServiceFactory.GetService<IMOService>(ctx);
			List<DynamicObject> flexProductLines;
			try
			{
				flexProductLines = service.GetFlexProductLines(ctx, prdOrgId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return flexProductLines;
		}

		public static List<DynamicObject> GetLatestSelLines(Context ctx, long prdOrgId)
		{
			IMOService service = MFGServiceFactory.GetService<IMOService>(ctx);
			List<DynamicObject> latestSelLines;
			try
			{
				latestSelLines = service.GetLatestSelLines(ctx, prdOrgId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return latestSelLines;
		}

		/// <summary>
		/// isCount defaults to false and is forwarded. Nothing is returned.
		/// </summary>
		public static void UpdateMoPickQty(Context ctx, List<long> moEntryId, bool isCount = false)
		{
			IMOService service = MFGServiceFactory.GetService<IMOService>(ctx);
			try
			{
				service.UpdateMoPickQty(ctx, moEntryId, isCount);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// The id list is handed over unchanged and the resulting collection comes back as the
		/// service shaped it.
		/// </summary>
		public static DynamicObjectCollection GetMoRptInfoByEntryId(Context ctx, List<long> moEntryid)
		{
			IMOService service = MFGServiceFactory.GetService<IMOService>(ctx);
			DynamicObjectCollection rptInfoByEntryId;
			try
			{
				rptInfoByEntryId = service.GetMoRptInfoByEntryId(ctx, moEntryid);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return rptInfoByEntryId;
		}

		/// <summary>
		/// dtNow comes from the caller and is not read from the clock here, so a fixed DateTime
		/// gives the service repeatable input.
		/// </summary>
		public static DynamicObjectCollection GetMOAnalysisData(Context ctx, string userName, DateTime dtNow)
		{
			IMOService service = MFGServiceFactory.GetService<IMOService>(ctx);
			DynamicObjectCollection moAnalysisData;
			try
			{
				moAnalysisData = service.GetMOAnalysisData(ctx, userName, dtNow);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return moAnalysisData;
		}

		/// <summary>
		/// Takes the same inputs as the method above, but calls a different service member.
		/// </summary>
		public static DynamicObjectCollection GetMOQtyOfThisWeek(Context ctx, string userName, DateTime dtNow)
		{
			IMOService service = MFGServiceFactory.GetService<IMOService>(ctx);
			DynamicObjectCollection moQtyOfThisWeek;
			try
			{
				moQtyOfThisWeek = service.GetMOQtyOfThisWeek(ctx, userName, dtNow);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return moQtyOfThisWeek;
		}

		public static DynamicObjectCollection GetMoInfoByMoEntryId(Context ctx, List<long> moEntryIds)
		{
			IMOService service = MFGServiceFactory.GetService<IMOService>(ctx);
			DynamicObjectCollection moInfoByMoEntryId;
			try
			{
				moInfoByMoEntryId = service.GetMoInfoByMoEntryId(ctx, moEntryIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return moInfoByMoEntryId;
		}

		/// <summary>
		/// roeData is an IEnumerable that this wrapper never enumerates, and cantainChanged
		/// defaults to false.
		/// </summary>
		public static IOperationResult UpdatePPBOMNeedDateFromMO(Context ctx, IEnumerable<DynamicObject> roeData, bool cantainChanged = false)
		{
			IMOService service = MFGServiceFactory.GetService<IMOService>(ctx);
			IOperationResult result;
			try
			{
				result = service.UpdatePPBOMNeedDateFromMO(ctx, roeData, cantainChanged);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Forwards the entry ids and returns nothing.
		/// </summary>
		public static void ClearForceCloseReason(Context ctx, List<long> moEntryid)
		{
			IMOService service = MFGServiceFactory.GetService<IMOService>(ctx);
			try
			{
				service.ClearForceCloseReason(ctx, moEntryid);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// The two lists are forwarded separately. This code does not check that moEntryIds belong
		/// to moIds.
		/// </summary>
		public static IOperationResult DeleteLCProdcut(Context ctx, List<long> moIds, List<long> moEntryIds)
		{
			IMOService service = MFGServiceFactory.GetService<IMOService>(ctx);
			IOperationResult result;
			try
			{
				result = service.DeleteLCProdcut(ctx, moIds, moEntryIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// The collection comes back exactly as the service returns it for the given entry ids.
		/// </summary>
		public static DynamicObjectCollection GetConveryDateByMoEntryIds(Context ctx, List<long> moEntryIds)
		{
			IMOService service = MFGServiceFactory.GetService<IMOService>(ctx);
			DynamicObjectCollection converyDateByMoEntryIds;
			try
			{
				converyDateByMoEntryIds = service.GetConveryDateByMoEntryIds(ctx, moEntryIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return converyDateByMoEntryIds;
		}

		/// <summary>
		/// Takes only the context, and the returned string is the service's message, unaltered.
		/// </summary>
		public static string MoInit(Context ctx)
		{
			IMOService service = MFGServiceFactory.GetService<IMOService>(ctx);
			string message;
			try
			{
				message = service.MoInit(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return message;
		}

		/// <summary>
		/// Has the same signature as GetMoInfoByMoEntryId but calls a separate service member, so
		/// the returned shape may differ.
		/// </summary>
		public static DynamicObjectCollection GetDetailMoInfoByMoEntryId(Context ctx, List<long> moEntryIds)
		{
			IMOService service = MFGServiceFactory.GetService<IMOService>(ctx);
			DynamicObjectCollection detailMoInfoByMoEntryId;
			try
			{
				detailMoInfoByMoEntryId = service.GetDetailMoInfoByMoEntryId(ctx, moEntryIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return detailMoInfoByMoEntryId;
		}

		/// <summary>
		/// The list of entry ids goes to the service untouched.
		/// </summary>
		public static DynamicObjectCollection GetCobyEntityBySelectEntryIds(Context ctx, List<long> lstMoEntryIds)
		{
			IMOService service = MFGServiceFactory.GetService<IMOService>(ctx);
			DynamicObjectCollection cobyEntityBySelectEntryIds;
			try
			{
				cobyEntityBySelectEntryIds = service.GetCobyEntityBySelectEntryIds(ctx, lstMoEntryIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return cobyEntityBySelectEntryIds;
		}

		/// <summary>
		/// System.Linq is written out in full because the file has no using for it. The dictionary
		/// and its groupings are built by the service.
		/// </summary>
		public static Dictionary<long, System.Linq.IGrouping<long, DynamicObject>> GetMoChNotAuditDatas(Context ctx, List<long> moEntryIds)
		{
			IMOService service = MFGServiceFactory.GetService<IMOService>(ctx);
			Dictionary<long, System.Linq.IGrouping<long, DynamicObject>> moChNotAuditDatas;
			try
			{
				moChNotAuditDatas = service.GetMoChNotAuditDatas(ctx, moEntryIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return moChNotAuditDatas;
		}

		/// <summary>
		/// formId is a plain string and is forwarded without checks.
		/// </summary>
		public static DynamicObjectCollection GetBillTypeUnAudit(Context ctx, string formId)
		{
			IMOService service = MFGServiceFactory.GetService<IMOService>(ctx);
			DynamicObjectCollection billTypeUnAudit;
			try
			{
				billTypeUnAudit = service.GetBillTypeUnAudit(ctx, formId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return billTypeUnAudit;
		}

		/// <summary>
		/// result is the caller's own object. It is not passed by ref, so the caller keeps the same
		/// reference and can read whatever the service records on it once this returns.
		/// </summary>
		public static void ModifyMoConveyDate(Context ctx, UpdateMoConveyDateOption option, IOperationResult result)
		{
			IMOService service = MFGServiceFactory.GetService<IMOService>(ctx);
			try
			{
				service.ModifyMoConveyDate(ctx, option, result);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// Returns the same dictionary-of-groupings shape as GetMoChNotAuditDatas, again built
		/// entirely by the service.
		/// </summary>
		public static Dictionary<long, System.Linq.IGrouping<long, DynamicObject>> GetOperationPlanningByMoEntryId(Context ctx, List<long> moEntryIdLst)
		{
			IMOService service = MFGServiceFactory.GetService<IMOService>(ctx);
			Dictionary<long, System.Linq.IGrouping<long, DynamicObject>> planningByMoEntryId;
			try
			{
				planningByMoEntryId = service.GetOperationPlanningByMoEntryId(ctx, moEntryIdLst);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return planningByMoEntryId;
		}
	}
}
