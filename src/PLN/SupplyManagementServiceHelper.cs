/*
 * Forwards three material supply calls to ISupplyManagementService. One sends material ids with a
 * supplyManageId and returns nothing, and the other two return lists of ids. Each method gets the
 * service from MFGServiceFactory and closes it in a finally block.
 */
using System.Runtime.CompilerServices;
using global::Kingdee.BOS;
using global::Kingdee.K3.MFG.Contracts;
using global::Kingdee.K3.MFG.Contracts.PLN;
using global::System.Collections.Generic;
using global::System.Data;
using global::System.Linq;
using global::System.Text;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
    public class SupplyManagementServiceHelper
    {
        /// <summary>
        /// This method returns nothing, so the caller learns of a failure only through an
        /// exception, which passes on after the service is closed.
        /// </summary>
        public static void SetMaterialSupply(Context ctx, List<long> mtrlIds, long supplyManageId)
        {
            ISupplyManagementService service = MFGServiceFactory.GetService<ISupplyManagementService>(ctx);
            try
            {
                service.SetMaterialSupply(ctx, mtrlIds, supplyManageId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// demandOrgId is a single id while supplyOrgIds is a list; both go through unchanged with
        /// the material ids, and the returned id list comes back as the service built it.
        /// </summary>
        public static List<long> GetNotExistSupplyMaterial(Context ctx, List<long> materialIds, long demandOrgId, List<long> supplyOrgIds)
        {
            ISupplyManagementService service = MFGServiceFactory.GetService<ISupplyManagementService>(ctx);
            List<long> result;
            try
            {
                result = service.GetNotExistSupplyMaterial(ctx, materialIds, demandOrgId, supplyOrgIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// A single supplyManageId goes in and a list of ids comes back; the helper does not check
        /// the id for zero or negative values.
        /// </summary>
        public static List<long> GetMaterialBySupply(Context ctx, long supplyManageId)
        {
            ISupplyManagementService service = MFGServiceFactory.GetService<ISupplyManagementService>(ctx);
            List<long> result;
            try
            {
                result = service.GetMaterialBySupply(ctx, supplyManageId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }
    }
}
