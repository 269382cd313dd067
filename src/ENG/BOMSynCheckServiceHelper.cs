/*
 * Static pass-through wrappers for the BOM batch-update check service. Each method asks
 * MFGServiceFactory for an IBOMSynCheckService bound to the given context and forwards its
 * arguments unchanged to the service method of the same name. It then closes the service in a
 * finally block, so the service is released whether the call returns or throws. No fields are
 * kept, so nothing carries over between calls and the helper itself imposes no call order.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.ENG.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
	/// <summary>
	/// BOM批量更新检查的服务帮助类
	/// </summary>
	public static class BOMSynCheckServiceHelper
	{
		public static IEnumerable<DynamicObject> GetDiffBomInfos(Context ctx, BomSynOption bomSynOption)
		{
			IBOMSynCheckService service = MFGServiceFactory.GetService<IBOMSynCheckService>(ctx);
			IEnumerable<DynamicObject> result;
			try
			{
				// If the service call throws, result is never assigned; CloseService still runs
				// and the exception then leaves the method.
				result = service.GetDiffBomInfos(ctx, bomSynOption);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

        public static IOperationResult BatchSaveBom(Context ctx, BusinessInfo bomBusinessInfo, Dictionary<long, string> bomIdVersions)
        {
            IBOMSynCheckService service = MFGServiceFactory.GetService<IBOMSynCheckService>(ctx);
            IOperationResult result;
            try
            {
                result = service.BatchSaveBom(ctx, bomBusinessInfo, bomIdVersions);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

		/// <summary>
		/// Unlike BatchSaveBom, this returns nothing: taskId is only handed on, and any outcome
		/// must be read some other way than through this helper.
		/// </summary>
		public static void BatchSaveBomTask(Context ctx, BusinessInfo bomBusinessInfo, Dictionary<long, string> bomIdVersions, string taskId)
		{
			IBOMSynCheckService service = MFGServiceFactory.GetService<IBOMSynCheckService>(ctx);
			try
			{
				service.BatchSaveBomTask(ctx, bomBusinessInfo, bomIdVersions, taskId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}
        public static IEnumerable<DynamicObject> GetDiffBomSylLableInfos(Context ctx, BomSynOption bomSynOption)
        {
            IBOMSynCheckService service = MFGServiceFactory.GetService<IBOMSynCheckService>(ctx);
            IEnumerable<DynamicObject> result;
            try
            {
                // Same shape as GetDiffBomInfos and takes the same BomSynOption, but reaches a
                // different service method; the odd member name must match the service interface
                // exactly.
                result = service.GetDiffBomSylLableInfos(ctx, bomSynOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }
    }
}
