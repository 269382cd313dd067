/*
 * Looks up technical documents through an ITechDocService obtained from MFGServiceFactory. Each
 * method gets its own service instance, makes one call with its arguments unchanged, and releases
 * the instance with CloseService in a finally block. Exceptions pass through to the caller. The
 * GetTechDoc overloads narrow the lookup by organisation and date, then by material, process, BOM
 * or route operation. GetMOTechDoc keys the lookup by a manufacturing order entry instead.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
	public static class TechDocServiceHelper
	{
		public static List<DynamicObject> GetTechDoc(Context ctx, long orgId, DateTime date)
		{
			ITechDocService service = MFGServiceFactory.GetService<ITechDocService>(ctx);
			List<DynamicObject> techDoc;
			try
			{
				techDoc = service.GetTechDoc(ctx, orgId, date);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return techDoc;
		}

		/// <summary>
		/// This overload and the next process-based and BOM-based ones differ only in how many long
		/// ids come before the date. An argument list with one id too many or too few still
		/// compiles, but it binds to a different lookup.
		/// </summary>
		public static List<DynamicObject> GetTechDoc(Context ctx, long orgId, long materialId, DateTime date)
		{
			ITechDocService service = MFGServiceFactory.GetService<ITechDocService>(ctx);
			List<DynamicObject> techDoc;
			try
			{
				techDoc = service.GetTechDoc(ctx, orgId, materialId, date);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return techDoc;
		}

		public static List<DynamicObject> GetTechDoc(Context ctx, long orgId, long materialId, long processId, DateTime date)
		{
			ITechDocService service = MFGServiceFactory.GetService<ITechDocService>(ctx);
			List<DynamicObject> techDoc;
			try
			{
				techDoc = service.GetTechDoc(ctx, orgId, materialId, processId, date);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return techDoc;
		}

		/// <summary>
		/// This is the only overload keyed by route: the sequence is a string and the operation
		/// number is a decimal, so an integer literal for operNumber converts implicitly.
		/// </summary>
		public static List<DynamicObject> GetTechDoc(Context ctx, long orgId, long routeId, string seqNumber, decimal operNumber, DateTime date)
		{
			ITechDocService service = MFGServiceFactory.GetService<ITechDocService>(ctx);
			List<DynamicObject> techDoc;
			try
			{
				techDoc = service.GetTechDoc(ctx, orgId, routeId, seqNumber, operNumber, date);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return techDoc;
		}

		/// <summary>
		/// The id order is material, BOM, then process, and swapping two of them still compiles
		/// because all are long.
		/// </summary>
		public static List<DynamicObject> GetTechDoc(Context ctx, long orgId, long materialId, long bomId, long processId, DateTime date)
		{
			ITechDocService service = MFGServiceFactory.GetService<ITechDocService>(ctx);
			List<DynamicObject> techDoc;
			try
			{
				techDoc = service.GetTechDoc(ctx, orgId, materialId, bomId, processId, date);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return techDoc;
		}

		public static List<DynamicObject> GetMOTechDoc(Context ctx, long orgId, long moEntryId, DateTime date)
		{
			ITechDocService service = MFGServiceFactory.GetService<ITechDocService>(ctx);
			List<DynamicObject> mOTechDoc;
			try
			{
				mOTechDoc = service.GetMOTechDoc(ctx, orgId, moEntryId, date);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return mOTechDoc;
		}
	}
}
