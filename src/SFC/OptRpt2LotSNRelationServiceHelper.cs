/*
 * Links operation report bills to lot and serial number relations through
 * IOptRpt2LotSNRelationService. Two GenLotSNRelation overloads cover either a list of report entry
 * ids or one bill id with one entry id, and UpdatePartLotSNRelation works on a single entry. Every
 * method gets its own service from MFGServiceFactory and closes it in finally.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.MFG.Contracts;
using System.Collections.Generic;
using Kingdee.K3.MFG.Contracts.SFC;

namespace Kingdee.K3.MFG.ServiceHelper.SFC
{
    public static class OptRpt2LotSNRelationServiceHelper
    {
        /// <summary>
        /// 工序汇报单批序号关联
        /// </summary>
        public static IOperationResult GenLotSNRelation(Context ctx, List<long> rptBillEntryIds)
        {
            IOptRpt2LotSNRelationService service = Contracts.MFGServiceFactory.GetOptRpt2LotSNRelationService(ctx);
            try
            {
                // Batch overload: all entry ids go to the service in one call, so a single
                // IOperationResult covers the whole list.
                return service.GenLotSNRelation(ctx, rptBillEntryIds);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }

        /// <summary>
        /// 工序汇报单批序号关联
        /// </summary>
        public static IOperationResult GenLotSNRelation(Context ctx, long rptBillId, long rptBillEntryId)
        {
            IOptRpt2LotSNRelationService service = Contracts.MFGServiceFactory.GetOptRpt2LotSNRelationService(ctx);
            try
            {
                // Single-row overload, which sends the bill id along with the entry id.
                return service.GenLotSNRelation(ctx, rptBillId, rptBillEntryId);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }

        /// <summary>
        /// 待拆分部分序列号关联到工序汇报批序号单
        /// </summary>
        public static void UpdatePartLotSNRelation(Context ctx, long rptBillEntryId)
        {
            IOptRpt2LotSNRelationService service = Contracts.MFGServiceFactory.GetOptRpt2LotSNRelationService(ctx);
            try
            {
                // Returns nothing, so the caller gets no IOperationResult here. An exception from
                // the service still propagates after the finally block closes the service.
                service.UpdatePartLotSNRelation(ctx, rptBillEntryId);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }
    }
}
