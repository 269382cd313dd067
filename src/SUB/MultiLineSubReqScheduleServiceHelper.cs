/*
 * Gives static access to the multi-line scheduling service for load, tab and adjustment queries
 * and for scheduling, deletion, locking and line-change operations. Each method gets an
 * IMultiLineSubReqScheduleService from MFGServiceFactory and forwards its arguments in the
 * service's own parameter order. It then closes the service in a finally block, so the instance is
 * released even if the call throws. The class is static and holds no state, so a result from one
 * call reaches another only through the caller.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.SUB.SubScheduling;
using Kingdee.K3.Core.MFG.SUB.SUBLine;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SUB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Kingdee.K3.MFG.ServiceHelper.SUB
{
    /// <summary>
    /// 多线排程功能服务帮助类
    /// </summary>
    public static class MultiLineSubReqScheduleServiceHelper
    {
        /// <summary>
        /// ctx comes first here but last in most of the other methods, matching each service
        /// method's signature. A new wrapper must follow the service's argument order.
        /// </summary>
        public static DynamicObjectCollection GetDailyLoad(Context ctx, DateTime dateTime, List<long> lineIds)
        {
            IMultiLineSubReqScheduleService service = MFGServiceFactory.GetService<IMultiLineSubReqScheduleService>(ctx);
            try
            {
                return service.GetDailyLoad(ctx, dateTime, lineIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Entry ids arrive as strings here, while the scheduled-tab and line-tab lookups take long
        /// ids.
        /// </summary>
        public static IOperationResult GetSubEInfo4SchedulingTab(List<string> subEntryIds, Context ctx)
        {
            IMultiLineSubReqScheduleService service = MFGServiceFactory.GetService<IMultiLineSubReqScheduleService>(ctx);
            try
            {
                return service.GetSubEInfo4SchedulingTab(subEntryIds, ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Two id lists go in and one list of ids comes back. Both lists are forwarded unchanged,
        /// so the service decides how an empty or null list is handled.
        /// </summary>
        public static List<long> GetLinesByMainMtrlId(List<long> mainMtrlIds, List<long> workIds, Context ctx)
        {
            IMultiLineSubReqScheduleService service = MFGServiceFactory.GetService<IMultiLineSubReqScheduleService>(ctx);
            try
            {
                return service.GetLinesByMainMtrlId(mainMtrlIds, workIds, ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        public static IOperationResult GetSubEInfo4ScheduledTab(List<long> mainMtrlIds, Context ctx)
        {
            IMultiLineSubReqScheduleService service = MFGServiceFactory.GetService<IMultiLineSubReqScheduleService>(ctx);
            try
            {
                return service.GetSubEInfo4ScheduledTab(mainMtrlIds, ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection GetSubEInfo4LineTab(List<long> lineIds, Context ctx)
        {
            IMultiLineSubReqScheduleService service = MFGServiceFactory.GetService<IMultiLineSubReqScheduleService>(ctx);
            try
            {
                return service.GetSubEInfo4LineTab(lineIds, ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// reScheduleDate is forwarded together with the selected rows, and the helper does not
        /// check that any rows are present.
        /// </summary>
        public static IOperationResult SubScheduledDelete(List<DynamicObject> selectRows, DateTime reScheduleDate, Context ctx)
        {
            IMultiLineSubReqScheduleService service = MFGServiceFactory.GetService<IMultiLineSubReqScheduleService>(ctx);
            try
            {
                return service.SubScheduledDelete(selectRows, reScheduleDate, ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// All scheduling input travels in the single SubSchedulingOption object, and results and
        /// errors come back through the IOperationResult.
        /// </summary>
        public static IOperationResult DoSubScheduling(SubSchedulingOption schedulingOption, Context ctx)
        {
            IMultiLineSubReqScheduleService service = MFGServiceFactory.GetService<IMultiLineSubReqScheduleService>(ctx);
            try
            {
                return service.DoSubScheduling(schedulingOption, ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The selection arrives already grouped, as a dictionary keyed by long whose values are
        /// long-keyed groupings of DynamicObjects. IsAdjust is passed through as given.
        /// </summary>
        public static IOperationResult DeleteReScheduledData(Context ctx, Dictionary<long, IGrouping<long, DynamicObject>> detailEntrySelect, bool IsAdjust)
        {
            IMultiLineSubReqScheduleService service = MFGServiceFactory.GetService<IMultiLineSubReqScheduleService>(ctx);
            try
            {
                return service.DeleteReScheduledData(ctx, detailEntrySelect, IsAdjust);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// IsLock is an int rather than a bool and is passed on unchanged, so whatever value the
        /// caller supplies reaches the service.
        /// </summary>
        public static void UpdateLockFieldInDB(Context ctx, List<string> scheduledRowId, int IsLock)
        {
            IMultiLineSubReqScheduleService service = MFGServiceFactory.GetService<IMultiLineSubReqScheduleService>(ctx);
            try
            {
                service.UpdateLockFieldInDB(ctx, scheduledRowId, IsLock);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Unlike UpdateLockFieldInDB, which returns nothing, this returns IOperationResult, so
        /// line-change outcomes come back as a result object.
        /// </summary>
        public static IOperationResult SaveLineChangeEntity(LineChangeOption lineChangeOpt, Context ctx)
        {
            IMultiLineSubReqScheduleService service = MFGServiceFactory.GetService<IMultiLineSubReqScheduleService>(ctx);
            try
            {
                return service.SaveLineChangeEntity(lineChangeOpt, ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The adjustment criteria go in through SubLineScheduleAdjustOption, and the rows come
        /// back as a DynamicObjectCollection, forwarded unchanged.
        /// </summary>
        public static DynamicObjectCollection GetSubScheduleAdjustData(SubLineScheduleAdjustOption subLineScheduleAdjustOption, Context ctx)
        {
            IMultiLineSubReqScheduleService service = MFGServiceFactory.GetService<IMultiLineSubReqScheduleService>(ctx);
            try
            {
                return service.GetSubScheduleAdjustData(subLineScheduleAdjustOption, ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
