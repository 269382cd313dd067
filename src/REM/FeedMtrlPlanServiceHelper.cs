/*
 * Exposes the feed material plan calculation as a background job through IFeedMtrlPlanService.
 * GenFeedMtrlPlan starts the job, GetProgressRate polls it by compute id, and two lookups map a
 * feed plan id to its calculation group id or check that the id exists. The doc comments expect a
 * submit first and then polling with the compute id. Each method still opens its own service from
 * MFGServiceFactory and closes it in finally, so no service instance is kept between the submit
 * and the polls.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.REM.BusinessModel;

namespace Kingdee.K3.MFG.ServiceHelper.REM
{
    /// <summary>
    /// 计算上料计划服务
    /// </summary>
    public static class FeedMtrlPlanServiceHelper
    {
        /// <summary>
        /// 计算上料计划
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="option">可选参数，可包含以下参数:
        ///     LogTableName:记录本次排产所生成的日志数据所在的数据库表名，该表必须符合框架日志存储表要求（含有索引字段FKEY，以及数据字段LOG，且最终存储的JSON长度小于100M）;可以为空，若为空则返回的日志结果为框架实现的默认日志格式;
        ///     IsBizLog：是否产生业务日志，若为true，这日志结果中将含有排产逻辑生成业务日志条目列表（BusinessTips），若为false则只含有系统失败产生的错误日志条目（ErrTips）</param>
        /// <returns></returns>
        public static IOperationResult GenFeedMtrlPlan(Context ctx, OperateOption option)
        {
            IFeedMtrlPlanService service = MFGServiceFactory.GetService<IFeedMtrlPlanService>(ctx);
            try
            {
                // Settings such as LogTableName and IsBizLog travel inside the OperateOption and
                // are not examined in this wrapper.
                return service.GenFeedMtrlPlan(ctx, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取计算进度
        /// </summary>
        /// <param name="computeId">GenerateFeedMtrlPlan提供的computerId</param>
        /// <returns>计算进度  string.empty表示未开始计算，当计算完成结束时  Data属性为OutFeedMtrlPlanRate类型的结果，含有计算完成信息  计算如果失败异常信息将为非null</returns>
        public static IOperationResult GetProgressRate(Context ctx, string computeId)
        {
            IFeedMtrlPlanService service = MFGServiceFactory.GetService<IFeedMtrlPlanService>(ctx);
            try
            {
                // A new service is opened on each poll, so repeated polling opens and closes one
                // instance per call.
                return service.GetProgressRate(ctx, computeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据上料计划id获取上料计划的计算id
        /// </summary>
        /// <param name="feedPlanId">上料计划id</param>
        public static string GetCalcDetailGroupId(Context ctx, long feedPlanId)
        {
            IFeedMtrlPlanService service = MFGServiceFactory.GetService<IFeedMtrlPlanService>(ctx);
            try
            {
                // Returns the calculation id as a string, while both feed plan lookups take a long
                // feed plan id.
                return service.GetCalcDetailGroupId(ctx, feedPlanId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        
        /// <summary>
        /// 判断上料计划id是否存在 用于反算详情存在后删除物流组织不允许修改
        /// </summary>
        /// <param name="feedPlanId">上料计划id</param>
        public static bool IsFeedPlanIdExist(Context ctx, long feedPlanId)
        {
            IFeedMtrlPlanService service = MFGServiceFactory.GetService<IFeedMtrlPlanService>(ctx);
            try
            {
                return service.IsFeedPlanIdExist(ctx, feedPlanId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
