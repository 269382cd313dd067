/*
 * Submits a production line uncharge operation and polls its progress, both through
 * IProductLineChargeService, the same interface the charge helper uses. Each call opens a service
 * from MFGServiceFactory and closes it in finally.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.REM.BusinessModel;

namespace Kingdee.K3.MFG.ServiceHelper.REM
{
    public class ProductLineUnChargeServiceHelper
    {
        public static IOperationResult UnCharge(Context ctx, OperateOption option)
        {
            IProductLineChargeService service = MFGServiceFactory.GetService<IProductLineChargeService>(ctx);
            try
            {
                // Only the called method differs from the charge helper: UnCharge instead of
                // Charge on the same interface.
                return service.UnCharge(ctx, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        public static IOperationResult GetProgressRate(Context ctx, string computeId)
        {
            IProductLineChargeService service = MFGServiceFactory.GetService<IProductLineChargeService>(ctx);
            try
            {
                return service.GetProgressRate(ctx, computeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
