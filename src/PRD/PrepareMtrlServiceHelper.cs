/*
 * Wraps IPrepareMtrlService for material preparation planning and supply matching. It covers bill
 * number and entry lookups, running the planning analysis, several matching entry points, setup
 * and cleanup of scheduling match resources, background task submission and clearing of match
 * logs. Every method gets an instance from MFGServiceFactory.GetPrepareMtrlService, forwards its
 * arguments unchanged and closes the instance in a finally block. The void matching methods take
 * the caller's IOperationResult as an argument instead of returning one, so the caller keeps that
 * object and reads it after the call.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.PRD.ParamOption;
using Kingdee.K3.Core.MFG.PRD.SchedulingMatch;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PRD;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    /// <summary>
    /// 备料计划Helper
    /// </summary>
    public static class PrepareMtrlServiceHelper
    {
        /// <summary>
        /// 获取要排程的备料计划单单号集合
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstPMFIds">备料计划单ID集合</param>
        /// <returns></returns>
        public static List<string> GetBillNoList(Context ctx, List<long> lstPMFIds)
        {
            // A new instance per call means several lookups in a row each pay for their own get
            // and close.
            IPrepareMtrlService queryService = MFGServiceFactory.GetPrepareMtrlService(ctx);

            try
            {
                // The plan ids are forwarded as given, and the bill numbers come back as a list of
                // strings.
                return queryService.GetBillNoList(ctx, lstPMFIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(queryService);
            }
        }

        /// <summary>
        /// 获取备料计划单PPBOM分录id
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstPMFIds"></param>
        /// <returns></returns>
        public static List<long> GetPPBOMEntryIdesByPMFID(Context ctx, List<long> lstPMFIds)
        {
            IPrepareMtrlService queryService = MFGServiceFactory.GetPrepareMtrlService(ctx);

            try
            {
                // This takes the same plan id list as GetBillNoList but returns long entry ids, so
                // a caller needing both makes two calls.
                return queryService.GetPPBOMEntryIdesByPMFID(ctx, lstPMFIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(queryService);
            }
        }

        /// <summary>
        /// 运行备料计划工式表
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="prepareMtrlData">备料计划对象</param>
        /// <param name="pmOption">选择表参数</param>
        /// <returns></returns>
        public static IOperationResult RunPMAnalysis(Context ctx, DynamicObject prepareMtrlData, PrepareMtrlOption pmOption)
        {
            IPrepareMtrlService queryService = MFGServiceFactory.GetPrepareMtrlService(ctx);

            try
            {
                // The plan object and the option are passed by reference, so any change the
                // service makes to them is visible to the caller after the return.
                return queryService.RunPMAnalysis(ctx, prepareMtrlData, pmOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(queryService);
            }
        }

        /// <summary>
        /// 异步匹配分析
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="matchBillData">匹配方案数据</param>
        /// <param name="result">返回消息</param>
        /// <param name="extendOption">操作参数</param>
        public static void AsyncMatchAnalyse(Context ctx, DynamicObject matchBillData, IOperationResult result, OperateOption extendOption)
        {
            IPrepareMtrlService queryService = MFGServiceFactory.GetPrepareMtrlService(ctx);

            try
            {
                // The result is returned through the caller's own IOperationResult, which is not
                // replaced here. Anything the service adds to it stays visible on that same
                // object.
                queryService.AsyncMatchAnalyse(ctx, matchBillData, result, extendOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(queryService);
            }
        }

        /// <summary>
        /// 匹配分析，看板计算调用
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="matchBillData"></param>
        /// <param name="result"></param>
        /// <param name="extendOption"></param>
        public static void MatchAnalyseForBoard(Context ctx, DynamicObject matchBillData, IOperationResult result, OperateOption extendOption)
        {
            IPrepareMtrlService queryService = MFGServiceFactory.GetPrepareMtrlService(ctx);

            try
            {
                // This has the same argument shape as AsyncMatchAnalyse and differs only in the
                // service method called.
                queryService.MatchAnalyseForBoard(ctx, matchBillData, result, extendOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(queryService);
            }
        }

        /// <summary>
        /// 智能排程物料匹配初始化匹配资源
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="resource">需求资源</param>
        /// <returns></returns>
        public static IOperationResult InitSchedulingMatchResource(Context ctx, MatchAnalyseResource resource)
        {
            IPrepareMtrlService queryService = MFGServiceFactory.GetPrepareMtrlService(ctx);

            try
            {
                // InitSchedulingMatchResource and LoadScheduleMatchSupplyDatas take the same
                // MatchAnalyseResource type. Because it is a reference, any change one service
                // call makes to a shared resource object is seen by the next.
                return queryService.InitSchedulingMatchResource(ctx, resource);
            }
            finally
            {
                MFGServiceFactory.CloseService(queryService);
            }
        }

        /// <summary>
        /// 初始化加载排产匹配供应
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="resource"></param>
        /// <returns></returns>
        public static IOperationResult LoadScheduleMatchSupplyDatas(Context ctx, MatchAnalyseResource resource)
        {
            IPrepareMtrlService queryService = MFGServiceFactory.GetPrepareMtrlService(ctx);

            try
            {
                // The resource is forwarded unchanged, and the service's IOperationResult is
                // returned as is.
                return queryService.LoadScheduleMatchSupplyDatas(ctx, resource);
            }
            finally
            {
                MFGServiceFactory.CloseService(queryService);
            }
        }

        /// <summary>
        /// 清理排产匹配过的供应，以及判断重计算时间是否超过排程日期
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="resource"></param>
        /// <returns></returns>
        public static List<long> CleanMatchQtyForCurrentDate(Context ctx, MatchAnalyseResource resource)
        {
            IPrepareMtrlService queryService = MFGServiceFactory.GetPrepareMtrlService(ctx);

            try
            {
                // A list of long ids comes back from the service. This helper does not inspect it
                // or act on it.
                return queryService.CleanMatchQtyForCurrentDate(ctx, resource);
            }
            finally
            {
                MFGServiceFactory.CloseService(queryService);
            }
        }

        /// <summary>
        /// 匹配分析，排程计算调用
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="matchBillData">匹配方案数据</param>
        /// <param name="result">返回消息</param>
        /// <param name="extendOption">操作参数</param>
        public static void MatchAnaylseForSchedule(Context ctx, DynamicObject matchBillData, IOperationResult result, OperateOption extendOption)
        {
            IPrepareMtrlService queryService = MFGServiceFactory.GetPrepareMtrlService(ctx);

            try
            {
                // This is the scheduling counterpart of the board and async matching calls, with
                // the same argument shape and a caller-owned result.
                queryService.MatchAnaylseForSchedule(ctx, matchBillData, result, extendOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(queryService);
            }
        }

        /// <summary>
        /// 生产管理模块中的匹配分析提交后台执行入口
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="matchScheme">匹配方案单据体</param>
        /// <param name="result">操作结果</param>
        /// <param name="extendOption">单据关联操作选项</param>
        public static void MatchAnaylseForPRDManage(Context ctx, DynamicObject matchScheme, IOperationResult result, OperateOption extendOption)
        {
            IPrepareMtrlService queryService = MFGServiceFactory.GetPrepareMtrlService(ctx);

            try
            {
                // The matching scheme object, result and option go to the service unchanged. The
                // result is not created or returned here.
                queryService.MatchAnaylseForPRDManage(ctx, matchScheme, result, extendOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(queryService);
            }
        }

        /// <summary>
        /// 提交后台任务执行
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="taskId">后台执行任务内码（Guid）</param>
        /// <param name="matchBillId">计算表内码</param>
        /// <returns>操作返回消息</returns>
        public static IOperationResult SubmitBackAppTask(Context ctx, string taskId, long matchBillId)
        {
            IPrepareMtrlService queryService = MFGServiceFactory.GetPrepareMtrlService(ctx);

            try
            {
                // taskId is a string and matchBillId a long. Both are forwarded without checking
                // that the task id parses as a Guid or that the bill id is non-zero.
                return queryService.SubmitBackAppTask(ctx, taskId, matchBillId);
            }
            finally
            {
                MFGServiceFactory.CloseService(queryService);
            }
        }

        /// <summary>
        /// 清理生产订单匹配日志
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="moEntryIds">MO分录ID列表</param>
        public static void CleanPRDMatchLog(Context ctx, List<long> moEntryIds)
        {
            IPrepareMtrlService queryService = MFGServiceFactory.GetPrepareMtrlService(ctx);

            try
            {
                // An empty or null moEntryIds list is not short-circuited here; it is passed to
                // the service as is.
                queryService.CleanPRDMatchLog(ctx, moEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(queryService);
            }
        }

        /// <summary>
        /// 清理订单委外匹配日志
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="reqEntryIds">订单委外订单分录ID列表</param>
        public static void CleanSUBMatchLog(Context ctx, List<long> reqEntryIds)
        {
            IPrepareMtrlService queryService = MFGServiceFactory.GetPrepareMtrlService(ctx);

            try
            {
                // This mirrors CleanPRDMatchLog for outsourcing request entry ids. It returns
                // nothing, so only an exception signals failure.
                queryService.CleanSUBMatchLog(ctx, reqEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(queryService);
            }
        }
    }
}
