/*
 * Forwards deletions of operation process balance records to IOperationTransferService. One path
 * is keyed by transfer ids with a source id map, and the other, for QM, by source form and source
 * ids. Each method gets a service from MFGServiceFactory.GetIOperationTransferService, returns the
 * IOperationResult it produces, and closes the service in finally even if the call throws.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.MFG.Contracts;
using System.Collections.Generic;
using Kingdee.K3.MFG.Contracts.SFC;

namespace Kingdee.K3.MFG.ServiceHelper.SFC
{
    public static class OperationTransferServiceHelper
    {
        /// <summary>
        /// 删除工序结存
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="transIds"></param>
        /// <param name="srcFormId"></param>
        /// <param name="srcIdDic"></param>
        /// <returns></returns>
        public static IOperationResult DeleteOperProcBalance(Context ctx, List<object> transIds, string srcFormId, Dictionary<long, long> srcIdDic)
        {
            IOperationTransferService service = Contracts.MFGServiceFactory.GetIOperationTransferService(ctx);
            try
            {
                // transIds, srcFormId and the long-to-long srcIdDic are sent together. This helper
                // does not check that the ids and the dictionary agree.
                return service.DeleteOperProcBalance(ctx, transIds, srcFormId, srcIdDic);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }

        /// <summary>
        /// 检验单删除反写工序结存 
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="srcFormId"></param>
        /// <param name="srcIds"></param>
        /// <returns></returns>
        public static IOperationResult DeleteOperProcBalance4QM(Context ctx, string srcFormId, List<object> srcIds)
        {
            IOperationTransferService service = Contracts.MFGServiceFactory.GetIOperationTransferService(ctx);
            try
            {
                // Takes srcFormId first and a list of source ids, with no transfer ids or id map,
                // unlike DeleteOperProcBalance.
                return service.DeleteOperProcBalance4QM(ctx, srcFormId, srcIds);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }
    }
}
