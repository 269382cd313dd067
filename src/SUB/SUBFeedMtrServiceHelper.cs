/*
 * Static helpers that forward lookups to ISUBFeedMtrlService. Each method obtains the service
 * through MFGServiceFactory.GetSUBFeedMtrService for the given context and calls the same-named
 * service method with the same arguments. It closes the service in a finally block so it is
 * released even when the call throws. Nothing is cached between calls.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SUB;

namespace Kingdee.K3.MFG.ServiceHelper.SUB
{
	public static class SUBFeedMtrServiceHelper
	{
		public static DynamicObjectCollection GetFeedEntryIdsBySubEntryIds(Context ctx, List<long> subEntryList)
		{
			ISUBFeedMtrlService service = MFGServiceFactory.GetSUBFeedMtrService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = service.GetFeedEntryIdsBySubEntryIds(ctx, subEntryList);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Takes the same list of long ids as GetFeedEntryIdsBySubEntryIds but calls a separate
		/// service method; the helper does not filter or validate the list itself.
		/// </summary>
		public static DynamicObjectCollection GetFeedEntryIdsBySubEntryIdsForTransfer(Context ctx, List<long> subEntryList)
		{
			ISUBFeedMtrlService service = MFGServiceFactory.GetSUBFeedMtrService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = service.GetFeedEntryIdsBySubEntryIdsForTransfer(ctx, subEntryList);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Both the entry list and the single feed object are passed by reference to the service
		/// unchanged.
		/// </summary>
		public static List<DynamicObject> GetPPBOMDatasByFeedData(Context ctx, List<DynamicObject> feedEntryDatas, DynamicObject feedData)
		{
			ISUBFeedMtrlService service = MFGServiceFactory.GetSUBFeedMtrService(ctx);
			List<DynamicObject> result;
			try
			{
				result = service.GetPPBOMDatasByFeedData(ctx, feedEntryDatas, feedData);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}
	}
}
