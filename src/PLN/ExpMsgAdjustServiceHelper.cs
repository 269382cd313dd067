/*
 * Sends stock reduction suggestion requests to IExpMsgAdjustService. It reads suggestion data
 * under a filter, records and deletes conflicts, and adjusts a bill from a suggestion. Each method
 * gets a service instance for ctx from MFGServiceFactory, makes one call with unchanged arguments,
 * and closes the instance in finally, so it is released on success and on exception. The methods
 * share no state, and this class does not enforce any order among them.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.CommonFilter;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.PLN.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
    /// <summary>
    /// 预计异常库存消减建议服务助手类
    /// </summary>
    public static class ExpMsgAdjustServiceHelper
    {
        #region GetExpMsgAdjustDatas - 获取库存消减建议数据
        /// <summary>
        /// 获取库存消减建议数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="filterPara">过滤</param>
        /// <param name="emaOption">预计异常库存调整参数对象</param>
        /// <param name="option">数据库操作参数</param>
        public static IOperationResult GetExpMsgAdjustDatas(Context ctx, FilterParameter filterPara, ExpMsgAdjustOption emaOption, OperateOption option)
        {
            var service = MFGServiceFactory.GetService<IExpMsgAdjustService>(ctx);
            try
            {
                // The filter, the adjustment option and the operate option all go to the service
                // together. The result object is returned without being inspected.
                return service.GetExpMsgAdjustDatas(ctx, filterPara, emaOption, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region SetExpMsgAdjustConflict - 设置库存消减建议冲突
        /// <summary>
        /// 设置库存消减建议冲突
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="selEntrys">库存消减建议分录对象列表</param>
        public static IOperationResult SetExpMsgAdjustConflict(Context ctx, List<DynamicObject> selEntrys)
        {
            var service = MFGServiceFactory.GetService<IExpMsgAdjustService>(ctx);
            try
            {
                // The entry list is passed as given; an empty list still causes a service call.
                return service.SetExpMsgAdjustConflict(ctx, selEntrys);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region DelExpMsgAdjustConflict - 删除库存消减建议冲突
        /// <summary>
        /// 删除库存消减建议冲突
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="delCfIds">删除冲突ID列表</param>
        public static void DelExpMsgAdjustConflict(Context ctx, List<long> delCfIds)
        {
            var service = MFGServiceFactory.GetService<IExpMsgAdjustService>(ctx);
            try
            {
                // The method returns void, so a caller learns of a failure only through an
                // exception. That exception still passes through the finally block first.
                service.DelExpMsgAdjustConflict(ctx, delCfIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region AdjustBillByAdjustInfo - 根据库存消减的建议修改单据
        /// <summary>
        /// 根据库存消减的建议修改单据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="adjustBill">库存消减建议单据</param>
        /// <param name="option">数据库操作参数</param>
        public static IOperationResult AdjustBillByAdjustInfo(Context ctx, DynamicObject adjustBill, OperateOption option)
        {
            var service = MFGServiceFactory.GetService<IExpMsgAdjustService>(ctx);
            try
            {
                // option goes to the service unchanged; any database behaviour it sets is applied
                // there, not here.
                return service.AdjustBillByAdjustInfo(ctx, adjustBill, option);
            }
            finally
            {
                // The instance is closed even if the bill adjustment throws partway through.
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion
    }
}
