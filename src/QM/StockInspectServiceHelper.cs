/*
 * Serves stock reinspection: it queries stock data and expired materials due for re-inspection,
 * saves chosen query rows as background transaction objects, and converts transaction rows into
 * stock inspection bills. It obtains IStockInspectService through the dedicated
 * MFGServiceFactory.GetStockInspectService method rather than the generic GetService. Each call
 * gets its own service instance and closes it in finally, so the methods share no state and the
 * class enforces no call order.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.List;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.QM.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.QM;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.QM
{
    public class StockInspectServiceHelper
    {
        /// <summary>
        /// 获取库存外延质检失效物料
        /// 1.库存筛选  （质检状态：已过期，入库检期间隔-失效时间>0）
        /// 2.拼接表头数据（检验方案id，检验方案系数版本id，库位参数，无需判退）
        /// 3.拼接辅助属性|1.保质期检查：保质期截止日期库存实时检查 ，库存体系的物料属性的保质期期间=-1可参与质检  2.拼接序列号|批号信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="queryOption">库存筛选条件</param>
        public static IOperationResult GetStkReinspExpirMtlData(Context ctx, InventoryQueryOption queryOption)
        {
            IStockInspectService service = MFGServiceFactory.GetStockInspectService(ctx);
            try
            {
                return service.GetStkReinspExpirMtlData(ctx, queryOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 生成外延质检|库存检验单后台事务对象
        /// </summary>
        /// <param name="queryObjs">集化后的DataObj</param>
        /// <param name="stkTransBusinessInfo">目标IStockInspectTransService后台事务元数据对象</param>
        public static IOperationResult SaveQueryToTrans(Context ctx, IEnumerable<DynamicObject> queryObjs, BusinessInfo stkTransBusinessInfo)
        {
            IStockInspectService service = MFGServiceFactory.GetStockInspectService(ctx);
            try
            {
                // The query objects and the target BusinessInfo metadata pass straight through.
                // The service decides how the rows map onto the transaction form.
                return service.SaveQueryToTrans(ctx, queryObjs, stkTransBusinessInfo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 库存质检后台事务转换为库存检验单
        /// </summary>
        /// <param name="transObjs">源单数据</param>
        public static List<DynamicObject> TransConvertToStkApp(Context ctx, IEnumerable<ListSelectedRow> transObjs)
        {
            IStockInspectService service = MFGServiceFactory.GetStockInspectService(ctx);
            try
            {
                // Takes list-selected rows rather than data objects, and hands back the converted
                // objects as a List.
                return service.TransConvertToStkApp(ctx, transObjs);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取库存数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="queryOption">库存筛选条件</param>
        public static IOperationResult GetStockData(Context ctx, InventoryQueryOption queryOption)
        {
            IStockInspectService service = MFGServiceFactory.GetStockInspectService(ctx);
            try
            {
                // Uses the same InventoryQueryOption type as GetStkReinspExpirMtlData, so one
                // filter object can feed either query.
                return service.GetStockData(ctx, queryOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
