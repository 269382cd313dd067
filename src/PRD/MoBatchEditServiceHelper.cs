/*
 * Forwards batch editing calls to IMoBatchEditService: two reads that take a list of entry ids and
 * one update that takes edited rows. Each method gets the service through
 * MFGServiceFactory.GetMoBatchEditService and closes it in a finally block. The helper holds
 * nothing between a read and a later update.
 */
using System.Runtime.CompilerServices;
using global::Kingdee.BOS;
using global::Kingdee.BOS.Core.DynamicForm;
using global::Kingdee.BOS.Orm.DataEntity;
using global::Kingdee.K3.MFG.Contracts;
using global::Kingdee.K3.MFG.Contracts.PRD;
using global::System.Collections.Generic;
using global::System.Data;
using global::System.Linq;
using global::System.Text;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    public class MoBatchEditServiceHelper
    {
        public static List<DynamicObject> GetMoOrderInfo(Context ctx, List<long> moEntryIds)
        {
            // moEntryIds goes to the service as given, so behaviour on a null, empty or duplicated
            // list is the service's own.
            IMoBatchEditService service = MFGServiceFactory.GetMoBatchEditService(ctx);
            List<DynamicObject> result;
            try
            {
                result = service.GetMoOrderInfo(ctx, moEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// The long-keyed dictionary comes back exactly as the service built it; the helper does
        /// not check that every requested id has an entry.
        /// </summary>
        public static Dictionary<long, DynamicObject> GetMoHeadInfo(Context ctx, List<long> moEntryIds)
        {
            IMoBatchEditService service = MFGServiceFactory.GetMoBatchEditService(ctx);
            Dictionary<long, DynamicObject> result;
            try
            {
                result = service.GetMoHeadInfo(ctx, moEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// The rows go to the service as given; the helper does not compare them with any earlier
        /// read before the update.
        /// </summary>
        public static IOperationResult UpdateMoInfo(Context ctx, List<DynamicObject> moInfos)
        {
            IMoBatchEditService service = MFGServiceFactory.GetMoBatchEditService(ctx);
            IOperationResult result;
            try
            {
                result = service.UpdateMoInfo(ctx, moInfos);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }
    }
}
