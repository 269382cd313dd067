/*
 * Passes simulation-MRP requests through to an ISimuMrpBillService obtained from
 * MFGServiceFactory. These cover reading schema ids, turning accepted simulation bills into
 * demand, clearing backup data and updating status. Every method resolves the service, calls it
 * with the same arguments and closes it in a finally block, so the service is released even when
 * the call throws. The class is not declared static, but all its members are static, so an
 * instance carries no state.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using static Kingdee.K3.Core.MFG.EnumConst.Enums;
using Kingdee.K3.Core.MFG.PLN.Simulation;
using Kingdee.K3.Core.MFG.PLN.Simulation.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
    /// <summary>
    /// 模拟运算数据Api
    /// </summary>
    public  class SimuMrpBillServiceHelper
    {
        /// <summary>
        /// 获取所有计划策略
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <returns>所有需求序列数据</returns>
        public static List<long> GetSimuMrpSchemaId(Context ctx)
        {
            var service = MFGServiceFactory.GetService<ISimuMrpBillService>(ctx);
            try
            {
                return service.GetSimuMrpSchemaId(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 接受模拟结果生成需求
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="lstSimBill">模拟数据</param>
        /// <param name="option">选项</param>
        /// <returns>操作结果</returns>
        public static IOperationResult GenerateDemandByAcceptSim(Context ctx, List<DynamicObject> lstSimBill, OperateOption option)
        {
            var service = MFGServiceFactory.GetService<ISimuMrpBillService>(ctx);
            try
            {
                // The outcome is reported through the returned IOperationResult, and the service
                // is closed before the caller receives it.
                return service.GenerateDemandByAcceptSim(ctx, lstSimBill, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 清除模拟备份数据
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="lstComputerId">所有模拟整体计算时备份数据生成的 ComputerId</param>
        public static void CleanSimuBackupData(Context ctx, string lstComputerId)
        {
            var service = MFGServiceFactory.GetService<ISimuMrpBillService>(ctx);
            try
            {
                // This overload takes the ids as one string. The List<string> overload below
                // serves callers holding separate ids, and each forwards to the service overload
                // with the same parameter type.
                service.CleanSimuBackupData(ctx, lstComputerId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 清除模拟备份数据
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="lstComputerId">所有模拟整体计算时备份数据生成的 ComputerId</param>
        public  static void CleanSimuBackupData(Context ctx, List<string> lstComputerId)
        {
            var service = MFGServiceFactory.GetService<ISimuMrpBillService>(ctx);
            try
            {
                service.CleanSimuBackupData(ctx, lstComputerId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 更新单据状态
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        public static void UpdateSimuStatus(Context ctx)
        {
            var service = MFGServiceFactory.GetService<ISimuMrpBillService>(ctx);
            try
            {
                // Only the context is passed, so which bills get their status updated is decided
                // by the service alone.
                service.UpdateSimuStatus(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
