/*
 * Static wrappers that forward per-row quantity calculations to ISUBPPBOMCalQtyService, obtained
 * through MFGServiceFactory.GetService<T>. Each Cal method passes the same three inputs, a data
 * object plus a row index, to the matching service method and returns its decimal. Every call
 * acquires and closes its own service, and closes it in finally even when the calculation throws.
 * A caller computing several quantities for one row therefore opens and closes the service once
 * per quantity. LoadRoData uses the same lifecycle but returns a data object looked up by an entry
 * id.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SUB;

namespace Kingdee.K3.MFG.ServiceHelper.SUB
{
	public static class SUBPPBOMCalQtyServiceHelper
	{
		/// <summary>
		/// The row index is forwarded without a range check here, so an out-of-range row is
		/// reported, if at all, by the service.
		/// </summary>
		public static decimal CalNeedQty(Context ctx, DynamicObject ppbomData, int row)
		{
			ISUBPPBOMCalQtyService service = MFGServiceFactory.GetService<ISUBPPBOMCalQtyService>(ctx);
			decimal result;
			try
			{
				result = service.CalNeedQty(ctx, ppbomData, row);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static decimal CalStdQty(Context ctx, DynamicObject ppbomData, int row)
		{
			ISUBPPBOMCalQtyService service = MFGServiceFactory.GetService<ISUBPPBOMCalQtyService>(ctx);
			decimal result;
			try
			{
				result = service.CalStdQty(ctx, ppbomData, row);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static decimal CalMustQty(Context ctx, DynamicObject ppbomData, int row)
		{
			ISUBPPBOMCalQtyService service = MFGServiceFactory.GetService<ISUBPPBOMCalQtyService>(ctx);
			decimal result;
			try
			{
				result = service.CalMustQty(ctx, ppbomData, row);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Follows the same pattern as the other Cal methods; a decimal value type is returned, so
		/// a missing result cannot surface as null from this wrapper.
		/// </summary>
		public static decimal CalPickedQty(Context ctx, DynamicObject ppbomData, int row)
		{
			ISUBPPBOMCalQtyService service = MFGServiceFactory.GetService<ISUBPPBOMCalQtyService>(ctx);
			decimal result;
			try
			{
				result = service.CalPickedQty(ctx, ppbomData, row);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static decimal CalNoPickedQty(Context ctx, DynamicObject ppbomData, int row)
		{
			ISUBPPBOMCalQtyService service = MFGServiceFactory.GetService<ISUBPPBOMCalQtyService>(ctx);
			decimal result;
			try
			{
				result = service.CalNoPickedQty(ctx, ppbomData, row);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static decimal CalConsumeQty(Context ctx, DynamicObject ppbomData, int row)
		{
			ISUBPPBOMCalQtyService service = MFGServiceFactory.GetService<ISUBPPBOMCalQtyService>(ctx);
			decimal result;
			try
			{
				result = service.CalConsumeQty(ctx, ppbomData, row);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		public static decimal CalWipQty(Context ctx, DynamicObject ppbomData, int row)
		{
			ISUBPPBOMCalQtyService service = MFGServiceFactory.GetService<ISUBPPBOMCalQtyService>(ctx);
			decimal result;
			try
			{
				result = service.CalWipQty(ctx, ppbomData, row);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// moEntryId is forwarded unchanged; whatever DynamicObject the service returns, including
		/// null, is passed straight back to the caller.
		/// </summary>
		public static DynamicObject LoadRoData(Context ctx, long moEntryId)
		{
			ISUBPPBOMCalQtyService service = MFGServiceFactory.GetService<ISUBPPBOMCalQtyService>(ctx);
			DynamicObject result;
			try
			{
				result = service.LoadRoData(ctx, moEntryId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}
	}
}
