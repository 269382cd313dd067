/*
 * Works with PPBOMSMT records through IPPBOMSMTService. GeneratePPBomSMT and GetPPBomSMTObjs both
 * take a list of moEntryIds, while GenerateDetails takes one ppbomSMTobj plus a list of selected
 * ids. Each call gets its own service from MFGServiceFactory.GetService and closes it in finally,
 * even when the call throws.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using System.Collections.Generic;
using Kingdee.K3.MFG.Contracts.SFC;

namespace Kingdee.K3.MFG.ServiceHelper.SFC
{
    public static class PPBOMSMTServiceHelper
    {
        /// <summary>
        /// 生成工序球顶的替代BOM
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ppbomSMTobj"></param>
        /// <param name="selectedBomsmtIds"></param>
        /// <returns></returns>
        public static IOperationResult GenerateDetails(Context ctx, DynamicObject ppbomSMTobj, List<long> selectedBomsmtIds)
        {
            IPPBOMSMTService service = MFGServiceFactory.GetService<IPPBOMSMTService>(ctx);
            try
            {
                // selectedBomsmtIds is forwarded as given, so which ids count as selected is up to
                // the caller.
                return service.GenerateDetails(ctx, ppbomSMTobj, selectedBomsmtIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 生成工序球顶的替代BOM
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryIds"></param>
        public static IOperationResult GeneratePPBomSMT(Context ctx, List<long> moEntryIds)
        {
            IPPBOMSMTService service = MFGServiceFactory.GetService<IPPBOMSMTService>(ctx);
            try
            {
                // Shares its summary with GenerateDetails but starts from moEntryIds alone, with
                // no existing ppbomSMTobj.
                return service.GeneratePPBomSMT(ctx, moEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取工序球顶替代BOM
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryIds"></param>
        public static List<DynamicObject> GetPPBomSMTObjs(Context ctx, List<long> moEntryIds)
        {
            IPPBOMSMTService service = MFGServiceFactory.GetService<IPPBOMSMTService>(ctx);
            try
            {
                // Returns a List<DynamicObject> rather than an IOperationResult, so there is no
                // result object to inspect for this call.
                return service.GetPPBomSMTObjs(ctx, moEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
