/*
 * Returns a dynamic form model for a form id by calling IGetModelService, obtained from the
 * factory's GetModelService and closed in a finally block.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFC;

namespace Kingdee.K3.MFG.ServiceHelper.SFC
{
	/// <summary>
	/// 获取动态表单元数据帮助类
	/// </summary>
	public class GetModelServiceHelper
	{
		/// <summary>
		/// GetModel
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="formId"></param>
		/// <returns></returns>
		public static IDynamicFormModel GetModel(Context ctx, string formId)
		{
			IGetModelService service = null;
			try
			{
				service = MFGServiceFactory.GetModelService(ctx);
				// The model is handed back after the service is closed, and the helper keeps no
				// reference to it.
				return service.GetModel(ctx, formId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}
	}
}
