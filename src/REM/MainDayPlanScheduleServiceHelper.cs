/*
 * Submits day-plan generation to IMainDayPlanScheduleService and queries its progress in a
 * submit-then-poll pattern. Schedule returns task information, and GetProgressRate is then called
 * with its compute id. Each call opens and closes its own service through MFGServiceFactory in a
 * try/finally, so the two steps share no instance.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.REM.BusinessModel;

namespace Kingdee.K3.MFG.ServiceHelper.REM
{
    public class MainDayPlanScheduleServiceHelper
    {
        /// <summary>
        /// 日计划生成技术步骤 算法引擎执行服务
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="option">提交日计划生成操作的请求参数集</param>
        /// <returns>后台计算任务的基本信息 若任务成功 则 ExecuteResult.Data属性为OutputMainDayPlanResult</returns>
        public static IOperationResult Schedule(Context ctx, OperateOption option)
        {
            IMainDayPlanScheduleService service = MFGServiceFactory.GetService<IMainDayPlanScheduleService>(ctx);
            try
            {
                // The operate option is forwarded unchanged, and this wrapper adds no parameters
                // of its own.
                return service.Schedule(ctx, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 查询日计划生成技术步骤 算法引擎执行进度服务
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="computeId">Schedule提供的computeId</param>
        /// <returns>任务的基本信息 若任务成功 且当前进度到100  则 ExecuteResult.Data属性为OutputMainDayPlanResult</returns>
        public static IOperationResult GetProgressRate(Context ctx, string computeId)
        {
            IMainDayPlanScheduleService service = MFGServiceFactory.GetService<IMainDayPlanScheduleService>(ctx);
            try
            {
                return service.GetProgressRate(ctx, computeId);
            }
            finally
            {
                // The service is closed even if the progress query throws.
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
