/*
 * Wraps ISelBillSchemaModelService. Each method gets the service from MFGServiceFactory, forwards
 * its form ids, and closes the service in a finally block so it is released even when the call
 * fails.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.REM;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.REM
{
	public static class SelBillSchemaModelServiceHelper
	{
		/// <summary>
		/// 获取选单方案中的选单类型
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="formId"></param>
		/// <returns></returns>
		public static IEnumerable<DynamicObject> GetSelBillTypeInfos(Context ctx, string formId)
		{
			ISelBillSchemaModelService service = null;
			try
			{
				service = MFGServiceFactory.GetService<ISelBillSchemaModelService>(ctx);
				// The sequence is returned as the service produced it, without being copied into a
				// list here.
				return service.GetSelBillTypeInfos(ctx, formId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 根据单据类型获取选单方案
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="srcFormId"></param>
		/// <returns></returns>
		public static DynamicObject GetSchemaModelByFormId(Context ctx, string srcFormId, string dstFormId)
		{
			ISelBillSchemaModelService service = null;
			try
			{
				service = MFGServiceFactory.GetService<ISelBillSchemaModelService>(ctx);
				// Both srcFormId and dstFormId go to the service. The helper does not choose
				// between them or check that they exist.
				return service.GetSchemaModelByFormId(ctx, srcFormId, dstFormId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}
	}
}
