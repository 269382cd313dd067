/*
 * Checks serial numbers for other quality inspection requests through IOtherQcAppService. It reads
 * serial status in bulk, lists the serials that pass validation for a material and org, and checks
 * a single serial row. Each method gets the service for the context, makes one call and closes it
 * in a finally block.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.Metadata.EntityElement;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.QM;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.QM
{
	/// <summary>
	/// 其他质检申请单帮助类
	/// </summary>
	public class OtherQcAppServiceHelper
	{
		/// <summary>
		/// All three filters are lists, so status for many orgs, serials and materials comes back
		/// from one call.
		/// </summary>
		public static DynamicObjectCollection GetSerialStatus(Context ctx, List<long> orgId, List<string> serialNos, List<long> materialIds)
		{
			var otherQcAppService = MFGServiceFactory.GetService<IOtherQcAppService>(ctx);
			try
			{
				return otherQcAppService.GetSerialStatus(ctx, orgId, serialNos, materialIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(otherQcAppService);
			}
		}
		/// <summary>
		/// 用于审核时验证序列号可用性
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="materialId"></param>
		/// <param name="orgId"></param>
		/// <param name="_snEntity"></param>
		/// <returns></returns>
		public static List<string> GetValidateSerials(Context ctx, long materialId, long orgId, SNSubEntryEntity _snEntity)
		{
			var otherQcAppService = MFGServiceFactory.GetService<IOtherQcAppService>(ctx);
			try
			{
				// _snEntity, the serial sub-entry, is forwarded along with the material and org
				// ids unchanged.
				return otherQcAppService.GetValidateSerials(ctx, materialId, orgId, _snEntity);
			}
			finally
			{
				MFGServiceFactory.CloseService(otherQcAppService);
			}
		}

		public static bool CheckSNValidate(Context ctx, DynamicObject snObj, SNSubEntryEntity _snEntity)
		{
			var otherQcAppService = MFGServiceFactory.GetService<IOtherQcAppService>(ctx);
			try
			{
				// Returns the service's bool for one serial row; if the call fails, the caller
				// gets an exception, not false.
				return otherQcAppService.CheckSNValidate(ctx, snObj, _snEntity);
			}
			finally
			{
				MFGServiceFactory.CloseService(otherQcAppService);
			}
		}
	}
}
