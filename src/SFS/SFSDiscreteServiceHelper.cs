/*
 * Static pass-through layer over ISFSDiscreteService. Every public method asks MFGServiceFactory
 * for an ISFSDiscreteService bound to the given Context, passes its own arguments in the same
 * order to the interface member of the same name, and hands back whatever that call returns. The
 * factory call sits before the try block and CloseService sits in a finally block, so an obtained
 * service is closed after a normal return and also when the forwarded call throws; the exception
 * then reaches the caller unchanged. The class has no fields, so nothing is carried between calls,
 * and each invocation acquires and releases its own service reference. Optional-parameter defaults
 * declared here are inserted at the caller's call site and then forwarded to the service as
 * explicit values.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.ENG.Calendar;
using Kingdee.K3.Core.MFG.SFC.Mobile;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFS;
using Kingdee.K3.MFG.SFC.Common.Core.EnumConst.Mobile;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.SFS
{
	/// <summary>
	/// Holds only static methods and no fields. The acquire, forward and close sequence is written
	/// out in each method rather than shared, so any change to how the service is obtained or
	/// released has to be repeated in every member below.
	/// </summary>
	public class SFSDiscreteServiceHelper
	{
		/// <summary>
		/// Passes only the context and returns the Tuple of two ints produced by the service,
		/// without reading or changing either value.
		/// </summary>
		public static Tuple<int, int> GetOperTaskSummary(Context ctx)
		{
			// Acquired before the try, so if GetService itself throws, the finally block is never
			// entered and CloseService is never handed a reference that was not obtained.
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			// Declared without a value and assigned inside the try. The compiler accepts the later
			// return because the only path that reaches it goes through this assignment.
			Tuple<int, int> result;
			try
			{
				// If the service call throws, the assignment is skipped, the finally block runs,
				// and the exception propagates, so no result is returned in that case.
				result = service.GetOperTaskSummary(ctx);
			}
			finally
			{
				// Runs on both the success path and the failure path, so every reference obtained
				// in this method is released before control leaves it. Without the finally, the
				// reference would stay open whenever the call throws.
				MFGServiceFactory.CloseService(service);
			}
			// Runs only after CloseService has finished, so the caller receives the value after
			// the service reference has already been released.
			return result;
		}

		/// <summary>
		/// Same shape as GetOperTaskSummary but routed to the check-task summary member. The Tuple
		/// is passed through unchanged, including null if the service returns null.
		/// </summary>
		public static Tuple<int, int> GetOperCheckTaskSummary(Context ctx)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			Tuple<int, int> result;
			try
			{
				result = service.GetOperCheckTaskSummary(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Takes the context only. The two ints in the returned Tuple are produced entirely by the
		/// service; this method neither reads nor adjusts them.
		/// </summary>
		public static Tuple<int, int> GetOperDispatchSummary(Context ctx)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			Tuple<int, int> result;
			try
			{
				result = service.GetOperDispatchSummary(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Forwards the moEntryIds list together with a single pkId. The int result is returned
		/// exactly as the service reports it, with no check here for zero or negative values.
		/// </summary>
		public static int ModifyMORPTInStock(Context ctx, List<long> moEntryIds, long pkId)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			int result;
			try
			{
				result = service.ModifyMORPTInStock(ctx, moEntryIds, pkId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// This overload is chosen by passing two longs after the list instead of one. stockId and
		/// stockLocId are forwarded in that order, and because both are long, swapping them at a
		/// call site would still compile.
		/// </summary>
		public static int ModifyMORPTInStock(Context ctx, List<long> moEntryIds, long stockId, long stockLocId)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			int result;
			try
			{
				result = service.ModifyMORPTInStock(ctx, moEntryIds, stockId, stockLocId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Calls the service's GetDispOperTaskSummary, which is a separate member from the
		/// GetOperDispatchSummary called above even though both return Tuple&lt;int, int&gt;.
		/// </summary>
		public static Tuple<int, int> GetDispOperTaskSummary(Context ctx)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			Tuple<int, int> result;
			try
			{
				result = service.GetDispOperTaskSummary(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Returns the List&lt;long&gt; the service produces for userId. No filtering is done here,
		/// so an empty or null result reaches the caller unchanged.
		/// </summary>
		public static List<long> GetUserOrg(Context ctx, long userId)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			List<long> result;
			try
			{
				result = service.GetUserOrg(ctx, userId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Base barcode lookup. Called with only ctx and barCode, it sends null for selKeys and
		/// dispSelKeys and false for isDisp. A call whose third argument is a bool cannot bind
		/// here, because bool does not convert to List&lt;string&gt;; such a call goes to the
		/// isFuzzy overload instead.
		/// </summary>
		public static ExtendedDataEntity[] GetOperPlanningDataByBarCode(Context ctx, string barCode, List<string> selKeys = null, bool isDisp = false, List<string> dispSelKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetOperPlanningDataByBarCode(ctx, barCode, selKeys, isDisp, dispSelKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Selected when the third argument is a bool. isFuzzy is inserted between barCode and
		/// selKeys when forwarding, and the remaining optional values default as in the overload
		/// above.
		/// </summary>
		public static ExtendedDataEntity[] GetOperPlanningDataByBarCode(Context ctx, string barCode, bool isFuzzy, List<string> selKeys = null, bool isDisp = false, List<string> dispSelKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetOperPlanningDataByBarCode(ctx, barCode, isFuzzy, selKeys, isDisp, dispSelKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Widest barcode overload: isPda, the nullable isBatch and userId come before the optional
		/// lists. A null isBatch is forwarded as null rather than false. featureFlag defaults to
		/// the literal "Unknown", so a caller that omits it still sends a non-empty string.
		/// </summary>
		public static ExtendedDataEntity[] GetOperPlanningDataByBarCode(Context ctx, string barCode, bool isFuzzy, bool isPda, bool? isBatch, long userId, List<string> selKeys = null, bool isDisp = false, List<string> dispSelKeys = null, string featureFlag = "Unknown")
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetOperPlanningDataByBarCode(ctx, barCode, isFuzzy, isPda, isBatch, userId, selKeys, isDisp, dispSelKeys, featureFlag);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Only the optional selKeys is forwarded. Omitting it sends null, and the DynamicObject
		/// array returned by the service is passed back as is.
		/// </summary>
		public static DynamicObject[] GetToDoOperPlanningDatas(Context ctx, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetToDoOperPlanningDatas(ctx, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Context-only form of the doing-list query. The three overloads differ by what follows
		/// ctx: nothing or a list here, a bool for the isPda form, a string for the runId form.
		/// </summary>
		public static DynamicObject[] GetDoingOperPlanningDatas(Context ctx, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetDoingOperPlanningDatas(ctx, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Bound when a bool follows ctx. isPda and isBatch are forwarded before selKeys, and a
		/// null isBatch stays null instead of becoming false.
		/// </summary>
		public static DynamicObject[] GetDoingOperPlanningDatas(Context ctx, bool isPda, bool? isBatch, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetDoingOperPlanningDatas(ctx, isPda, isBatch, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Bound when a string follows ctx. runId is forwarded as given, including null or an empty
		/// string, because no check is made here.
		/// </summary>
		public static DynamicObject[] GetDoingOperPlanningDatas(Context ctx, string runId, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetDoingOperPlanningDatas(ctx, runId, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Takes the same optional selKeys as GetToDoOperPlanningDatas and
		/// GetDoingOperPlanningDatas, so one key list can be reused for all three state queries.
		/// </summary>
		public static DynamicObject[] GetDoneOperPlanningDatas(Context ctx, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetDoneOperPlanningDatas(ctx, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Bool-flag overload of the done query. isPda and isBatch sit in the same positions as in
		/// the matching doing-query overload.
		/// </summary>
		public static DynamicObject[] GetDoneOperPlanningDatas(Context ctx, bool isPda, bool? isBatch, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetDoneOperPlanningDatas(ctx, isPda, isBatch, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Takes no filter arguments. The ExtendedDataEntity array comes back exactly as the
		/// service produced it.
		/// </summary>
		public static ExtendedDataEntity[] GetToDispatchOperPlanningDatas(Context ctx)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetToDispatchOperPlanningDatas(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Has the same no-argument shape as GetToDispatchOperPlanningDatas but calls the service's
		/// dispatching member.
		/// </summary>
		public static ExtendedDataEntity[] GetDispatchingOperPlanningDatas(Context ctx)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetDispatchingOperPlanningDatas(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Three-argument form. A call that supplies ctx, selKeys and dispSelKeys binds here rather
		/// than to the userId overload, because that overload would need its default filled in
		/// while this one has an argument for every parameter.
		/// </summary>
		public static ExtendedDataEntity[] GetUnDispatchOperPlanningDatas(Context ctx, List<string> selKeys = null, List<string> dispSelKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetUnDispatchOperPlanningDatas(ctx, selKeys, dispSelKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Returns a Dictionary keyed by long whose values are Tuple&lt;DateTime, DateTime&gt;
		/// pairs for workCenterId. The helper returns the object it received, without sorting or
		/// checking it.
		/// </summary>
		public static Dictionary<long, Tuple<DateTime, DateTime>> GetWorkCenterCalendar(Context ctx, long workCenterId)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			Dictionary<long, Tuple<DateTime, DateTime>> result;
			try
			{
				result = service.GetWorkCenterCalendar(ctx, workCenterId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Reached only when userId is supplied, either positionally or by name. For example,
		/// GetUnDispatchOperPlanningDatas(ctx, keys, dispKeys, 7L) forwards 7 as userId, while
		/// leaving userId out binds the three-argument overload and sends nothing for it.
		/// </summary>
		public static ExtendedDataEntity[] GetUnDispatchOperPlanningDatas(Context ctx, List<string> selKeys = null, List<string> dispSelKeys = null, long userId = 0L)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetUnDispatchOperPlanningDatas(ctx, selKeys, dispSelKeys, userId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Takes the same pair of optional lists as the undispatched query but routes to the
		/// dispatched member. Both lists default to null.
		/// </summary>
		public static ExtendedDataEntity[] GetDispatchedOperPlanningDatas(Context ctx, List<string> selKeys = null, List<string> dispSelKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetDispatchedOperPlanningDatas(ctx, selKeys, dispSelKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Single barcode lookup with no options. The string is forwarded without trimming or
		/// validation, so handling of case and whitespace is left to the service.
		/// </summary>
		public static ExtendedDataEntity[] GetOptRptDataByBarCode(Context ctx, string barCode)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetOptRptDataByBarCode(ctx, barCode);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Forwards barCode and isInstoreFail. The flag has no default, so every caller must choose
		/// its value explicitly.
		/// </summary>
		public static ExtendedDataEntity[] GetOptRptInstoreDataByBarCode(Context ctx, string barCode, bool isInstoreFail)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetOptRptInstoreDataByBarCode(ctx, barCode, isInstoreFail);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Same signature as GetOptRptInstoreDataByBarCode but bound to the service's New member.
		/// Because the argument lists are identical, callers choose between the two by name only.
		/// </summary>
		public static ExtendedDataEntity[] GetOptRptInstoreDataByBarCodeNew(Context ctx, string barCode, bool isInstoreFail)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetOptRptInstoreDataByBarCodeNew(ctx, barCode, isInstoreFail);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// List form of the in-store query. isInstoreFail is required and comes first; selKeys
		/// defaults to null.
		/// </summary>
		public static DynamicObject[] GetOptRptInstoreDatas(Context ctx, bool isInstoreFail, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetOptRptInstoreDatas(ctx, isInstoreFail, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Same parameters as GetOptRptInstoreDatas, forwarded to the New variant on the service.
		/// </summary>
		public static DynamicObject[] GetOptRptInstoreDatasNew(Context ctx, bool isInstoreFail, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetOptRptInstoreDatasNew(ctx, isInstoreFail, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// barCode defaults to an empty string rather than null, so a call with only ctx sends that
		/// empty string to the service.
		/// </summary>
		public static DynamicObject[] GetToCheckOptRptDatas(Context ctx, string barCode = "")
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetToCheckOptRptDatas(ctx, barCode);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Mirrors GetToCheckOptRptDatas, including the empty-string default for barCode, but calls
		/// the checked-list member.
		/// </summary>
		public static DynamicObject[] GetCheckedOptRptDatas(Context ctx, string barCode = "")
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetCheckedOptRptDatas(ctx, barCode);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// isFuzzy defaults to true here, unlike the operation planning and dispatch barcode
		/// overloads above, where isFuzzy has no default. workShopIDs is a single string that
		/// defaults to empty.
		/// </summary>
		public static ExtendedDataEntity[] GetMoDataByBarCode(Context ctx, string barCode, string workShopIDs = "", List<string> selKeys = null, bool isFuzzy = true)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetMoDataByBarCode(ctx, barCode, workShopIDs, selKeys, isFuzzy);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Every argument is required here, including moFilterType of type
		/// MobileEnums.MOFilterType. The result is a DynamicObject array rather than an
		/// ExtendedDataEntity array.
		/// </summary>
		public static DynamicObject[] GetMoDataByBarCode4Simple(Context ctx, string barCode, string workShopIDs, List<string> selKeys, MobileEnums.MOFilterType moFilterType)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetMoDataByBarCode4Simple(ctx, barCode, workShopIDs, selKeys, moFilterType);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Returns the IEnumerable as received. The caller enumerates it only after CloseService
		/// has already run, so any work deferred into the sequence happens after the service is
		/// released.
		/// </summary>
		public static IEnumerable<DynamicObject> GetPPBOMByBarCodeSimple(Context ctx, string barCode, string filter = "", List<string> selKeys = null, bool isFuzzy = true)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			IEnumerable<DynamicObject> result;
			try
			{
				result = service.GetPPBOMByBarCodeSimple(ctx, barCode, filter, selKeys, isFuzzy);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Same parameters and defaults as GetPPBOMByBarCodeSimple, with isFuzzy true and filter
		/// empty. The returned sequence is likewise enumerated only after the service is closed.
		/// </summary>
		public static IEnumerable<DynamicObject> GetPPBOMByBarCodeComplex(Context ctx, string barCode, string filter = "", List<string> selKeys = null, bool isFuzzy = true)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			IEnumerable<DynamicObject> result;
			try
			{
				result = service.GetPPBOMByBarCodeComplex(ctx, barCode, filter, selKeys, isFuzzy);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Looks up by moCode rather than barCode and has no isFuzzy flag. filter defaults to an
		/// empty string and selKeys to null.
		/// </summary>
		public static IEnumerable<DynamicObject> GetPPBOMByMOComplex(Context ctx, string moCode, string filter = "", List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			IEnumerable<DynamicObject> result;
			try
			{
				result = service.GetPPBOMByMOComplex(ctx, moCode, filter, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// workShopIDs is required. isFilterMProduct defaults to false and is forwarded as the last
		/// argument.
		/// </summary>
		public static DynamicObject[] GetToDoMoDatas(Context ctx, string workShopIDs, List<string> selKeys = null, bool isFilterMProduct = false)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetToDoMoDatas(ctx, workShopIDs, selKeys, isFilterMProduct);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// isDiscrete defaults to false. The argument order ctx, workShopIDs, selKeys, isDiscrete
		/// is passed through unchanged.
		/// </summary>
		public static DynamicObject[] GetDoingMoDatas(Context ctx, string workShopIDs, List<string> selKeys = null, bool isDiscrete = false)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetDoingMoDatas(ctx, workShopIDs, selKeys, isDiscrete);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Unlike the to-do, doing and done MO queries, this one takes no workshop argument; only
		/// selKeys is forwarded.
		/// </summary>
		public static DynamicObject[] GetInstoreMoDatas(Context ctx, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetInstoreMoDatas(ctx, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Done-state member of the MO query set. It has neither the isFilterMProduct flag nor the
		/// isDiscrete flag of its siblings.
		/// </summary>
		public static DynamicObject[] GetDoneMoDatas(Context ctx, string workShopIDs, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetDoneMoDatas(ctx, workShopIDs, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Simplest of four dispatch barcode overloads. The later forms add isFuzzy; isFuzzy with
		/// isWorkReport; or isFuzzy with isPda and isBatch.
		/// </summary>
		public static ExtendedDataEntity[] GetDispatchDataByBarCode(Context ctx, string barCode)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetDispatchDataByBarCode(ctx, barCode);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Selected by a single bool after barCode, which is forwarded as isFuzzy.
		/// </summary>
		public static ExtendedDataEntity[] GetDispatchDataByBarCode(Context ctx, string barCode, bool isFuzzy)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetDispatchDataByBarCode(ctx, barCode, isFuzzy);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Two bools after barCode bind here as isFuzzy and then isWorkReport. Both are bool, so
		/// passing them in the wrong order still compiles.
		/// </summary>
		public static ExtendedDataEntity[] GetDispatchDataByBarCode(Context ctx, string barCode, bool isFuzzy, bool isWorkReport)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetDispatchDataByBarCode(ctx, barCode, isFuzzy, isWorkReport);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Takes isFuzzy, isPda and the nullable isBatch after barCode. A null isBatch is forwarded
		/// unchanged rather than replaced with a default.
		/// </summary>
		public static ExtendedDataEntity[] GetDispatchDataByBarCode(Context ctx, string barCode, bool isFuzzy, bool isPda, bool? isBatch)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetDispatchDataByBarCode(ctx, barCode, isFuzzy, isPda, isBatch);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Binds when ctx is followed by nothing or by a List&lt;string&gt;. The agent-flag
		/// overload below needs a bool in second position.
		/// </summary>
		public static DynamicObject[] GetToDoDispatchDatas(Context ctx, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetToDoDispatchDatas(ctx, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// IsWorkStartAgent is forwarded as the second argument, and selKeys still defaults to
		/// null.
		/// </summary>
		public static DynamicObject[] GetToDoDispatchDatas(Context ctx, bool IsWorkStartAgent, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetToDoDispatchDatas(ctx, IsWorkStartAgent, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// First of three doing-dispatch overloads; a call with only ctx lands here.
		/// </summary>
		public static DynamicObject[] GetDoingDispatchDatas(Context ctx, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetDoingDispatchDatas(ctx, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// IsWorkReportAgent comes right after ctx and is followed by a List&lt;string&gt;. A call
		/// that supplies two flags therefore goes to the isPda/isBatch overload instead.
		/// </summary>
		public static DynamicObject[] GetDoingDispatchDatas(Context ctx, bool IsWorkReportAgent, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetDoingDispatchDatas(ctx, IsWorkReportAgent, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Takes isPda and the nullable isBatch after ctx. isBatch may be null and is forwarded as
		/// null.
		/// </summary>
		public static DynamicObject[] GetDoingDispatchDatas(Context ctx, bool isPda, bool? isBatch, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetDoingDispatchDatas(ctx, isPda, isBatch, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Takes only ctx and, unlike the to-do and doing dispatch queries, offers no selKeys
		/// option.
		/// </summary>
		public static DynamicObject[] GetDoneDispatchDatas(Context ctx)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetDoneDispatchDatas(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// groupId and selKeys are both required. selKeys has no default here, so callers must pass
		/// a list or an explicit null.
		/// </summary>
		public static DynamicObject[] GetDispatchDatasByGroupId(Context ctx, long groupId, List<string> selKeys)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetDispatchDatasByGroupId(ctx, groupId, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Returns the int from the service for the current context. Nothing is cached here, so
		/// every call acquires a service and calls it again.
		/// </summary>
		public static int GetToDoMOCount(Context ctx)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			int result;
			try
			{
				result = service.GetToDoMOCount(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Doing-state counterpart of GetToDoMOCount, with the same ctx-only shape.
		/// </summary>
		public static int GetDoingMOCount(Context ctx)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			int result;
			try
			{
				result = service.GetDoingMOCount(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Both flags default to false. GetMOTaskSummary(ctx) forwards (ctx, false, false), and
		/// GetMOTaskSummary(ctx, true) forwards (ctx, true, false).
		/// </summary>
		public static Tuple<int, int> GetMOTaskSummary(Context ctx, bool isToDoMo = false, bool isDiscrete = false)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			Tuple<int, int> result;
			try
			{
				result = service.GetMOTaskSummary(ctx, isToDoMo, isDiscrete);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Passes value to the service's update member and returns its int. The matching getter,
		/// GetUserRecentDataWorkShop, takes only ctx.
		/// </summary>
		public static int UpdateUserRecentDataWorkShop(Context ctx, string value)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			int result;
			try
			{
				result = service.UpdateUserRecentDataWorkShop(ctx, value);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Read side of UpdateUserRecentDataWorkShop. The string is returned as the service gives
		/// it, including null or empty.
		/// </summary>
		public static string GetUserRecentDataWorkShop(Context ctx)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			string result;
			try
			{
				result = service.GetUserRecentDataWorkShop(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Forwards the inspectInfo dictionary. GetUserRecentDataInspectInfo returns a dictionary
		/// with the same Dictionary&lt;string, int&gt; types.
		/// </summary>
		public static int UpdateUserRecentInspectData(Context ctx, Dictionary<string, int> inspectInfo)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			int result;
			try
			{
				result = service.UpdateUserRecentInspectData(ctx, inspectInfo);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Read counterpart of UpdateUserRecentInspectData, returning the Dictionary&lt;string,
		/// int&gt; from the service unchanged.
		/// </summary>
		public static Dictionary<string, int> GetUserRecentDataInspectInfo(Context ctx)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			Dictionary<string, int> result;
			try
			{
				result = service.GetUserRecentDataInspectInfo(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Same pattern as the inspect update, carrying processInfo to the process member and
		/// returning its int.
		/// </summary>
		public static int UpdateUserRecentProcessData(Context ctx, Dictionary<string, int> processInfo)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			int result;
			try
			{
				result = service.UpdateUserRecentProcessData(ctx, processInfo);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Read counterpart of UpdateUserRecentProcessData. It has the same ctx-only shape as the
		/// inspect getter.
		/// </summary>
		public static Dictionary<string, int> GetUserRecentDataProcessInfo(Context ctx)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			Dictionary<string, int> result;
			try
			{
				result = service.GetUserRecentDataProcessInfo(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// General update keyed by fieldName and formId. The getter below takes the same fieldName
		/// and formId pair, without value.
		/// </summary>
		public static int UpdateUserRecentData(Context ctx, string fieldName, string formId, string value)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			int result;
			try
			{
				result = service.UpdateUserRecentData(ctx, fieldName, formId, value);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Forwards fieldName and then formId. Both are strings, so swapping them at a call site
		/// would still compile.
		/// </summary>
		public static string GetUserRecentData(Context ctx, string fieldName, string formId)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			string result;
			try
			{
				result = service.GetUserRecentData(ctx, fieldName, formId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Forwards formId and paramDic. GetUserParamData takes formId alone and returns a
		/// Dictionary&lt;string, string&gt; of the same types.
		/// </summary>
		public static int UpdateUserParamData(Context ctx, string formId, Dictionary<string, string> paramDic)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			int result;
			try
			{
				result = service.UpdateUserParamData(ctx, formId, paramDic);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Read counterpart of UpdateUserParamData, keyed only by formId.
		/// </summary>
		public static Dictionary<string, string> GetUserParamData(Context ctx, string formId)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			Dictionary<string, string> result;
			try
			{
				result = service.GetUserParamData(ctx, formId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Keyed by operId and formId. UpdateRefreshViewData and DeleteRefreshViewData take the
		/// same operId and formId pair.
		/// </summary>
		public static Dictionary<string, string> GetRefreshViewData(Context ctx, long operId, string formId)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			Dictionary<string, string> result;
			try
			{
				result = service.GetRefreshViewData(ctx, operId, formId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Adds fieldName and value around the shared keys, forwarded in the order operId,
		/// fieldName, formId, value.
		/// </summary>
		public static int UpdateRefreshViewData(Context ctx, long operId, string fieldName, string formId, string value)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			int result;
			try
			{
				result = service.UpdateRefreshViewData(ctx, operId, fieldName, formId, value);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Has no return value. CloseService still runs in the finally, and any exception from the
		/// delete call reaches the caller after that.
		/// </summary>
		public static void DeleteRefreshViewData(Context ctx, long operId, string formId)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			try
			{
				service.DeleteRefreshViewData(ctx, operId, formId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// Takes moId, moEntryId and moEntryFlowId as strings and moEntrySeq as an int, and returns
		/// a string. It is separate from the Instock overloads below, whose name differs only in
		/// letter case and which return IOperationResult.
		/// </summary>
		public static string InStock(Context ctx, string moId, string moEntryId, int moEntrySeq, string moEntryFlowId)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			string result;
			try
			{
				result = service.InStock(ctx, moId, moEntryId, moEntrySeq, moEntryFlowId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// No user id is passed from here; the only argument that reaches the service is ctx.
		/// </summary>
		public static DynamicObject[] GetToAuditAlertBillDatasByCurrentUser(Context ctx)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetToAuditAlertBillDatasByCurrentUser(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Same ctx-only shape as GetToAuditAlertBillDatasByCurrentUser but calls a separate
		/// service member.
		/// </summary>
		public static DynamicObject[] GetToAuditAlertBillDatas(Context ctx)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetToAuditAlertBillDatas(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Returns a single int, unlike the other Summary methods in this class, which all return
		/// Tuple&lt;int, int&gt;.
		/// </summary>
		public static int GetInstoreMOSummary(Context ctx)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			int result;
			try
			{
				result = service.GetInstoreMOSummary(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Returns the Tuple&lt;int, int&gt; from the service without inspecting it.
		/// </summary>
		public static Tuple<int, int> GetToAuditAlertBillSummary(Context ctx)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			Tuple<int, int> result;
			try
			{
				result = service.GetToAuditAlertBillSummary(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// selKeys is required and comes before the optional barCode, which defaults to an empty
		/// string.
		/// </summary>
		public static DynamicObject[] GetToTransOperPlanningDatas(Context ctx, List<string> selKeys, string barCode = "")
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetToTransOperPlanningDatas(ctx, selKeys, barCode);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Selected by a bool in third position, which is forwarded as isStoreInPoint ahead of
		/// barCode.
		/// </summary>
		public static DynamicObject[] GetToTransOperPlanningDatas(Context ctx, List<string> selKeys, bool isStoreInPoint, string barCode = "")
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetToTransOperPlanningDatas(ctx, selKeys, isStoreInPoint, barCode);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Same shape as the two-argument GetToTransOperPlanningDatas overload but routed to the
		/// outsource member.
		/// </summary>
		public static DynamicObject[] GetToOutsourceOperPlanningDatas(Context ctx, List<string> selKeys, string barCode = "")
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetToOutsourceOperPlanningDatas(ctx, selKeys, barCode);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// isInstoreFail is required. selKeys defaults to null and barCode to an empty string.
		/// </summary>
		public static DynamicObject[] GetOutsrcTransInStockDatas(Context ctx, bool isInstoreFail, List<string> selKeys = null, string barCode = "")
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetOutsrcTransInStockDatas(ctx, isInstoreFail, selKeys, barCode);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Eight arguments forwarded in order. resourceId, workCenterId and prdOrgId are all long,
		/// so swapping them would still compile. barcode, written with a lower-case c here,
		/// defaults to empty.
		/// </summary>
		public static DynamicObject[] GetEmpList(Context ctx, string employeeFilterParam, long resourceId, bool isExist, long workCenterId, long prdOrgId, List<string> selKeys, string barcode = "")
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetEmpList(ctx, employeeFilterParam, resourceId, isExist, workCenterId, prdOrgId, selKeys, barcode);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Same parameter list as GetEmpList, including the parameter named employeeFilterParam,
		/// forwarded to GetEqmList.
		/// </summary>
		public static DynamicObject[] GetEqmList(Context ctx, string employeeFilterParam, long resourceId, bool isExist, long workCenterId, long prdOrgId, List<string> selKeys, string barcode = "")
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetEqmList(ctx, employeeFilterParam, resourceId, isExist, workCenterId, prdOrgId, selKeys, barcode);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// empUserId is passed by ref straight through, so if the service assigns a different
		/// dictionary to it, the caller's variable refers to that dictionary after this method
		/// returns.
		/// </summary>
		public static DynamicObject[] GetAgentEmpList(Context ctx, ref Dictionary<object, long> empUserId)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetAgentEmpList(ctx, ref empUserId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// isCurUser is required and comes before the optional barCode. Both are forwarded together
		/// with selKeys in the declared order.
		/// </summary>
		public static DynamicObject[] GetToConfirmTransDatas(Context ctx, List<string> selKeys, bool isCurUser, string barCode = "")
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetToConfirmTransDatas(ctx, selKeys, isCurUser, barCode);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Forwards only the optional selKeys and returns the DynamicObject array from the rework
		/// member.
		/// </summary>
		public static DynamicObject[] GetReworkOperPlanningDatas(Context ctx, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetReworkOperPlanningDatas(ctx, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Barcode-only rework lookup returning DynamicObject items, whereas
		/// GetReworkDispatchDataByBarCode returns ExtendedDataEntity items.
		/// </summary>
		public static DynamicObject[] GetReworkDatasByBarCode(Context ctx, string barCode)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetReworkDatasByBarCode(ctx, barCode);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Binds when ctx is followed by nothing or by a List&lt;string&gt;.
		/// </summary>
		public static DynamicObject[] GetReworkDispatchDatas(Context ctx, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetReworkDispatchDatas(ctx, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// A bool as the second argument selects this overload, and it is forwarded as
		/// isWorkReport.
		/// </summary>
		public static DynamicObject[] GetReworkDispatchDatas(Context ctx, bool isWorkReport, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetReworkDispatchDatas(ctx, isWorkReport, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Barcode overload without a flag. The next overload inserts isWorkReport before selKeys.
		/// </summary>
		public static ExtendedDataEntity[] GetReworkDispatchDataByBarCode(Context ctx, string barCode, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetReworkDispatchDataByBarCode(ctx, barCode, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// A bool after barCode binds here as isWorkReport, and selKeys stays optional.
		/// </summary>
		public static ExtendedDataEntity[] GetReworkDispatchDataByBarCode(Context ctx, string barCode, bool isWorkReport, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetReworkDispatchDataByBarCode(ctx, barCode, isWorkReport, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Same parameters and defaults as GetMoDataByBarCode, with moBillNo in place of barCode;
		/// isFuzzy again defaults to true.
		/// </summary>
		public static ExtendedDataEntity[] GetMoDataByBillNo(Context ctx, string moBillNo, string workShopIDs = "", List<string> selKeys = null, bool isFuzzy = true)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetMoDataByBillNo(ctx, moBillNo, workShopIDs, selKeys, isFuzzy);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// First of three finished-dispatch overloads; a call with only ctx lands here.
		/// </summary>
		public static DynamicObject[] GetFinishedDispatchDatas(Context ctx, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetFinishedDispatchDatas(ctx, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// IsWorkReportAgent follows ctx, the same layout as the matching doing-dispatch overload.
		/// </summary>
		public static DynamicObject[] GetFinishedDispatchDatas(Context ctx, bool IsWorkReportAgent, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetFinishedDispatchDatas(ctx, IsWorkReportAgent, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// isPda and the nullable isBatch follow ctx, and a null isBatch is forwarded unchanged.
		/// </summary>
		public static DynamicObject[] GetFinishedDispatchDatas(Context ctx, bool isPda, bool? isBatch, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetFinishedDispatchDatas(ctx, isPda, isBatch, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Forwards two List&lt;long&gt; arguments. lstOptRptEntrys and matchedEntryIds have the
		/// same type, so argument order is the only thing that tells them apart.
		/// </summary>
		public static IOperationResult Instock(Context ctx, List<long> lstOptRptEntrys, List<long> matchedEntryIds)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			IOperationResult result;
			try
			{
				result = service.Instock(ctx, lstOptRptEntrys, matchedEntryIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Adds FailInstockStockId, a Dictionary&lt;long, long&gt;, as the fourth argument.
		/// </summary>
		public static IOperationResult Instock(Context ctx, List<long> lstOptRptEntrys, List<long> matchedEntryIds, Dictionary<long, long> FailInstockStockId)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			IOperationResult result;
			try
			{
				result = service.Instock(ctx, lstOptRptEntrys, matchedEntryIds, FailInstockStockId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Adds FailInstockStockLocId after FailInstockStockId. Both are Dictionary&lt;long,
		/// long&gt;, so their order at the call site matters.
		/// </summary>
		public static IOperationResult Instock(Context ctx, List<long> lstOptRptEntrys, List<long> matchedEntryIds, Dictionary<long, long> FailInstockStockId, Dictionary<long, long> FailInstockStockLocId)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			IOperationResult result;
			try
			{
				result = service.Instock(ctx, lstOptRptEntrys, matchedEntryIds, FailInstockStockId, FailInstockStockLocId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// A string as the fourth argument selects this overload, and it is forwarded as
		/// convertRuleId.
		/// </summary>
		public static IOperationResult Instock(Context ctx, List<long> lstOptRptEntrys, List<long> matchedEntryIds, string convertRuleId)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			IOperationResult result;
			try
			{
				result = service.Instock(ctx, lstOptRptEntrys, matchedEntryIds, convertRuleId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// lstTransEntrys, matchedEntryIds and convertRuleId are forwarded in that order, and the
		/// IOperationResult comes back unchanged.
		/// </summary>
		public static IOperationResult OutSrcInStock(Context ctx, List<long> lstTransEntrys, List<long> matchedEntryIds, string convertRuleId)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			IOperationResult result;
			try
			{
				result = service.OutSrcInStock(ctx, lstTransEntrys, matchedEntryIds, convertRuleId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Adds allStockName, a dictionary keyed by long with Tuple&lt;long, long&gt; values, after
		/// convertRuleId.
		/// </summary>
		public static IOperationResult OutSrcInStock(Context ctx, List<long> lstTransEntrys, List<long> matchedEntryIds, string convertRuleId, Dictionary<long, Tuple<long, long>> allStockName)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			IOperationResult result;
			try
			{
				result = service.OutSrcInStock(ctx, lstTransEntrys, matchedEntryIds, convertRuleId, allStockName);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Has no matchedEntryIds: a string follows lstTransEntrys directly. That second-argument
		/// type is what separates this overload from the two above.
		/// </summary>
		public static IOperationResult OutSrcInStock(Context ctx, List<long> lstTransEntrys, string convertRuleId, Dictionary<long, long> failInstockStockId, Dictionary<long, long> failInstockStockLocId)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			IOperationResult result;
			try
			{
				result = service.OutSrcInStock(ctx, lstTransEntrys, convertRuleId, failInstockStockId, failInstockStockLocId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Barcode-only form with optional selKeys. The next two overloads add isFuzzy, and then
		/// IsWorkReportAgent.
		/// </summary>
		public static ExtendedDataEntity[] GetStartedDispatchDataByBarCode(Context ctx, string barCode, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetStartedDispatchDataByBarCode(ctx, barCode, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// A single bool after barCode is forwarded as isFuzzy.
		/// </summary>
		public static ExtendedDataEntity[] GetStartedDispatchDataByBarCode(Context ctx, string barCode, bool isFuzzy, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetStartedDispatchDataByBarCode(ctx, barCode, isFuzzy, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Two bools after barCode bind as isFuzzy and then IsWorkReportAgent, in that order.
		/// </summary>
		public static ExtendedDataEntity[] GetStartedDispatchDataByBarCode(Context ctx, string barCode, bool isFuzzy, bool IsWorkReportAgent, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetStartedDispatchDataByBarCode(ctx, barCode, isFuzzy, IsWorkReportAgent, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// flag is an int passed through untouched; its meaning is decided by the service.
		/// currScancode is forwarded as given.
		/// </summary>
		public static DynamicObject[] GetDispatchDataByStatus(Context ctx, string currScancode, int flag, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetDispatchDataByStatus(ctx, currScancode, flag, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// A bool after flag is forwarded as isFuzzy.
		/// </summary>
		public static DynamicObject[] GetDispatchDataByStatus(Context ctx, string currScancode, int flag, bool isFuzzy, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetDispatchDataByStatus(ctx, currScancode, flag, isFuzzy, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Two bools after flag bind as isFuzzy and IsWorkReportAgent.
		/// </summary>
		public static DynamicObject[] GetDispatchDataByStatus(Context ctx, string currScancode, int flag, bool isFuzzy, bool IsWorkReportAgent, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetDispatchDataByStatus(ctx, currScancode, flag, isFuzzy, IsWorkReportAgent, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// isFuzzy, isPda and the nullable isBatch follow flag, and isBatch may be forwarded as
		/// null.
		/// </summary>
		public static DynamicObject[] GetDispatchDataByStatus(Context ctx, string currScancode, int flag, bool isFuzzy, bool isPda, bool? isBatch, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetDispatchDataByStatus(ctx, currScancode, flag, isFuzzy, isPda, isBatch, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Barcode form with optional selKeys. The next overload inserts IsWorkStartAgent before
		/// selKeys.
		/// </summary>
		public static ExtendedDataEntity[] GetUnStartDispatchDataByBarCode(Context ctx, string barCode, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetUnStartDispatchDataByBarCode(ctx, barCode, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// A bool after barCode selects this overload and is forwarded as IsWorkStartAgent.
		/// </summary>
		public static ExtendedDataEntity[] GetUnStartDispatchDataByBarCode(Context ctx, string barCode, bool IsWorkStartAgent, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetUnStartDispatchDataByBarCode(ctx, barCode, IsWorkStartAgent, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// selKeys defaults to null and isDisp to false. A bool in third position would go to the
		/// isFuzzy overload instead.
		/// </summary>
		public static ExtendedDataEntity[] GetStartedOperPlanningDataByBarCode(Context ctx, string barCode, List<string> selKeys = null, bool isDisp = false)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetStartedOperPlanningDataByBarCode(ctx, barCode, selKeys, isDisp);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// isFuzzy comes right after barCode, and the other defaults match the overload above.
		/// </summary>
		public static ExtendedDataEntity[] GetStartedOperPlanningDataByBarCode(Context ctx, string barCode, bool isFuzzy, List<string> selKeys = null, bool isDisp = false)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetStartedOperPlanningDataByBarCode(ctx, barCode, isFuzzy, selKeys, isDisp);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// status defaults to null, not to an empty string like the barCode defaults elsewhere in
		/// this class.
		/// </summary>
		public static ExtendedDataEntity[] GetOperPlanDataByBarCodeAndStatus(Context ctx, string barCode, string status = null, List<string> selKeys = null, bool isDisp = false)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetOperPlanDataByBarCodeAndStatus(ctx, barCode, status, selKeys, isDisp);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// A bool after barCode selects this overload as isFuzzy. status, selKeys and isDisp keep
		/// their defaults.
		/// </summary>
		public static ExtendedDataEntity[] GetOperPlanDataByBarCodeAndStatus(Context ctx, string barCode, bool isFuzzy, string status = null, List<string> selKeys = null, bool isDisp = false)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetOperPlanDataByBarCodeAndStatus(ctx, barCode, isFuzzy, status, selKeys, isDisp);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// isFuzzy, isPda and the nullable isBatch come before the optional status; a null isBatch
		/// is forwarded as is.
		/// </summary>
		public static ExtendedDataEntity[] GetOperPlanDataByBarCodeAndStatus(Context ctx, string barCode, bool isFuzzy, bool isPda, bool? isBatch, string status = null, List<string> selKeys = null, bool isDisp = false)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetOperPlanDataByBarCodeAndStatus(ctx, barCode, isFuzzy, isPda, isBatch, status, selKeys, isDisp);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Same parameters and defaults as the first GetStartedOperPlanningDataByBarCode overload,
		/// but bound to the unstarted member.
		/// </summary>
		public static ExtendedDataEntity[] GetUnStartOperPlanningDataByBarCode(Context ctx, string barCode, List<string> selKeys = null, bool isDisp = false)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetUnStartOperPlanningDataByBarCode(ctx, barCode, selKeys, isDisp);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// feedMtrlParam is the only payload, and its type is written with its full namespace. The
		/// IOperationResult is returned as produced.
		/// </summary>
		public static IOperationResult CreateFeedMtrl(Context ctx, Kingdee.K3.Core.MFG.SFS.ParamOption.FeedMtrlParam feedMtrlParam)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			IOperationResult result;
			try
			{
				result = service.CreateFeedMtrl(ctx, feedMtrlParam);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Same shape as CreateFeedMtrl, taking a PickMtrlParam.
		/// </summary>
		public static IOperationResult CreatePickMtrl(Context ctx, Kingdee.K3.Core.MFG.SFS.ParamOption.PickMtrlParam pickMtrlParam)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			IOperationResult result;
			try
			{
				result = service.CreatePickMtrl(ctx, pickMtrlParam);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Same shape as CreateFeedMtrl, taking a ReturnMtrlParam.
		/// </summary>
		public static IOperationResult CreateReturnMtrl(Context ctx, Kingdee.K3.Core.MFG.SFS.ParamOption.ReturnMtrlParam returnMtrlParam)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			IOperationResult result;
			try
			{
				result = service.CreateReturnMtrl(ctx, returnMtrlParam);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// lstMatIds, processId and isEdit are required; only selKeys is optional.
		/// </summary>
		public static ExtendedDataEntity[] GetDispatchDatasMouldOut(Context ctx, List<long> lstMatIds, long processId, bool isEdit, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetDispatchDatasMouldOut(ctx, lstMatIds, processId, isEdit, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Unlike GetDispatchDatasByGroupId, this method takes no selKeys and returns
		/// ExtendedDataEntity rather than DynamicObject.
		/// </summary>
		public static ExtendedDataEntity[] GetDispatchDataByGroupId(Context ctx, long groupId)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetDispatchDataByGroupId(ctx, groupId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// groupId is required and selKeys optional. It returns ExtendedDataEntity items, like
		/// GetDispatchDatasMouldOut.
		/// </summary>
		public static ExtendedDataEntity[] GetDispatchDatasMouldOutByGroupId(Context ctx, long groupId, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetDispatchDatasMouldOutByGroupId(ctx, groupId, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Takes ctx only. The List&lt;long&gt; is handed back without deduplication or sorting.
		/// </summary>
		public static List<long> GetPermissionPrdLineIds(Context ctx)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			List<long> result;
			try
			{
				result = service.GetPermissionPrdLineIds(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// statusLst is a List&lt;string&gt; that defaults to null, whereas
		/// GetOperPlanDataByBarCodeAndStatus takes a single status string.
		/// </summary>
		public static ExtendedDataEntity[] GetOperPlanDataByStatus(Context ctx, string barCode, List<string> statusLst = null, List<string> selKeys = null, bool isDisp = false)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetOperPlanDataByStatus(ctx, barCode, statusLst, selKeys, isDisp);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// A bool after barCode selects this overload as isPda. The remaining defaults are as in
		/// the overload above.
		/// </summary>
		public static ExtendedDataEntity[] GetOperPlanDataByStatus(Context ctx, string barCode, bool isPda, List<string> statusLst = null, List<string> selKeys = null, bool isDisp = false)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetOperPlanDataByStatus(ctx, barCode, isPda, statusLst, selKeys, isDisp);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// This GetUserBillStatus overload takes isDispatch and pkId and returns one string. The
		/// param overload also returns a string, and the isDispatch-only overload returns a
		/// Dictionary&lt;long, string&gt;.
		/// </summary>
		public static string GetUserBillStatus(Context ctx, bool isDispatch, long pkId)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			string result;
			try
			{
				result = service.GetUserBillStatus(ctx, isDispatch, pkId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Takes a UserTaskOperationRecordParam object in place of separate values and returns the
		/// service's string.
		/// </summary>
		public static string GetUserBillStatus(Context ctx, Kingdee.K3.Core.MFG.SFC.ParamOption.UserTaskOperationRecordParam param)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			string result;
			try
			{
				result = service.GetUserBillStatus(ctx, param);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Only isDispatch is passed, and a Dictionary keyed by long comes back.
		/// </summary>
		public static Dictionary<long, string> GetUserBillStatus(Context ctx, bool isDispatch)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			Dictionary<long, string> result;
			try
			{
				result = service.GetUserBillStatus(ctx, isDispatch);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Has no return value. Six arguments are forwarded in order, with seqNumber as a string
		/// and operNumber as a long.
		/// </summary>
		public static void PauseBillStatus(Context ctx, bool isDispatch, long pkId, string optPlanBillNo, string seqNumber, long operNumber)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			try
			{
				service.PauseBillStatus(ctx, isDispatch, pkId, optPlanBillNo, seqNumber, operNumber);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// Takes the same six arguments as PauseBillStatus but returns the List&lt;long&gt; from
		/// the service.
		/// </summary>
		public static List<long> HandleUserBillStatusAndOptRecord(Context ctx, bool isDispatch, long pkId, string optPlanBillNo, string seqNumber, long operNumber)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			List<long> result;
			try
			{
				result = service.HandleUserBillStatusAndOptRecord(ctx, isDispatch, pkId, optPlanBillNo, seqNumber, operNumber);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// pauseParam defaults to null, so a call with only ctx and param forwards null for it.
		/// </summary>
		public static List<long> HandleUserBillStatusAndOptRecord(Context ctx, Kingdee.K3.Core.MFG.SFC.ParamOption.UserTaskOperationRecordParam param, ReasonForPauseResult pauseParam = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			List<long> result;
			try
			{
				result = service.HandleUserBillStatusAndOptRecord(ctx, param, pauseParam);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Has no return value and takes the same UserTaskOperationRecordParam type as the status
		/// and record handlers.
		/// </summary>
		public static void HandleUserBillStatusReset(Context ctx, Kingdee.K3.Core.MFG.SFC.ParamOption.UserTaskOperationRecordParam param)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			try
			{
				service.HandleUserBillStatusReset(ctx, param);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// Takes pkId alone, with no isDispatch flag, and returns the service's List&lt;long&gt;.
		/// </summary>
		public static List<long> GetNeedUpdateStatusPkIdsDispatch(Context ctx, long pkId)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			List<long> result;
			try
			{
				result = service.GetNeedUpdateStatusPkIdsDispatch(ctx, pkId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// onlyCurrentUser is required and forwarded last. The int from the service is passed back.
		/// </summary>
		public static int DeleteUserBillStatusTime(Context ctx, bool isDispatch, long pkId, bool onlyCurrentUser)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			int result;
			try
			{
				result = service.DeleteUserBillStatusTime(ctx, isDispatch, pkId, onlyCurrentUser);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// operation is a string forwarded last. The other six arguments match PauseBillStatus in
		/// order and type.
		/// </summary>
		public static IOperationResult InsertUserBillOptRecord(Context ctx, bool isDispatch, long pkId, string optPlanBillNo, string seqNumber, long operNumber, string operation)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			IOperationResult result;
			try
			{
				result = service.InsertUserBillOptRecord(ctx, isDispatch, pkId, optPlanBillNo, seqNumber, operNumber, operation);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// selKeys is required and barCode defaults to an empty string, the same layout as
		/// GetToTransOperPlanningDatas.
		/// </summary>
		public static DynamicObject[] GetFirstInOperPlanningDatas(Context ctx, List<string> selKeys, string barCode = "")
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetFirstInOperPlanningDatas(ctx, selKeys, barCode);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Takes no barCode and all three options have defaults, so
		/// GetInpectOperPlanDataByStatus(ctx) forwards (ctx, null, null, false).
		/// </summary>
		public static ExtendedDataEntity[] GetInpectOperPlanDataByStatus(Context ctx, List<string> statusLst = null, List<string> selKeys = null, bool isDisp = false)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetInpectOperPlanDataByStatus(ctx, statusLst, selKeys, isDisp);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// statusLst and inspectProcessFormId are required, in that order, before the optional
		/// selKeys and isDisp.
		/// </summary>
		public static ExtendedDataEntity[] GetInpectOperPlanDataByBarCodeAndStatus(Context ctx, string barCode, List<string> statusLst, string inspectProcessFormId, List<string> selKeys = null, bool isDisp = false)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetInpectOperPlanDataByBarCodeAndStatus(ctx, barCode, statusLst, inspectProcessFormId, selKeys, isDisp);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Adds operIds after statusLst. A call whose sixth argument is a list or is omitted binds
		/// here; a bool in that position goes to the isFuzzy overload.
		/// </summary>
		public static ExtendedDataEntity[] GetInpectOperPlanDataByBarCodeAndStatusAndOperIds(Context ctx, string barCode, List<string> statusLst, List<long> operIds, string inspectProcessFormId, List<string> selKeys = null, bool isDisp = false)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetInpectOperPlanDataByBarCodeAndStatusAndOperIds(ctx, barCode, statusLst, operIds, inspectProcessFormId, selKeys, isDisp);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// A bool isFuzzy placed right after inspectProcessFormId selects this overload.
		/// </summary>
		public static ExtendedDataEntity[] GetInpectOperPlanDataByBarCodeAndStatusAndOperIds(Context ctx, string barCode, List<string> statusLst, List<long> operIds, string inspectProcessFormId, bool isFuzzy, List<string> selKeys = null, bool isDisp = false)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetInpectOperPlanDataByBarCodeAndStatusAndOperIds(ctx, barCode, statusLst, operIds, inspectProcessFormId, isFuzzy, selKeys, isDisp);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Differs from the ExtendedDataEntity overloads of the same name: selKeys comes first,
		/// barCode is optional, and DynamicObject items are returned.
		/// </summary>
		public static DynamicObject[] GetStartedOperPlanningDataByBarCode(Context ctx, List<string> selKeys, string barCode = "")
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetStartedOperPlanningDataByBarCode(ctx, selKeys, barCode);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// barCode and statusLst are both optional, defaulting to an empty string and null.
		/// </summary>
		public static DynamicObject[] GetOperPlanningDataByBarCodeAndStatus(Context ctx, List<string> selKeys, string barCode = "", List<string> statusLst = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetOperPlanningDataByBarCodeAndStatus(ctx, selKeys, barCode, statusLst);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Same argument layout and defaults as GetOperPlanningDataByBarCodeAndStatus, routed to
		/// the my-task member.
		/// </summary>
		public static DynamicObject[] GetOperPlanningDataByMyTask(Context ctx, List<string> selKeys, string barCode = "", List<string> statusLst = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetOperPlanningDataByMyTask(ctx, selKeys, barCode, statusLst);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// processIds is required; selKeys defaults to null.
		/// </summary>
		public static DynamicObject[] GetOperPlanningDatas(Context ctx, List<long> processIds, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetOperPlanningDatas(ctx, processIds, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Eight arguments are forwarded in order. isUnInspect, isOnlyShowCurrentUser,
		/// srcBillIsOptRpt and isFirstInspect are all bool, so their positions must line up exactly
		/// with this signature.
		/// </summary>
		public static ExtendedDataEntity[] GetInspectBillDatas(Context ctx, bool isUnInspect, int dayCountOfInspected, bool isOnlyShowCurrentUser, string barCode, bool srcBillIsOptRpt, bool isFirstInspect, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetInspectBillDatas(ctx, isUnInspect, dayCountOfInspected, isOnlyShowCurrentUser, barCode, srcBillIsOptRpt, isFirstInspect, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Same list as GetInspectBillDatas without srcBillIsOptRpt.
		/// </summary>
		public static ExtendedDataEntity[] GetScpInspectBillDatas(Context ctx, bool isUnInspect, int dayCountOfInspected, bool isOnlyShowCurrentUser, string barCode, bool isFirstInspect, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetScpInspectBillDatas(ctx, isUnInspect, dayCountOfInspected, isOnlyShowCurrentUser, barCode, isFirstInspect, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Returns the DynamicObjectCollection from the service, which this code does not compare
		/// with the itemDetails passed in. appendLocationIndex defaults to 0.
		/// </summary>
		public static DynamicObjectCollection setDefaultInspectValueAndResult(Context ctx, DynamicObjectCollection itemDetails, int appendLocationIndex = 0)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObjectCollection result;
			try
			{
				result = service.setDefaultInspectValueAndResult(ctx, itemDetails, appendLocationIndex);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// ibEntryIds is any IEnumerable&lt;long&gt;. operation and option are forwarded unchanged,
		/// and the IOperationResult comes back as produced.
		/// </summary>
		public static IOperationResult QCStateTrans(Context ctx, IEnumerable<long> ibEntryIds, string operation, OperateOption option)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			IOperationResult result;
			try
			{
				result = service.QCStateTrans(ctx, ibEntryIds, operation, option);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// isFuzzy and filter are required; only selKeys is optional.
		/// </summary>
		public static ExtendedDataEntity[] GetOperPlanningDataForPatrolInspect(Context ctx, string barCode, bool isFuzzy, string filter, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetOperPlanningDataForPatrolInspect(ctx, barCode, isFuzzy, filter, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// A false result can only come from the service itself, because a failure in the call
		/// surfaces as an exception rather than as a default value.
		/// </summary>
		public static bool SnIsExsitedInMo(Context ctx, long optPlanId, string snNo)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			bool result;
			try
			{
				result = service.SnIsExsitedInMo(ctx, optPlanId, snNo);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Takes a list of serial numbers but returns a single long. orgId and materialId follow
		/// the list.
		/// </summary>
		public static long GetSnIdFromMaster(Context ctx, List<string> serialNoLst, long orgId, long materialId)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			long result;
			try
			{
				result = service.GetSnIdFromMaster(ctx, serialNoLst, orgId, materialId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// message and prdTrackNo are out parameters passed straight to the service, so after a
		/// normal return they hold whatever the service assigned. If the call throws, the caller
		/// never observes them.
		/// </summary>
		public static bool CanGenInputMaterial(Context ctx, long optPlanId, long optPlanOptId, long snId, out string message, out string prdTrackNo)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			bool result;
			try
			{
				// flag only carries the bool into result; both out arguments are already set by
				// the time it is assigned.
				bool flag = service.CanGenInputMaterial(ctx, optPlanId, optPlanOptId, snId, out message, out prdTrackNo);
				result = flag;
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// rptBillObj is forwarded together with snId and snNo. The helper neither saves nor
		/// changes it.
		/// </summary>
		public static IOperationResult SaveInputMtrlData(Context ctx, DynamicObject rptBillObj, long snId, string snNo)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			IOperationResult result;
			try
			{
				result = service.SaveInputMtrlData(ctx, rptBillObj, snId, snNo);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Returns the List&lt;long&gt; for lstOptRptEntryId and snId, and an empty list reaches
		/// the caller as is.
		/// </summary>
		public static List<long> SnIsExistedInCurrentOptRpt(Context ctx, List<long> lstOptRptEntryId, long snId)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			List<long> result;
			try
			{
				result = service.SnIsExistedInCurrentOptRpt(ctx, lstOptRptEntryId, snId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Same parameters as GetScpInspectBillDatas without isFirstInspect.
		/// </summary>
		public static ExtendedDataEntity[] GetOutInspectBillDatas(Context ctx, bool isUnInspect, int dayCountOfInspected, bool isOnlyShowCurrentUser, string barCode, List<string> selKeys = null)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetOutInspectBillDatas(ctx, isUnInspect, dayCountOfInspected, isOnlyShowCurrentUser, barCode, selKeys);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// serialid defaults to 0L, so CalcUserTaskActualWorkTime(ctx, true, 5, t, p) forwards a
		/// serialid of 0. The Tuple&lt;double, double&gt; is returned without rounding.
		/// </summary>
		public static Tuple<double, double> CalcUserTaskActualWorkTime(Context ctx, bool isDispatch, long entryId, DateTime finishTime, CalendarParameter calendarParam, long serialid = 0L)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			Tuple<double, double> result;
			try
			{
				result = service.CalcUserTaskActualWorkTime(ctx, isDispatch, entryId, finishTime, calendarParam, serialid);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Has no return value. operIds is forwarded, and the service is closed even if the call
		/// throws.
		/// </summary>
		public static void CloseUserTaskRecord(Context ctx, List<long> operIds)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			try
			{
				service.CloseUserTaskRecord(ctx, operIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// Takes two required bools, isInUserTask then isJoinOperateRecord, forwarded in that
		/// order.
		/// </summary>
		public static DynamicObject[] GetDoingOperPlanningDatasWithUserTask(Context ctx, bool isInUserTask, bool isJoinOperateRecord)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetDoingOperPlanningDatasWithUserTask(ctx, isInUserTask, isJoinOperateRecord);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Same flag pair as GetDoingOperPlanningDatasWithUserTask, routed to the done member.
		/// </summary>
		public static DynamicObject[] GetDoneOperPlanningDatasWithUserTask(Context ctx, bool isInUserTask, bool isJoinOperateRecord)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetDoneOperPlanningDatasWithUserTask(ctx, isInUserTask, isJoinOperateRecord);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Same flag pair, routed to the doing-dispatch member.
		/// </summary>
		public static DynamicObject[] GetDoingDispatchDatasWithUserTask(Context ctx, bool isInUserTask, bool isJoinOperateRecord)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetDoingDispatchDatasWithUserTask(ctx, isInUserTask, isJoinOperateRecord);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Same flag pair, routed to the finished-dispatch member.
		/// </summary>
		public static DynamicObject[] GetFinishedDispatchDatasWithUserTask(Context ctx, bool isInUserTask, bool isJoinOperateRecord)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetFinishedDispatchDatasWithUserTask(ctx, isInUserTask, isJoinOperateRecord);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// isInUserTask comes before barCode and status, unlike the earlier barcode lookups, where
		/// flags follow barCode.
		/// </summary>
		public static ExtendedDataEntity[] GetOperPlanningDataByBarCodeAndStatusWithUserTask(Context ctx, bool isInUserTask, string barCode, string status)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			ExtendedDataEntity[] result;
			try
			{
				result = service.GetOperPlanningDataByBarCodeAndStatusWithUserTask(ctx, isInUserTask, barCode, status);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// flag is an int placed after barCode, as in GetDispatchDataByStatus.
		/// </summary>
		public static DynamicObject[] GetDispatchDataByBarCodeAndStatusWithUserTask(Context ctx, bool isInUserTask, string barCode, int flag)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			DynamicObject[] result;
			try
			{
				result = service.GetDispatchDataByBarCodeAndStatusWithUserTask(ctx, isInUserTask, barCode, flag);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Has no return value and takes the same UserTaskOperationRecordParam as
		/// HandleUserBillStatusReset.
		/// </summary>
		public static void UpdateUserTaskOperationRecordPause(Context ctx, Kingdee.K3.Core.MFG.SFC.ParamOption.UserTaskOperationRecordParam param)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			try
			{
				service.UpdateUserTaskOperationRecordPause(ctx, param);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// Returns a Dictionary keyed by long with DateTime values for the ids in lstPrdOrgs. The
		/// helper does not check that every id received an entry.
		/// </summary>
		public static Dictionary<long, DateTime> GetOrgHSCloseDates(Context ctx, List<long> lstPrdOrgs)
		{
			ISFSDiscreteService service = MFGServiceFactory.GetService<ISFSDiscreteService>(ctx);
			Dictionary<long, DateTime> result;
			try
			{
				result = service.GetOrgHSCloseDates(ctx, lstPrdOrgs);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}
	}
}
