/*
 * Wraps IMTOINVAdjustService, opening one instance per call through MFGServiceFactory and closing
 * it in finally. AppendSerialNos takes existing rows plus an MTOINVOption and returns rows. Every
 * other method takes only the context and an MTOINVOption and returns an IOperationResult. The
 * entry builders and the bill builders are separate calls, so a caller that needs both makes two
 * calls, each with its own service instance.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.PLN.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
	public static class MTOINVAdjustServiceHelper
	{
		public static IOperationResult GetFeelMtoInvInfos(Context ctx, MTOINVOption option)
		{
			var service = MFGServiceFactory.GetService<IMTOINVAdjustService>(ctx);
			try
			{
				return service.GetFeelMtoInvInfos(ctx, option);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		public static IEnumerable<DynamicObject> AppendSerialNos(Context ctx, IEnumerable<DynamicObject> infos, MTOINVOption option)
		{
			// The rows and the option go to the service together, and neither is changed by this
			// helper.
			var service = MFGServiceFactory.GetService<IMTOINVAdjustService>(ctx);
			try
			{
				return service.AppendSerialNos(ctx, infos, option);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		public static IOperationResult BuildXTZHEntrys(Context ctx, MTOINVOption option)
		{
			// The XTZH and ZZDB builders share one signature, so a caller chooses between them
			// only by method name.
			var service = MFGServiceFactory.GetService<IMTOINVAdjustService>(ctx);
			try
			{
				return service.BuildXTZHEntrys(ctx, option);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		public static IOperationResult BuildZZDBEntrys(Context ctx, MTOINVOption option)
		{
			var service = MFGServiceFactory.GetService<IMTOINVAdjustService>(ctx);
			try
			{
				return service.BuildZZDBEntrys(ctx, option);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		public static IOperationResult BuildXTZHBills(Context ctx, MTOINVOption option)
		{
			var service = MFGServiceFactory.GetService<IMTOINVAdjustService>(ctx);
			try
			{
				return service.BuildXTZHBills(ctx, option);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		public static IOperationResult BuildZZDBBills(Context ctx, MTOINVOption option)
		{
			var service = MFGServiceFactory.GetService<IMTOINVAdjustService>(ctx);
			try
			{
				return service.BuildZZDBBills(ctx, option);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}
	}
}
