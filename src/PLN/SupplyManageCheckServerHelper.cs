/*
 * Forwards supply management checks to an ISupplyManageCheckService requested from
 * MFGServiceFactory on every call. All five methods take the same SupplyManageCheckOption and
 * forward it unchanged, so a caller can build one option and run any subset of the checks in any
 * order. The first method returns an IOperationResult and the other four return lists of
 * DynamicObject rows. Each method closes the service in a finally block, even when the call
 * throws.
 */
using System.Runtime.CompilerServices;
using global::Kingdee.BOS;
using global::Kingdee.BOS.Contracts;
using global::Kingdee.BOS.Core.DynamicForm;
using global::Kingdee.BOS.Orm.DataEntity;
using global::Kingdee.K3.Core.MFG.PLN.ParamOption;
using global::Kingdee.K3.MFG.Contracts;
using global::Kingdee.K3.MFG.Contracts.PLN;
using global::System.Collections.Generic;
using global::System.Data;
using global::System.Linq;
using global::System.Text;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
    /// <summary>
    /// A stateless helper with static methods only; nothing is shared between the check calls
    /// except what the caller passes in.
    /// </summary>
    public class SupplyManageCheckServerHelper
    {
        public static IOperationResult GetSupplyManageMaterial(Context ctx, SupplyManageCheckOption supplyManageCheckOption)
        {
            ISupplyManageCheckService service = MFGServiceFactory.GetService<ISupplyManageCheckService>(ctx);
            IOperationResult result;
            try
            {
                // The option object is the only input besides the Context; the helper adds no
                // filtering of its own.
                result = service.GetSupplyManageMaterial(ctx, supplyManageCheckOption);
            }
            finally
            {
                // Because CloseService sits in the finally block, the service is closed before the
                // local result is returned and also when the call throws.
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// The result list is returned exactly as the service built it, with no null-to-empty
        /// conversion, so callers must handle whatever the service returns.
        /// </summary>
        public static List<DynamicObject> GetMaterialUnForbidResult(Context ctx, SupplyManageCheckOption supplyManageCheckOption)
        {
            ISupplyManageCheckService service = MFGServiceFactory.GetService<ISupplyManageCheckService>(ctx);
            List<DynamicObject> result;
            try
            {
                result = service.GetMaterialUnForbidResult(ctx, supplyManageCheckOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        public static List<DynamicObject> GetMaterialUnAllotResult(Context ctx, SupplyManageCheckOption supplyManageCheckOption)
        {
            ISupplyManageCheckService service = MFGServiceFactory.GetService<ISupplyManageCheckService>(ctx);
            List<DynamicObject> result;
            try
            {
                result = service.GetMaterialUnAllotResult(ctx, supplyManageCheckOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// This check has the same shape as the two above it; only the service method differs, so
        /// adding a check needs a matching service method as well as a wrapper here.
        /// </summary>
        public static List<DynamicObject> GetMaterialUnAuditResult(Context ctx, SupplyManageCheckOption supplyManageCheckOption)
        {
            ISupplyManageCheckService service = MFGServiceFactory.GetService<ISupplyManageCheckService>(ctx);
            List<DynamicObject> result;
            try
            {
                result = service.GetMaterialUnAuditResult(ctx, supplyManageCheckOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// The property check is forwarded like the others, and its rows are returned as the
        /// service built them.
        /// </summary>
        public static List<DynamicObject> GetMaterialPropertyCheckResult(Context ctx, SupplyManageCheckOption supplyManageCheckOption)
        {
            ISupplyManageCheckService service = MFGServiceFactory.GetService<ISupplyManageCheckService>(ctx);
            List<DynamicObject> result;
            try
            {
                result = service.GetMaterialPropertyCheckResult(ctx, supplyManageCheckOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }
    }
}
