/*
 * Groups five ICVAForRemService operations: reading stock and in-stock entity data for a filter,
 * computing amortization from an option object, and building feed and return material bills from a
 * convert option. Every method gets its own service from MFGServiceFactory, forwards the context
 * and option unchanged and closes the service in finally. The calls are therefore independent, and
 * the class keeps no state between them. All results come back as IOperationResult.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.Core.MFG.REM.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.REM;

namespace Kingdee.K3.MFG.ServiceHelper.REM
{
    public class CVAForRemServiceHelper
    {
        /// <summary>
        /// Shares the CVAForRemFilterOption type with GetInStockEntityData, so one filter object
        /// can drive both queries.
        /// </summary>
        public static IOperationResult GetStockEntityData(Context ctx, CVAForRemFilterOption filterOption)
        {
            ICVAForRemService service = MFGServiceFactory.GetService<ICVAForRemService>(ctx);
            try
            {
                return service.GetStockEntityData(ctx, filterOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        public static IOperationResult GetInStockEntityData(Context ctx,
            CVAForRemFilterOption filterOption)
        {
            ICVAForRemService service = MFGServiceFactory.GetService<ICVAForRemService>(ctx);
            try
            {
                return service.GetInStockEntityData(ctx, filterOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Unlike the two data queries, takes a CVAForRemOption rather than a filter option.
        /// </summary>
        public static IOperationResult CountAmortization(Context ctx,
            CVAForRemOption option)
        {
            ICVAForRemService service = MFGServiceFactory.GetService<ICVAForRemService>(ctx);
            try
            {
                return service.CountAmortization(ctx, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// BuildFeedMtrlBill and BuildReturnMtrlBill take the same CVAForRemConvertOption and
        /// differ only in which service method they call.
        /// </summary>
        public static IOperationResult BuildFeedMtrlBill(Context ctx,
            CVAForRemConvertOption convertOption)
        {
            ICVAForRemService service = MFGServiceFactory.GetService<ICVAForRemService>(ctx);
            try
            {
                return service.BuildFeedMtrlBill(ctx, convertOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        public static IOperationResult BuildReturnMtrlBill(Context ctx,
            CVAForRemConvertOption convertOption)
        {
            ICVAForRemService service = MFGServiceFactory.GetService<ICVAForRemService>(ctx);
            try
            {
                return service.BuildReturnMtrlBill(ctx, convertOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
