/*
 * Starts and tracks, through IIndReqPlanService, the background task that creates formal purchase
 * requisitions from material requirements. GenPlannedIndReq submits the task under a compute id
 * and GetProgressRate polls that id. GetSelRowsOrgsAndLines turns selected rows into organization
 * and production line ids used as calculation input. Every method gets a fresh service from
 * MFGServiceFactory and closes it in finally, so the submit and poll calls use separate instances.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.REM;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.REM
{
    /// <summary>
    /// 正式采购申请服务
    /// </summary>
    public static class IndReqPlanServiceHelper
    {
        /// <summary>
        /// 根据选用条件为下达状态的物料需求生成正式采购申请单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="computerId">后台执行任务的Id，该id可用于查询任务的整体进度，任务结束后结果错误信息会保存到数据表A-ADM-任务监控LOG查询任务中保存的计算结果（采购申请单） 若为空则自动分配唯一master id</param>
        /// <param name="option">可选参数，可包含以下参数:
        ///     LogTableName:记录本次排产所生成的日志数据所在的数据库表名，该表必须符合框架日志存储表要求（含有索引字段FKEY，以及数据字段LOG，且最终存储的JSON长度小于100M）;可以为空，若为空则返回的日志结果为框架实现的默认日志格式;
        ///     IsBizLog：是否产生业务日志，若为true，这日志结果中将含有排产逻辑生成业务日志条目列表（BusinessTips），若为false则只含有系统失败产生的错误日志条目（ErrTips），且不会写入日志库（LogTableName忽略）</param>
        /// <returns>任务信息 成功后获取 result.Data属性  OutIndReqCalcResult</returns>
        public static IOperationResult GenPlannedIndReq(Context ctx, string computerId, OperateOption option)
        {
            IIndReqPlanService service = MFGServiceFactory.GetService<IIndReqPlanService>(ctx);
            try
            {
                // computerId and option are forwarded untouched. Any default id assignment
                // described in the parameter note happens in the service, not in this wrapper.
                return service.GenPlannedIndReq(ctx, computerId, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 查询计算采购申请单的任务进度
        /// </summary>
        /// <param name="computeId">GenPlannedIndReq提交服务返回的任务ID</param>
        /// <returns>任务信息，若succsss  Data属性为OutIndConvertResult类型的结果，表示当前任务进度</returns>
        public static IOperationResult GetProgressRate(Context ctx, string computeId)
        {
            IIndReqPlanService service = MFGServiceFactory.GetService<IIndReqPlanService>(ctx);
            try
            {
                // Expects the id produced by the submit call, and passes it on without checking
                // that a task with that id exists.
                return service.GetProgressRate(ctx, computeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        
        /// <summary>
        /// 根据选中的物料需求组装规划组织和生产线  用于计算采购申请单传参：
        /// 若选择的是物料需求，以物料需求的组织id和生产线id进行计算  若选择的是采购申请单，根据采购申请单行id查询到对应的物料需求中的组织id和生产线id进行计算
        /// </summary>
        /// <param name="pkIds">物料需求或者采购申请单的内码</param>
        /// <returns></returns>
        public static Dictionary<long, List<long>> GetSelRowsOrgsAndLines(Context ctx,object[] pkIds)
        {
            IIndReqPlanService service = MFGServiceFactory.GetService<IIndReqPlanService>(ctx);
            try
            {
                // pkIds is an object array, so either requirement ids or requisition ids can be
                // passed. Per the summary, the service tells which kind they are.
                return service.GetSelRowsOrgsAndLines(ctx, pkIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
