/*
 * Runs the mixed-flow plan calculation as a background task on IMixFlowPlanService, polls its
 * progress by compute id, and generates a priority number for a production line. Every method gets
 * a service from MFGServiceFactory, makes one call and closes it in finally, so no service
 * instance outlives a call.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.REM;

namespace Kingdee.K3.MFG.ServiceHelper.REM
{
    public static class MixFlowPlanServiceHelper
    {
        /// <summary>
        /// 生成混流计划生成技术后台任务
        /// 若输入的排产初始条件不符合混流计划算法需求，任务结果SUCCCESS=false
        /// 排产可能出现业务异常，如物料组合数大于引擎服务设定阈值，此时任务执行成功，但Data数据中产生业务提示信息，可通过成功的任务标识串递归获取提示信息详情
        /// </summary>
        /// <param name="ctx">The ctx.</param>
        /// <param name="computerId">后台执行任务的Id，该id可用于查询任务的整体进度，任务结束后结果错误信息会保存到数据表A-ADM-任务监控LOG 若为空则自动分配唯一master id</param>
        /// <param name="option">可选参数，可包含以下参数:
        ///     LogTableName:记录本次排产所生成的日志数据所在的数据库表名，该表必须符合框架日志存储表要求（含有索引字段FKEY，以及数据字段LOG，且最终存储的JSON长度小于100M）;可以为空，若为空则返回的日志结果为框架实现的默认日志格式;
        ///     IsBizLog：是否产生业务日志，若为true，这日志结果中将含有排产逻辑生成业务日志条目列表（BusinessTips），若为false则只含有系统失败产生的错误日志条目（ErrTips）</param>
        /// <returns>任务信息  任务成功，Data属性含有MixPlanResult类型的结果</returns>
        public static IOperationResult ExecuteMixFlowLogic(Context ctx, string computerId, OperateOption option)
        {
            IMixFlowPlanService service = MFGServiceFactory.GetService<IMixFlowPlanService>(ctx);
            try
            { 
                // Per the summary, business warnings can arrive with a task that succeeds.
                // Checking only the success flag would therefore overlook them, since they are
                // carried in the Data payload.
                return service.ExecuteMixFlowLogic(ctx, computerId, option);
            }
            finally 
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 查询计算混流计划的任务进度
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="computeId">ExecuteMixFlowLogic提交服务返回的任务ID</param>
        /// <returns></returns>
        public static IOperationResult GetProgressRate(Context ctx, string computeId)
        {
            IMixFlowPlanService service = MFGServiceFactory.GetService<IMixFlowPlanService>(ctx);
            try
            {
                // Pass the id returned by ExecuteMixFlowLogic. This wrapper does not validate it.
                return service.GetProgressRate(ctx, computeId);
            }
            finally
            {
                 // The service is closed whether or not the progress query throws.
                 MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 生成优先级编码
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="prdLineId"></param>
        /// <returns></returns>
        public static decimal GeneratePriorityNumber(Context ctx, long prdLineId)
        {
            IMixFlowPlanService service = MFGServiceFactory.GetService<IMixFlowPlanService>(ctx);
            try
            {
                // The third argument is fixed to false, so callers of this helper cannot choose
                // any other value for it.
                return service.GeneratePriorityNumber(ctx, prdLineId, false);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
