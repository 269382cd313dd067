/*
 * Gathers serial number information for the source documents an inspection can come from, with one
 * static method per source kind. Each method takes the source entry ids as a List<long>. It gets
 * an IInspectSrcService from MFGServiceFactory, forwards the context and ids unchanged, and closes
 * the service in a finally block, so a service is held only for that one request. Some methods
 * return a DynamicObjectCollection and others an IEnumerable<DynamicObject>. In every case the
 * service result is handed back as is.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.QM;
using System.Collections.Generic;


namespace Kingdee.K3.MFG.ServiceHelper.QM
{
	/// <summary>
	///   处理源单相关的帮助类
	/// </summary>
	public class InspectSrcServiceHelper
	{
		/// <summary>
		/// 生产汇报单单据序列号信息
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="entryIds"></param>
		/// <returns></returns>
		public static DynamicObjectCollection GetMoRptSNInfo(Context ctx, List<long> entryIds)
		{
			// The service variable is set before try, so a failed GetService throws straight to
			// the caller with nothing left to close.
			var rptsrcService = MFGServiceFactory.GetService<IInspectSrcService>(ctx);
			try
			{
				// No check for a null or empty entryIds list happens here; the list reaches the
				// service exactly as passed.
				return rptsrcService.GetMoRptSNInfo(ctx, entryIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(rptsrcService);
			}
		}
		/// <summary>
		/// 库存其他入库单序列号信息
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="entryIds"></param>
		/// <returns></returns>
		public static DynamicObjectCollection GetSrcIBSNInfo(Context ctx, List<long> entryIds)
		{
			var rptsrcService = MFGServiceFactory.GetService<IInspectSrcService>(ctx);
			try
			{
				// Same acquire, call and close order as the report lookup above; only the service
				// method differs.
				return rptsrcService.GetSrcIBSNInfo(ctx, entryIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(rptsrcService);
			}
		}
		/// <summary>
		/// 工序汇报单单据序列号信息查询
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="optEntryid"></param>
		/// <returns></returns>
		public static IEnumerable<DynamicObject> GetOptRptSNInfo(Context ctx, List<long> optEntryid)
		{
			var rptsrcService = MFGServiceFactory.GetService<IInspectSrcService>(ctx);
			try
			{
				// Returns a sequence rather than a collection, so callers needing Count or
				// indexing must materialize it themselves.
				return rptsrcService.GetOptRptSNInfo(ctx, optEntryid);
			}
			finally
			{
				MFGServiceFactory.CloseService(rptsrcService);
			}
		}
		/// <summary>
		/// WMS检验单
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="optEntryid"></param>
		/// <returns></returns>
		public static IEnumerable<DynamicObject> GetWmsInsSNInfo(Context ctx, List<long> optEntryid)
		{
			var rptsrcService = MFGServiceFactory.GetService<IInspectSrcService>(ctx);
			try
			{
				// Takes the same List<long> of entry ids as the other lookups and returns the
				// service sequence unchanged.
				return rptsrcService.GetWmsInsSNInfo(ctx, optEntryid);
			}
			finally
			{
				MFGServiceFactory.CloseService(rptsrcService);
			}
		}
		/// <summary>
		/// 委外领料单单据序列号信息
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="entryIds"></param>
		/// <returns></returns>
		public static DynamicObjectCollection GetSrcSTKAppSNInfo(Context ctx, List<long> entryIds)
		{
			var rptsrcService = MFGServiceFactory.GetService<IInspectSrcService>(ctx);
			try
			{
				// One call covers every id in entryIds; the helper does not split or deduplicate
				// the list.
				return rptsrcService.GetSrcSTKAppSNInfo(ctx, entryIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(rptsrcService);
			}
		}
		/// <summary>
		/// 委外加工汇报单单据序列号信息
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="entryIds"></param>
		/// <returns></returns>
		public static DynamicObjectCollection GetRptSNInfo(Context ctx, List<long> entryIds)
		{
			var rptsrcService = MFGServiceFactory.GetService<IInspectSrcService>(ctx);
			try
			{
				// The collection comes back from the service untouched after the finally block
				// closes it.
				return rptsrcService.GetRptSNInfo(ctx, entryIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(rptsrcService);
			}
		}
		/// <summary>
		/// 采购订单序列号信息查询
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="entryIds"></param>
		/// <returns></returns>
		public static IEnumerable<DynamicObject> GetPurSNInfo(Context ctx, List<long> entryIds)
		{
			var rptsrcService = MFGServiceFactory.GetService<IInspectSrcService>(ctx);
			try
			{
				// The returned sequence is handed back as is, after the service has been closed.
				return rptsrcService.GetPurSNInfo(ctx, entryIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(rptsrcService);
			}
		}
		/// <summary>
		/// 销售退货单序列号信息查询
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="entryIds"></param>
		/// <returns></returns>
		public static IEnumerable<DynamicObject> GetReturnMtrlSNInfo(Context ctx, List<long> entryIds)
		{
			var rptsrcService = MFGServiceFactory.GetService<IInspectSrcService>(ctx);
			try
			{
				// Ids go through unchanged; an exception from the service reaches the caller once
				// the finally has run.
				return rptsrcService.GetReturnMtrlSNInfo(ctx, entryIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(rptsrcService);
			}
		}
		/// <summary>
		/// 委外加工发货单
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="entryIds"></param>
		/// <returns></returns>
		public static IEnumerable<DynamicObject> GetSubRtnMtrlAppSNInfo(Context ctx, List<long> entryIds)
		{
			var rptsrcService = MFGServiceFactory.GetService<IInspectSrcService>(ctx);
			try
			{
				// Same pattern, with the result typed as a sequence of rows.
				return rptsrcService.GetSubRtnMtrlAppSNInfo(ctx, entryIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(rptsrcService);
			}
		}
		/// <summary>
		/// 客户售后服务序列号信息查询
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="entryIds"></param>
		/// <returns></returns>
		public static IEnumerable<DynamicObject> GetSalReturnNoticeSNInfo(Context ctx, List<long> entryIds)
		{
			var rptsrcService = MFGServiceFactory.GetService<IInspectSrcService>(ctx);
			try
			{
				// Each call gets its own service instance from the factory and releases it before
				// returning.
				return rptsrcService.GetSalReturnNoticeSNInfo(ctx, entryIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(rptsrcService);
			}
		}
		/// <summary>
		/// 其他质检申请单序列号查询
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="OtherQcAppEntryIds"></param>
		/// <returns></returns>
		public static IEnumerable<DynamicObject> GetOtherQcAppSNInfo(Context ctx, List<long> OtherQcAppEntryIds)
		{
			var rptsrcService = MFGServiceFactory.GetService<IInspectSrcService>(ctx);
			try
			{
				// OtherQcAppEntryIds is forwarded unchanged to the matching service method.
				return rptsrcService.GetOtherQcAppSNInfo(ctx, OtherQcAppEntryIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(rptsrcService);
			}
		}
	}
}
