/*
 * Wraps the scheduling workbench operations on IMoSchedulingService: loading data for the
 * workbench tabs, running the scheduling algorithm, and updating or mapping scheduled rows. Each
 * method fetches the service from MFGServiceFactory, forwards its arguments in the order the
 * service signature expects, and closes the service in a finally block so it is released even when
 * the call throws. The class is not static but has only static methods and no fields, so an
 * instance carries nothing and calls share no state. Several methods take the context last rather
 * than first, matching the service methods they forward to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kingdee.BOS;
using Kingdee.BOS.App.Core;
using Kingdee.BOS.Core;
using Kingdee.BOS.Core.Bill;
using Kingdee.BOS.Core.BusinessFlow;
using Kingdee.BOS.Core.BusinessRule;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Interaction;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.ElementService;
using Kingdee.BOS.Core.Metadata.EntityElement;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.Core.Metadata.FormElement;
using Kingdee.BOS.Core.Metadata.OperationElement;
using Kingdee.BOS.Core.Metadata.ServiceOperationElement;
using Kingdee.BOS.Core.Msg;
using Kingdee.BOS.Core.Organization;
using Kingdee.BOS.Core.SqlBuilder;
using Kingdee.BOS.DataEntity;
using Kingdee.BOS.Log;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using Kingdee.BOS.Orm.Utils;
using Kingdee.BOS.ServiceFacade;
using Kingdee.BOS.ServiceHelper;
using Kingdee.BOS.ServiceHelper.BusinessFlow;
using Kingdee.BOS.ServiceHelper.Deploy.Validation;
using Kingdee.BOS.ServiceHelper.Orm;
using Kingdee.BOS.Util;
using Kingdee.BOS.WebApi.ServicesStub;
using Kingdee.K3.Core.BD;
using Kingdee.K3.Core.BD.ServiceArgs;
using Kingdee.K3.Core.MFG.ENG.ParamOption;
using Kingdee.K3.Core.MFG.ENG.ReqraisingSupplyCompute;
using Kingdee.K3.Core.MFG.PLN.ParamOption;
using Kingdee.K3.Core.MFG.PRD;
using Kingdee.K3.Core.MFG.PRD.ParamOption;
using Kingdee.K3.Core.MFG.PRD.MOScheduling;
using Kingdee.K3.Core.MFG.PRD.PRDReport;
using Kingdee.K3.Core.MFG.SFC;
using Kingdee.K3.Core.MFG.SFS.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PRD;
using Kingdee.K3.MFG.ServiceHelper;
using Kingdee.K3.MFG.ServiceHelper.PRD;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    /// <summary>
    /// 排程工作台相关
    /// </summary>
    public class MoSchedulingServiceHelper
    {
        /// <summary>
        /// dateTime and productLine go to the service unchanged; whether the time part of dateTime
        /// matters is decided there.
        /// </summary>
        public static DynamicObjectCollection GetDailyLoad(Context ctx, DateTime dateTime, long productLine)
        {
            IMoSchedulingService service = MFGServiceFactory.GetService<IMoSchedulingService>(ctx);
            try
            {
                return service.GetDailyLoad(ctx, dateTime, productLine);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// The argument order is ids, line id, then ctx last. The entry ids are strings here, not
        /// longs, and are passed through without conversion.
        /// </summary>
        public static IOperationResult GetMoEInfo4SchedulingTab(List<string> moEntryIds, long ProductionLineId, Context ctx)
        {
            IMoSchedulingService service = MFGServiceFactory.GetService<IMoSchedulingService>(ctx);
            try
            {
                return service.GetMoEInfo4SchedulingTab(moEntryIds, ProductionLineId, ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// Unlike the scheduling tab lookup, this one takes no entry ids, only the production line
        /// id, so the service chooses the rows from that id and the context alone.
        /// </summary>
        public static IOperationResult GetMoEInfo4ScheduledTab(long ProductionLineId, Context ctx)
        {
            IMoSchedulingService service = MFGServiceFactory.GetService<IMoSchedulingService>(ctx);
            try
            {
                return service.GetMoEInfo4ScheduledTab(ProductionLineId, ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 排程算法
        /// </summary>
        /// <param name="schedulingOption">排程参数</param>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static IOperationResult DoMoScheduling(MoSchedulingOption schedulingOption, Context ctx)
        {
            // schedulingOption carries every input of the run. The operation result is produced
            // while the service is still open and is returned after the finally block has closed
            // the service.
            IMoSchedulingService service = MFGServiceFactory.GetService<IMoSchedulingService>(ctx);
            try
            {
                return service.DoMoScheduling(schedulingOption, ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// Each tuple holds four long ids, and the returned dictionary is keyed by a long. This
        /// wrapper does not interpret either; it only relays them.
        /// </summary>
        public static Dictionary<long, UnitConvert> GetUnitConvertRate(List<Tuple<long, long, long, long>> lstIds, Context ctx)
        {
            IMoSchedulingService service = MFGServiceFactory.GetService<IMoSchedulingService>(ctx);
            try
            {
                return service.GetUnitConvertRate(lstIds, ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// The dictionary values are groupings of DynamicObject rows, each with its own long key.
        /// They are passed to the service without being enumerated or regrouped here.
        /// </summary>
        public static IOperationResult DeleteReScheduledData(Context ctx, Dictionary<long, System.Linq.IGrouping<long, DynamicObject>> detailEntrySelect)
        {
            IMoSchedulingService service = MFGServiceFactory.GetService<IMoSchedulingService>(ctx);
            try
            {
                return service.DeleteReScheduledData(ctx, detailEntrySelect);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// IsLock is an int rather than a bool, and the row ids are strings; both go to the service
        /// as given. The method returns nothing, so a failed update shows only as an exception.
        /// </summary>
        public static void UpdateLockFieldInDB(Context ctx, List<string> scheduledRowId, int IsLock)
        {
            IMoSchedulingService service = MFGServiceFactory.GetService<IMoSchedulingService>(ctx);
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
        /// The method returns nothing, so any result of the mapping can reach the caller only
        /// through the three objects passed in or through the service's own side effects. entityKey
        /// is forwarded as given.
        /// </summary>
        public static void EntryMappingFun(Context ctx, DynamicObject scheduleObj, DynamicObject moObj, DynamicObject moEntryObj, string entityKey)
        {
            IMoSchedulingService service = MFGServiceFactory.GetService<IMoSchedulingService>(ctx);
            try
            {
                service.EntryMappingFun(ctx, scheduleObj, moObj, moEntryObj, entityKey);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
