/*
 * Static pass-throughs to IOperationPickMtrlService for building, refreshing and saving operation
 * material-picking data. Every method gets a new service from MFGServiceFactory, forwards its
 * arguments as given and returns the service's result. Each then closes the service in a finally
 * block, so an exception from the call does not leave it open. The class is not declared static,
 * but all its members are, so callers never need an instance and no state passes between calls.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.MFG.Contracts.SFC;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.MFG.ServiceHelper.SFC
{
    public class OperationPickMtrlServiceHelper
    {
        /// <summary>
        /// Calls the service's GetOptPickMtrlData, not a method named CreateOptPickMtrlData, so
        /// search for GetOptPickMtrlData when tracing this call.
        /// </summary>
        public static IOperationResult CreateOptPickMtrlData(Context ctx, List<long> optPlanOptIdLst)
        {
            IOperationPickMtrlService service = Contracts.MFGServiceFactory.GetOperationPickMtrlService(ctx);
            try
            {
                return service.GetOptPickMtrlData(ctx, optPlanOptIdLst);
            }
            finally
            {
                Contracts.MFGServiceFactory.CloseService(service);
            }
        }

        public static IOperationResult GetReinforceOptPickMtrlData(Context ctx, DynamicObject optPickMtrlData)
        {
            IOperationPickMtrlService service = Contracts.MFGServiceFactory.GetOperationPickMtrlService(ctx);
            try
            {
                return service.GetReinforceOptPickMtrlData(ctx, optPickMtrlData);
            }
            finally
            {
                Contracts.MFGServiceFactory.CloseService(service);
            }
        }

        public static IOperationResult GetSuitOptPickMtrlData(Context ctx, DynamicObject optPickMtrlData)
        {
            IOperationPickMtrlService service = Contracts.MFGServiceFactory.GetOperationPickMtrlService(ctx);
            try
            {
                return service.GetSuitOptPickMtrlData(ctx, optPickMtrlData);
            }
            finally
            {
                Contracts.MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns the service's dictionary as is; this helper adds no entries and does not check
        /// optPlanOptIdLst for null or empty.
        /// </summary>
        public static Dictionary<long, decimal> GetUnPickedQty(Context ctx, List<long> optPlanOptIdLst)
        {
            IOperationPickMtrlService service = Contracts.MFGServiceFactory.GetOperationPickMtrlService(ctx);
            try
            {
                return service.GetUnPickedQty(ctx, optPlanOptIdLst);
            }
            finally
            {
                Contracts.MFGServiceFactory.CloseService(service);
            }
        }
                
        public static IOperationResult RefreshPickMtrlData(Context ctx,DynamicObject optPickMtrlData)
        {
            IOperationPickMtrlService service = Contracts.MFGServiceFactory.GetOperationPickMtrlService(ctx);
            try
            {
                return service.RefreshPickMtrlData(ctx, optPickMtrlData);
            }
            finally
            {
                Contracts.MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Both arrays go to the service in one call, returnMtrls first and pickMtrls second,
        /// matching the service's parameter order.
        /// </summary>
        public static IOperationResult SaveAndAuditPickReturnMtrl(Context ctx,DynamicObject[] returnMtrls,DynamicObject[] pickMtrls)
        {
            IOperationPickMtrlService service = Contracts.MFGServiceFactory.GetOperationPickMtrlService(ctx);
            try
            {
                return service.SaveAndAuditPickReturnMtrl(ctx, returnMtrls,pickMtrls);
            }
            finally
            {
                Contracts.MFGServiceFactory.CloseService(service);
            }
        }
    }
}
