/*
 * Forwards two PPBOM change operations to an IPPBOMChangeService fetched through GetService<T>,
 * closing the service in finally after each call. One method returns the service's
 * IOperationResult. The other returns nothing, so it reports its outcome to the caller only by
 * completing or by throwing.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.EnumConst;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PRD;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    public static class PPBOMChangeServiceHelper
    {
        /// <summary>
        /// 从变更单更新PPBOM数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="listPPBOMCHData">PPBOM变更单数据</param>
        /// <returns></returns>
        public static IOperationResult UpdatePPBOMDataFromChange(Context ctx, List<DynamicObject> listPPBOMCHData)
        {
            IPPBOMChangeService service = MFGServiceFactory.GetService<IPPBOMChangeService>(ctx);
            try
            {
                return service.UpdatePPBOMDataFromChange(ctx, listPPBOMCHData);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        public static void UpdatePPBomByPPMDetail(Context ctx,
            Enums.Enu_SysParaLossFormula sysParaLossFormula,
            IEnumerable<DynamicObject> ppmDatas)
        {
            IPPBOMChangeService service = MFGServiceFactory.GetService<IPPBOMChangeService>(ctx);
            try
            {
                // The loss-formula enum comes first and the data rows second, and both are passed
                // through unchanged; the helper never reads the enum value itself.
                service.UpdatePPBomByPPMDetail(ctx,sysParaLossFormula,ppmDatas);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
