/*
 * Passes AuxPty lookups for a material id, and a batch update of AuxPty values, to the
 * IBOMAuxPtyBulkEditService returned by MFGServiceFactory.GetBOMAuxPtyBulkEditService. Each method
 * opens its own service instance and forwards ctx and its arguments in a single call. It then
 * closes that instance in a finally block, so no instance is shared between calls and none is left
 * open if the call throws. The methods can be called in any order.
 */
using System.Collections.Generic;

using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;

using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;
using Kingdee.K3.Core.MFG.ENG.BomAuxPtyBulkEdit;
using Kingdee.BOS.Core.DynamicForm;


namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
    public static class BOMAuxPtyBulkEditServiceHepler
    {
        public static Dictionary<string, string> GetAuxPtysByMaterialId(Context ctx, long materialId)
        {
            // The service comes from the dedicated factory method GetBOMAuxPtyBulkEditService, not
            // from the generic GetService<T> that the other helpers in this namespace use.
            IBOMAuxPtyBulkEditService service = MFGServiceFactory.GetBOMAuxPtyBulkEditService(ctx);
            try
            {
                return service.GetAuxPtysByMaterialId(ctx, materialId);
            }
            finally
            {
                // The finally block runs after the return value has been evaluated, so the result
                // is already in hand when the service is closed. An exception from the call still
                // propagates once the service has been closed.
                MFGServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection GetAuxPtysByMtrId(Context ctx, long materialId)
        {
            IBOMAuxPtyBulkEditService service = MFGServiceFactory.GetBOMAuxPtyBulkEditService(ctx);
            try
            {
                return service.GetAuxPtysByMtrId(ctx, materialId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection GetAuxPtyValueByMtrlId(Context ctx, long materialId)
        {
            IBOMAuxPtyBulkEditService service = MFGServiceFactory.GetBOMAuxPtyBulkEditService(ctx);
            try
            {
                return service.GetAuxPtyValueByMtrlId(ctx, materialId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The method returns void, so the caller sees the outcome only through the operationResult
        /// object it passes in.
        /// </summary>
        public static void BatchUpdateAuxPtyValue(Context ctx, BomAuxPtyBulkEditOption option,
            IOperationResult operationResult)
        {
            IBOMAuxPtyBulkEditService service = MFGServiceFactory.GetBOMAuxPtyBulkEditService(ctx);
            try
            {
                service.BatchUpdateAuxPtyValue(ctx, option, operationResult);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
