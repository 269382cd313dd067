/*
 * Forwards substitution-view requests to an ISubStituteViewService instance obtained from
 * MFGServiceFactory for the caller's context. Every public method follows the same pattern: get a
 * service instance, make one call that passes ctx and the caller's arguments through unchanged,
 * then hand the instance back with CloseService inside a finally block. The finally block releases
 * the service whether the call returns or throws. Exceptions are not caught here, so they reach
 * the caller. Nothing is kept between calls, and each method gets and closes its own instance.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.List;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
    /// <summary>
    /// Holds no fields, so a caller needs no instance and no setup before calling any method.
    /// </summary>
    public static class SubStituteViewServiceHelper
    {
		public static string GetSubStituteFilter(Context ctx, DynamicObject subData)
		{
			// GetService runs outside the try, so if it throws there is no instance to release and
			// CloseService is never reached.
			ISubStituteViewService service = MFGServiceFactory.GetService<ISubStituteViewService>(ctx);
			// The result is kept in a local so that the return happens only after the finally
			// block has released the service.
			string subStituteFilter;
			try
			{
				subStituteFilter = service.GetSubStituteFilter(ctx, subData);
			}
			finally
			{
				// Runs on both success and exception, so a failing service call still gives its
				// instance back to the factory.
				MFGServiceFactory.CloseService(service);
			}
			return subStituteFilter;
		}

		
		/// <summary>
		/// The row ids, BOM id and page id go to the service as they are, and it builds the
		/// ListSelBillShowParameter returned to the caller.
		/// </summary>
		public static ListSelBillShowParameter GetBomBillSelShowParam(Context ctx, List<string> mainItemRowIds, long bomId, string pageId)
		{
			ISubStituteViewService service = MFGServiceFactory.GetService<ISubStituteViewService>(ctx);
			ListSelBillShowParameter bomBillSelShowParam;
			try
			{
				bomBillSelShowParam = service.GetBomBillSelShowParam(ctx, mainItemRowIds, bomId, pageId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return bomBillSelShowParam;
		}

		
		/// <summary>
		/// Takes the same parameters as GetBomBillSelShowParam and differs only in which service
		/// method it calls.
		/// </summary>
		public static ListSelBillShowParameter GetBomBillSelShowParamForPZ(Context ctx, List<string> mainItemRowIds, long bomId, string pageId)
		{
			ISubStituteViewService service = MFGServiceFactory.GetService<ISubStituteViewService>(ctx);
			ListSelBillShowParameter bomBillSelShowParamForPZ;
			try
			{
				bomBillSelShowParamForPZ = service.GetBomBillSelShowParamForPZ(ctx, mainItemRowIds, bomId, pageId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return bomBillSelShowParamForPZ;
		}

        
        /// <summary>
        /// Returns nothing, so this method has no result local, and the service call's effect is
        /// its only outcome.
        /// </summary>
        public static void CalSubsMaterialQty(Context ctx, DynamicObject subsData, DynamicObjectCollection repMainItems, DynamicObjectCollection repSubsItems)
        {
            ISubStituteViewService service = MFGServiceFactory.GetService<ISubStituteViewService>(ctx);
			try
			{
				service.CalSubsMaterialQty(ctx, subsData, repMainItems, repSubsItems);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

        
        /// <summary>
        /// The string the service returns for the main and substitute item lists is passed back to
        /// the caller unchanged.
        /// </summary>
        public static string CheckMainItemUnique(Context ctx, List<DynamicObject> mainItems, List<DynamicObject> subsItems)
		{
			ISubStituteViewService service = MFGServiceFactory.GetService<ISubStituteViewService>(ctx);
			string result;
			try
			{
				result = service.CheckMainItemUnique(ctx, mainItems, subsItems);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

        
        /// <summary>
        /// Checks only the substitute items, unlike CheckMainItemUnique, which also takes the main
        /// items.
        /// </summary>
        public static string CheckSubsItemUnique(Context ctx, List<DynamicObject> subsItems)
		{
			ISubStituteViewService service = MFGServiceFactory.GetService<ISubStituteViewService>(ctx);
			string result;
			try
			{
				result = service.CheckSubsItemUnique(ctx, subsItems);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

        /// <summary>
        /// The bill ids and netCtrlId go to the service as they are, and its list of strings comes
        /// back unchanged.
        /// </summary>
        public static List<string> GetNetworkCtrl(Context ctx, List<string> billIds, string netCtrlId)
        {
			ISubStituteViewService service = MFGServiceFactory.GetService<ISubStituteViewService>(ctx);
			List<string> result;
			try
			{
				result = service.GetNetworkCtrl(ctx, billIds, netCtrlId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// This method and the next three take the same BOM entry input and differ only in the
		/// shape they return: a sequence, a list, a string-keyed dictionary of single objects, or a
		/// string-keyed dictionary of lists.
		/// </summary>
		public static IEnumerable<DynamicObject> GetSubstitueSchemeData(Context ctx, IEnumerable<DynamicObject> bomEntryLst)
		{
			ISubStituteViewService service = MFGServiceFactory.GetService<ISubStituteViewService>(ctx);
			IEnumerable<DynamicObject> result;
			try
			{
				result = service.GetSubstitueSchemeData(ctx, bomEntryLst);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static List<DynamicObject> GetSubstitueSchemeDatas(Context ctx, IEnumerable<DynamicObject> bomEntryLst)
		{
			ISubStituteViewService service = MFGServiceFactory.GetService<ISubStituteViewService>(ctx);
			List<DynamicObject> result;
			try
			{
				result = service.GetSubstitueSchemeDatas(ctx, bomEntryLst);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static Dictionary<string, DynamicObject> GetSubstitueSchemeDictData(Context ctx, IEnumerable<DynamicObject> bomEntryLst)
		{
			ISubStituteViewService service = MFGServiceFactory.GetService<ISubStituteViewService>(ctx);
			Dictionary<string, DynamicObject> result;
			try
			{
				result = service.GetSubstitueSchemeDictData(ctx, bomEntryLst);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static Dictionary<string, List<DynamicObject>> GetSubstitueSchemeDictDatas(Context ctx, IEnumerable<DynamicObject> bomEntryLst)
		{
			ISubStituteViewService service = MFGServiceFactory.GetService<ISubStituteViewService>(ctx);
			Dictionary<string, List<DynamicObject>> result;
			try
			{
				result = service.GetSubstitueSchemeDictDatas(ctx, bomEntryLst);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Unlike the BOM-entry variants, it takes selected entries together with a formID, and
		/// both go to the service unchanged.
		/// </summary>
		public static IEnumerable<DynamicObject> GetSubstitueSchemeDataForOther(Context ctx, IEnumerable<DynamicObject> selectEntryLst, string formID)
		{
			ISubStituteViewService service = MFGServiceFactory.GetService<ISubStituteViewService>(ctx);
			IEnumerable<DynamicObject> result;
			try
			{
				result = service.GetSubstitueSchemeDataForOther(ctx, selectEntryLst, formID);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}
    }
}
