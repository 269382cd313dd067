/*
 * Forwards DoConfirm and UndoConfirm requests to IOperOutGroupService. Each method gets a service
 * instance from MFGServiceFactory for the given context, makes one call, returns its
 * IOperationResult unchanged, and closes the instance in a finally block.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using System.Collections.Generic;
using Kingdee.K3.MFG.Contracts.SFC;

namespace Kingdee.K3.MFG.ServiceHelper.SFC
{
    public static class OperOutGroupServiceHelper
    {
        /// <summary>
        /// 单据确认
        /// </summary>
        public static IOperationResult DoConfirm(Context ctx, DynamicObject billObj)
        {
            // A new instance is fetched on every call rather than kept in a field, so each call
            // opens and closes its own service.
            IOperOutGroupService service = Contracts.MFGServiceFactory.GetOperOutGroupService(ctx);
            // The finally block runs even when DoConfirm throws, so the instance is closed before
            // the exception reaches the caller.
            try
            {
                return service.DoConfirm(ctx, billObj);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }

        /// <summary>
        /// 单据取消确认
        /// </summary>
        public static IOperationResult UndoConfirm(Context ctx, List<DynamicObject> lstEntry)
        {
            // UndoConfirm takes a list of entry objects rather than a whole bill, and the list is
            // passed on as given.
            IOperOutGroupService service = Contracts.MFGServiceFactory.GetOperOutGroupService(ctx);
            try
            {
                return service.UndoConfirm(ctx, lstEntry);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }
    }
}
