/*
 * Static wrappers that forward calls to ISUBMonEndTransferService. Unlike several other helpers,
 * they obtain it through the generic MFGServiceFactory.GetService<T>. Every method requests the
 * service for the given context and passes all arguments through unchanged. It closes the service
 * in a finally block, so the service is released even when the call throws. Each method opens its
 * own service instance request, so a sequence such as transfer out, then transfer in, shares no
 * state through this class; any required order is kept by callers and the service.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.SUB.MonEndTransfer;
using Kingdee.K3.Core.MFG.SUB.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SUB;

namespace Kingdee.K3.MFG.ServiceHelper.SUB
{
	public static class SUBMonEndTransferServiceHelper
	{
		/// <summary>
		/// The returned list comes directly from the service; this wrapper neither copies nor
		/// inspects it.
		/// </summary>
		public static List<SUBMonTransOption> DoTransferOut(Context ctx, MonEndConvertOption monEndConvertOption)
		{
			ISUBMonEndTransferService service = MFGServiceFactory.GetService<ISUBMonEndTransferService>(ctx);
			List<SUBMonTransOption> result;
			try
			{
				result = service.DoTransferOut(ctx, monEndConvertOption);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static List<SUBMonTransOption> DoTransferIn(Context ctx, MonEndConvertOption monEndConvertOption)
		{
			ISUBMonEndTransferService service = MFGServiceFactory.GetService<ISUBMonEndTransferService>(ctx);
			List<SUBMonTransOption> result;
			try
			{
				result = service.DoTransferIn(ctx, monEndConvertOption);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// billIds and netCtrlId are forwarded as given; empty or null inputs are handled, if at
		/// all, by the service, not here.
		/// </summary>
		public static List<string> GetNetworkCtrl(Context ctx, List<string> billIds, string netCtrlId)
		{
			ISUBMonEndTransferService service = MFGServiceFactory.GetService<ISUBMonEndTransferService>(ctx);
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

		public static DynamicObjectCollection GetEntryIsForTansfer(Context ctx, List<long> entryIds)
		{
			ISUBMonEndTransferService service = MFGServiceFactory.GetService<ISUBMonEndTransferService>(ctx);
			DynamicObjectCollection result;
			try
			{
				result = service.GetEntryIsForTansfer(ctx, entryIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static DynamicObjectCollection GetTransferEntryIsForRo(Context ctx, List<long> entryIds)
		{
			ISUBMonEndTransferService service = MFGServiceFactory.GetService<ISUBMonEndTransferService>(ctx);
			DynamicObjectCollection result;
			try
			{
				result = service.GetTransferEntryIsForRo(ctx, entryIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Returns nothing, so success is signalled only by the absence of an exception; a failure
		/// propagates after the service has been closed.
		/// </summary>
		public static void SubTransOutBills(Context ctx, BuildSubMonEndOption buildSubMonEndOption, string taskId)
		{
			ISUBMonEndTransferService service = MFGServiceFactory.GetService<ISUBMonEndTransferService>(ctx);
			try
			{
				service.SubTransOutBills(ctx, buildSubMonEndOption, taskId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// Same lifecycle as SubTransOutBills: a void forward keyed by taskId, with the service
		/// closed in finally before any exception reaches the caller.
		/// </summary>
		public static void SubTransInBills(Context ctx, BuildSubMonEndOption buildSubMonEndOption, string taskId)
		{
			ISUBMonEndTransferService service = MFGServiceFactory.GetService<ISUBMonEndTransferService>(ctx);
			try
			{
				service.SubTransInBills(ctx, buildSubMonEndOption, taskId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// Both id lists and the transOutDate value are passed to the service unchanged; the
		/// dictionary it returns is handed back as is.
		/// </summary>
		public static Dictionary<long, decimal> GetRealQty(Context ctx, List<long> roEntryIds, List<long> ppbomEntryIds, DateTime transOutDate)
		{
			ISUBMonEndTransferService service = MFGServiceFactory.GetService<ISUBMonEndTransferService>(ctx);
			Dictionary<long, decimal> result;
			try
			{
				result = service.GetRealQty(ctx, roEntryIds, ppbomEntryIds, transOutDate);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}
	}
}
