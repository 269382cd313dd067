/*
 * Static helpers that reach IOperationPlanning4TransferService for operation transfer lookups,
 * outsourcing price-list data, supplier updates and auxiliary-property checks. Each method gets a
 * new service from MFGServiceFactory for the given context, makes exactly one service call with
 * its arguments, and closes the service in a finally block. The service is therefore released on
 * both success and exception. Nothing is cached between calls, so two helper calls in a row open
 * and close two services. Return values, including null or empty collections, are passed back from
 * the service without any checks here.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts.SFC;

namespace Kingdee.K3.MFG.ServiceHelper.SFC
{
    public static class OperationPlanning4TransferServiceHelper
    {
        /// <summary>
        /// Looks up by the transfer-out operation id alone; the overload further down takes the
        /// plan object, a sequence number and an operation number instead.
        /// </summary>
        public static DynamicObjectCollection GetTransInOper(Context ctx, long transOutOperId)
        {
            IOperationPlanning4TransferService service = Contracts.MFGServiceFactory.GetOperationPlanning4TransferService(ctx);
            try
            {
                return service.GetTransInOper(ctx, transOutOperId);
            }
            finally
            {
                Contracts.MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// This variant and the next both take the same single id but call separate service
        /// methods, GetTransInOper4OutSrc and GetTransInOper4OutSrcReceive.
        /// </summary>
        public static DynamicObjectCollection GetTransInOper4OutSrc(Context ctx, long transOutOperId)
        {
            IOperationPlanning4TransferService service = Contracts.MFGServiceFactory.GetOperationPlanning4TransferService(ctx);
            try
            {
                return service.GetTransInOper4OutSrc(ctx, transOutOperId);
            }
            finally
            {
                Contracts.MFGServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection GetTransInOper4OutSrcReceive(Context ctx, long transOutOperId)
        {
            IOperationPlanning4TransferService service = Contracts.MFGServiceFactory.GetOperationPlanning4TransferService(ctx);
            try
            {
                return service.GetTransInOper4OutSrcReceive(ctx, transOutOperId);
            }
            finally
            {
                Contracts.MFGServiceFactory.CloseService(service);
            }
        }

        public static DynamicObject GetOperData(Context ctx, long operId)
        {
            IOperationPlanning4TransferService service = Contracts.MFGServiceFactory.GetOperationPlanning4TransferService(ctx);
            try
            {
                return service.GetOperData(ctx, operId);
            }
            finally
            {
                Contracts.MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Passes optPlan, seqNumber and transOutOperNumber to the service's matching
        /// GetTransInOper overload instead of an operation id.
        /// </summary>
        public static DynamicObjectCollection GetTransInOper(Context ctx, DynamicObject optPlan, string seqNumber, int transOutOperNumber)
        {
            IOperationPlanning4TransferService service = Contracts.MFGServiceFactory.GetOperationPlanning4TransferService(ctx);
            try
            {
                return service.GetTransInOper(ctx, optPlan, seqNumber, transOutOperNumber);
            }
            finally
            {
                Contracts.MFGServiceFactory.CloseService(service);
            }
        }

        public static string GetTransferType(Context ctx, long transOutOperId, long transInOperId)
        {
            IOperationPlanning4TransferService service = Contracts.MFGServiceFactory.GetOperationPlanning4TransferService(ctx);
            try
            {
                return service.GetTransferType(ctx, transOutOperId, transInOperId);
            }
            finally
            {
                Contracts.MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Calls the service overload that has no bill date and always passes false as its last
        /// argument; priceType is null when the caller omits it.
        /// </summary>
        public static DynamicObject GetOutSrcDataByPriceList(Context ctx, DynamicObject optPlan, DynamicObject operData, string priceType = null)
        {
            IOperationPlanning4TransferService service = Contracts.MFGServiceFactory.GetOperationPlanning4TransferService(ctx);
            try
            {
                return service.GetOutSrcDataByPriceList(ctx, optPlan, operData, priceType, false);
            }
            finally
            {
                Contracts.MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// isFilterByOperUnit is forwarded to the service as the caller passes it.
        /// </summary>
        public static DynamicObject GetOutSrcDataByPriceList(Context ctx, DynamicObject optPlan, DynamicObject operData, DateTime billDate, string priceType = null, bool isFilterByOperUnit = false)
        {
            // Unlike the shorter overload, this one forwards billDate, so the caller controls
            // which date the service receives.
            IOperationPlanning4TransferService service = Contracts.MFGServiceFactory.GetOperationPlanning4TransferService(ctx);
            try
            {
                return service.GetOutSrcDataByPriceList(ctx, optPlan, operData, billDate, priceType, isFilterByOperUnit);
            }
            finally
            {
                Contracts.MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns nothing, so the caller gets no count of updated rows; lstIds is forwarded
        /// without null or empty checks.
        /// </summary>
        public static void BulkUpdateSupplier(Context ctx, long supplierId, List<long> lstIds)
        {
            IOperationPlanning4TransferService service = Contracts.MFGServiceFactory.GetOperationPlanning4TransferService(ctx);
            try
            {
                service.BulkUpdateSupplier(ctx, supplierId, lstIds);
            }
            finally
            {
                Contracts.MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes the current transfer-in operation entity and returns the service's collection for
        /// it unchanged.
        /// </summary>
        public static DynamicObjectCollection GetOutOperListByCurrInOp(Context ctx, DynamicObject operEntity)
        {
            IOperationPlanning4TransferService service = Contracts.MFGServiceFactory.GetOperationPlanning4TransferService(ctx);
            try
            {
                return service.GetOutOperListByCurrInOp(ctx, operEntity);
            }
            finally
            {
                Contracts.MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The boolean is the service's answer unchanged; if the service throws, the exception
        /// reaches the caller after the service has been closed.
        /// </summary>
        public static bool CheckAuxProp(Context ctx, DynamicObject doInputAuxprop, DynamicObject doMaterial, long auxPropIdOfPrice)
        {
            IOperationPlanning4TransferService service = Contracts.MFGServiceFactory.GetOperationPlanning4TransferService(ctx);
            try
            {
                return service.CheckAuxProp(ctx, doInputAuxprop, doMaterial, auxPropIdOfPrice);
            }
            finally
            {
                Contracts.MFGServiceFactory.CloseService(service);
            }
        }
    }
}
