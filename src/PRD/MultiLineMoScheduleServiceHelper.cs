/*
 * Gives the multi-line production scheduling screens static entry points, each forwarding to one
 * method of IMultiLineMoScheduleService. Every method does the same three steps: it gets a service
 * instance from MFGServiceFactory for the given Context, passes its arguments through unchanged,
 * and hands the instance to MFGServiceFactory.CloseService in a finally block. The helper holds no
 * state of its own, because each call gets and releases its own instance. Any order that
 * scheduling, deleting, locking and adjusting must follow is therefore enforced, if at all, by the
 * service and not here.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.PRD.MOScheduling;
using Kingdee.K3.Core.MFG.PRD.MoSchedulDetail;
using Kingdee.K3.Core.MFG.PRD.Line;
using Kingdee.K3.Core.MFG.PRD.ParamOption;
using Kingdee.K3.Core.MFG.PRD.SrcOrderSchedule;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PRD;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    /// <summary>
    /// 多产线排产
    /// </summary>
    public static class MultiLineMoScheduleServiceHelper
    {
        /// <summary>
        /// 取当天产线负荷数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="dateTime"></param>
        /// <param name="lineIds"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetDailyLoad(Context ctx, DateTime dateTime, List<long> lineIds)
        {
            // The same Context object both picks the service instance and goes in as the first
            // argument of the call, so the lookup and the query run under one context.
            IMultiLineMoScheduleService service = MFGServiceFactory.GetService<IMultiLineMoScheduleService>(ctx);

            // This is try/finally with no catch, so an exception from the service reaches the
            // caller unchanged, but only after the instance has been closed.
            try
            {
                // C# evaluates the return expression before the finally block runs, so the
                // collection is fetched while the service is still open and is then returned after
                // the close.
                return service.GetDailyLoad(ctx, dateTime, lineIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 创建MO时获取车间信息
        /// </summary>
        /// <param name="mainMtrlIds"></param>
        /// <param name="workIds"></param>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static List<long> GetLinesByMainMtrlId(List<long> mainMtrlIds, List<long> workIds, Context ctx)
        {
            // The argument order differs from GetDailyLoad: the id lists come first and ctx comes
            // last. This mirrors the service method, which gets the arguments in the same order.
            IMultiLineMoScheduleService service = MFGServiceFactory.GetService<IMultiLineMoScheduleService>(ctx);

            try
            {
                // Both id lists are forwarded as given, and an empty or null list is not filtered
                // out here.
                return service.GetLinesByMainMtrlId(mainMtrlIds, workIds, ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 取5 .排产任务  数据
        /// </summary>
        /// <param name="moEntryIds"></param>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static IOperationResult GetMoEInfo4SchedulingTab(List<string> moEntryIds, Context ctx)
        {
            IMultiLineMoScheduleService service = MFGServiceFactory.GetService<IMultiLineMoScheduleService>(ctx);

            try
            {
                // Order entry ids are strings here, unlike the long ids taken by the other
                // lookups. Nothing here parses or checks them, so callers must already hold them
                // in the form the service expects.
                return service.GetMoEInfo4SchedulingTab(moEntryIds, ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 取排程任务Tab 待排任务 数据
        /// </summary>
        /// <param name="mainMtrlIds"></param>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static IOperationResult GetMoEInfo4ScheduledTab(List<long> mainMtrlIds, Context ctx)
        {
            IMultiLineMoScheduleService service = MFGServiceFactory.GetService<IMultiLineMoScheduleService>(ctx);

            try
            {
                // This lookup is keyed by main material ids rather than order entry ids, and the
                // list goes to the service unchanged.
                return service.GetMoEInfo4ScheduledTab(mainMtrlIds, ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 取产线排程 tab 所有已排任务
        /// </summary>
        /// <param name="lineIds"></param>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetMoEInfo4LineTab(List<long> lineIds, Context ctx)
        {
            IMultiLineMoScheduleService service = MFGServiceFactory.GetService<IMultiLineMoScheduleService>(ctx);

            try
            {
                // All scheduled tasks for the given lines are requested with no date limit.
                // GetMoEInfo4Query is the date-bounded form of this call.
                return service.GetMoEInfo4LineTab(lineIds, ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 取产线排程tab  查询 已排任务
        /// </summary>
        /// <param name="lineIds"></param>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetMoEInfo4Query(List<long> lineIds, Context ctx, DateTime starDate, DateTime endDate)
        {
            IMultiLineMoScheduleService service = MFGServiceFactory.GetService<IMultiLineMoScheduleService>(ctx);

            try
            {
                // starDate and endDate are passed in that order with no check that the start comes
                // before the end. An inverted range reaches the service as is.
                return service.GetMoEInfo4Query(lineIds, ctx, starDate, endDate);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取排产信息
        /// </summary>
        public static IOperationResult DoMoScheduling(MoSchedulingOption schedulingOption, Context ctx)
        {
            IMultiLineMoScheduleService service = MFGServiceFactory.GetService<IMultiLineMoScheduleService>(ctx);

            try
            {
                // The whole option object goes to the service, and no field of it is read or
                // validated here.
                return service.DoMoScheduling(schedulingOption, ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 已排删除
        /// </summary>
        public static IOperationResult MoScheduledDelete(List<DynamicObject> selectRows, DateTime reScheduleDate, Context ctx)
        {
            IMultiLineMoScheduleService service = MFGServiceFactory.GetService<IMultiLineMoScheduleService>(ctx);

            try
            {
                // The selected rows and reScheduleDate are forwarded together. The result object
                // is the only report back to the caller of what was deleted.
                return service.MoScheduledDelete(selectRows, reScheduleDate, ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 删除再排数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="detailEntrySelect">再排数据</param>
        /// <param name="IsAdjust">是否是排程调整</param>
        /// <returns></returns>
        public static IOperationResult DeleteReScheduledData(Context ctx, Dictionary<long, IGrouping<long, Kingdee.BOS.Orm.DataEntity.DynamicObject>> detailEntrySelect, bool IsAdjust)
        {
            IMultiLineMoScheduleService service = MFGServiceFactory.GetService<IMultiLineMoScheduleService>(ctx);

            try
            {
                // Each dictionary value is a group of rows that carries its own long key. The
                // dictionary and the IsAdjust flag are forwarded without regrouping.
                return service.DeleteReScheduledData(ctx, detailEntrySelect, IsAdjust);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据层级关系更新锁定状态
        /// </summary>
        public static void UpdateLockFieldInDB(Context ctx, List<String> scheduledRowId, int IsLock)
        {
            IMultiLineMoScheduleService service = MFGServiceFactory.GetService<IMultiLineMoScheduleService>(ctx);

            try
            {
                // This call returns nothing, so a failed update shows up only as an exception,
                // raised after the finally block closes the service. IsLock is an int, not a bool,
                // and is passed with no range check.
                service.UpdateLockFieldInDB(ctx, scheduledRowId, IsLock);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 生产日报查询
        /// </summary>
        public static DynamicObjectCollection MoDailyScheduleDetail(Kingdee.K3.Core.MFG.PRD.SrcOrderSchedule.DailyScheduleDetailOption dailyScheDetailOpt, Context ctx)
        {
            IMultiLineMoScheduleService service = MFGServiceFactory.GetService<IMultiLineMoScheduleService>(ctx);

            try
            {
                // The option object is forwarded whole, and the collection the service builds is
                // returned as is.
                return service.MoDailyScheduleDetail(dailyScheDetailOpt, ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取所选排程调整数据（仅保存需要被调整的数据）
        /// </summary>
        public static DynamicObjectCollection GetMoScheduleAdjustData(MoLineScheduleAdjustOption moLineScheduleAdjustOption, Context ctx)
        {
            IMultiLineMoScheduleService service = MFGServiceFactory.GetService<IMultiLineMoScheduleService>(ctx);

            try
            {
                // The adjust option is forwarded whole. Only the rows the service selects for
                // adjustment come back.
                return service.GetMoScheduleAdjustData(moLineScheduleAdjustOption, ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 保存流程路径变更信息
        /// </summary>
        /// <param name="lineChangeOpt"></param>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static IOperationResult SaveLineChangeEntity(LineChangeOption lineChangeOpt, Context ctx)
        {
            IMultiLineMoScheduleService service = MFGServiceFactory.GetService<IMultiLineMoScheduleService>(ctx);

            try
            {
                // The change option object is forwarded unchanged, and the service's
                // IOperationResult is returned to the caller.
                return service.SaveLineChangeEntity(lineChangeOpt,ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据报表查询的npm出来的数据获取排程结果
        /// </summary>
        /// <param name="option"></param>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static List<DynamicObject> GetLinesByQueryOption(MoSchedulDetailOption option, Context ctx)
        {
            IMultiLineMoScheduleService service = MFGServiceFactory.GetService<IMultiLineMoScheduleService>(ctx);

            try
            {
                // The service returns a plain List of DynamicObject here rather than a
                // DynamicObjectCollection, and it is returned without conversion.
                return service.GetLinesByQueryOption(option, ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取下达执行时的排产数据
        /// </summary>
        /// <returns></returns>
        public static IOperationResult GetMoScheduleDatasForOnline(Context ctx, MulScheduleIssueOption queryOption)
        {
            IMultiLineMoScheduleService service = MFGServiceFactory.GetService<IMultiLineMoScheduleService>(ctx);

            try
            {
                // Unlike most methods in this class, this one takes ctx first and the option
                // second, matching the service signature.
                return service.GetMoScheduleDatasForOnline(ctx, queryOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取已执行排产数据
        /// </summary>
        /// <param name="scheduleDetailRowIdStr"></param>
        /// <returns></returns>
        public static List<DynamicObject> GetMoScheduleDetailExecutedData(Context ctx, List<string> scheduleDetailRowIdStr)
        {
            IMultiLineMoScheduleService service = MFGServiceFactory.GetService<IMultiLineMoScheduleService>(ctx);

            try
            {
                // Row ids are strings, and the list is forwarded without parsing or removing
                // duplicates.
                return service.GetMoScheduleDetailExecutedData(ctx, scheduleDetailRowIdStr);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

    }

}
