/*
 * Single wrapper that fetches the BOM ids tied to ECR entries. It gets the ECR apply service from
 * MFGServiceFactory, forwards the bill number and entry ids, and closes the service in finally.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG.Parameter;
using System.Collections.Generic;
using Kingdee.K3.MFG.Contracts.ENG;
using Kingdee.K3.Core.MFG.ENG.Parameter;
using Kingdee.BOS.Core.DynamicForm;

namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
	/// <summary>
	/// ECR申请单服务帮助类
	/// </summary>
	public class ECRApplyServiceHelper
	{
		/// <summary>
		/// 获取ECR的BOM内码
		/// </summary>
		/// <param name="ctx">当前上下文</param>
		/// <param name="ecrBillNo">ECR单号</param>
		/// <param name="ecrEntryId">ECR的ecrEntryId</param>
		/// <returns>ECR的BOM内码</returns>
		public static List<long> GetECREntryBomId(Context ctx, string ecrBillNo, IEnumerable<long> ecrEntryId)
		{
			// The interface is written with its full namespace, which pins the
			// Kingdee.K3.MFG.Contracts one even though Kingdee.K3.MFG.Contracts.ENG is imported as
			// well.
			Kingdee.K3.MFG.Contracts.IECRApplyService service = MFGServiceFactory.GetService<Kingdee.K3.MFG.Contracts.IECRApplyService>(ctx);
			List<long> result;
			try
			{
				result = service.GetECREntryBomId(ctx, ecrBillNo, ecrEntryId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}
		
	}
}
