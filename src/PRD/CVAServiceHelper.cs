/*
 * Exposes a set of ICVAService operations as static calls. Each method asks MFGServiceFactory for
 * an ICVAService bound to the given context, passes its own arguments through unchanged, and
 * returns whatever the service returns. The try/finally in every method hands the service back
 * through CloseService on both normal return and exception, so callers never hold or release a
 * service themselves. The class has no fields and no instance members, so calls share no state and
 * may be made in any order.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.PRD.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PRD;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    /// <summary>
    /// 委外备料单-工具类
    /// </summary>
    public class CVAServiceHelper
    {
        public static IOperationResult GetStockEntityData(Context ctx, CVAFilterOption filterOption)
        {
            // The service is acquired before the try block, so if GetService throws, the finally
            // is never entered and CloseService is not called on a service that was never
            // obtained.
            ICVAService service = MFGServiceFactory.GetService<ICVAService>(ctx);
            try
            {
                // The return value is computed inside try, and the finally still runs before
                // control reaches the caller, so the service is closed only after the result has
                // been produced.
                return service.GetStockEntityData(ctx, filterOption);
            }
            finally {
                MFGServiceFactory.CloseService(service);
            }    
        }

        public static IOperationResult GetProMaterialIds(Context ctx, List<string> moId)
        {
            ICVAService service = MFGServiceFactory.GetService<ICVAService>(ctx);
            try
            {
                // moId is passed through as given; null or empty lists are not checked here, so
                // how they are handled is entirely up to ICVAService.
                return service.GetProMaterialIds(ctx, moId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        public static IOperationResult GetMOEntityData(Context ctx, CVAFilterOption filterOption)
        {
            ICVAService service = MFGServiceFactory.GetService<ICVAService>(ctx);
            try
            {
                return service.GetMOEntityData(ctx, filterOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        public static IOperationResult CountAmortization(Context ctx, CVAOption option)
        {
            ICVAService service = MFGServiceFactory.GetService<ICVAService>(ctx);
            try
            {
                return service.CountAmortization(ctx, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        public static IOperationResult BuildFeedMtrlBill(Context ctx, CVAConvertOption convertOption)
        {
            ICVAService service = MFGServiceFactory.GetService<ICVAService>(ctx);
            try
            {
                return service.BuildFeedMtrlBill(ctx, convertOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        public static IOperationResult BuildReturnMtrlBill(Context ctx, CVAConvertOption convertOption)
        {
            ICVAService service = MFGServiceFactory.GetService<ICVAService>(ctx);
            try
            {
                return service.BuildReturnMtrlBill(ctx, convertOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection GetInveryStockDatas(Context ctx, CVAFilterOption filterOption)
        {
            ICVAService service = MFGServiceFactory.GetService<ICVAService>(ctx);
            try
            {
                // Unlike the six methods above, which return an IOperationResult, this one returns
                // the raw DynamicObjectCollection from the service.
                return service.GetInveryStockDatas(ctx, filterOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        public static Dictionary<long, long> GetDesOrgMaterialIds(Context ctx, List<long> matIds, long SourOrgId, long DesOrgId)
        {
            ICVAService service = MFGServiceFactory.GetService<ICVAService>(ctx);
            try
            {
                // The two organisation ids are forwarded in source-then-destination order; both
                // are long, so swapping them at a call site would compile and would not be caught
                // here.
                return service.GetDesOrgMaterialIds(ctx, matIds, SourOrgId, DesOrgId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection GetTargetBills(Context ctx, List<long> entryIds)
        {
            ICVAService service = MFGServiceFactory.GetService<ICVAService>(ctx);
            try
            {
                return service.GetTargetBills(ctx, entryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
