/*
 * Submits a production line charge operation to IProductLineChargeService and polls its progress
 * by compute id. Each call uses a service opened from MFGServiceFactory and closed in finally.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.REM.BusinessModel;

namespace Kingdee.K3.MFG.ServiceHelper.REM
{
    public class ProductLineChargeServiceHelper
    {
        /// <summary>
        /// All parameters travel in the OperateOption, and none are added here.
        /// </summary>
        public static IOperationResult Charge(Context ctx, OperateOption option)
        {
            IProductLineChargeService service = MFGServiceFactory.GetService<IProductLineChargeService>(ctx);
            try
            {
                return service.Charge(ctx, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Polls through the same service interface that the uncharge helper also uses for its
        /// progress queries.
        /// </summary>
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
