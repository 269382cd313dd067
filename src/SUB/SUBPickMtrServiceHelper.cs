/*
 * Static wrappers around ISUBPickMtrlService. Each method acquires the service for the context,
 * forwards its arguments unchanged, and closes it in a finally block so it is released even on
 * failure. The first method obtains the service through GetSUBPickMtrService, while the other two
 * use GetSUBPickMtrlService, although both return the same interface type.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SUB;

namespace Kingdee.K3.MFG.ServiceHelper.SUB
{
	public static class SUBPickMtrServiceHelper
	{
		public static DynamicObjectCollection GetPickEntryIdsBySubEntryIdsForTransfer(Context ctx, List<long> subEntryList)
		{
			ISUBPickMtrlService service = MFGServiceFactory.GetSUBPickMtrService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = service.GetPickEntryIdsBySubEntryIdsForTransfer(ctx, subEntryList);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Returns the DynamicObject produced by the service; whether it is the same instance as
		/// pickMtrlData is decided by the service, not here.
		/// </summary>
		public static DynamicObject RefreshInvetoryDatasForUnSave(Context ctx, DynamicObject pickMtrlData)
		{
			ISUBPickMtrlService subpickMtrlService = MFGServiceFactory.GetSUBPickMtrlService(ctx);
			DynamicObject result;
			try
			{
				result = subpickMtrlService.RefreshInvetoryDatasForUnSave(ctx, pickMtrlData);
			}
			finally
			{
				MFGServiceFactory.CloseService(subpickMtrlService);
			}
			return result;
		}

		/// <summary>
		/// A void call, so the caller observes any effect only through the objects in pickMtrlDatas
		/// or through an exception.
		/// </summary>
		public static void RefreshInvetoryDatas(Context ctx, List<DynamicObject> pickMtrlDatas)
		{
			ISUBPickMtrlService service = MFGServiceFactory.GetSUBPickMtrlService(ctx);
			try
			{
				service.RefreshInvetoryDatas(ctx, pickMtrlDatas);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}
	}
}
