/*
 * Provides source-order scheduling data through ISrcOrderScheduleService: sales-order schedule
 * details, single-level BOM expansion, source material ids, daily schedule details, data for
 * checking dispatched quantities, and daily output figures. Each method obtains the service with
 * the generic GetService factory, makes one call with its arguments unchanged, and calls
 * CloseService in a finally block even when the call throws. No state is kept between calls, so
 * the methods are independent of one another.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using Kingdee.K3.Core.MFG.ENG.ParamOption;
using Kingdee.K3.Core.MFG.PRD.SrcOrderSchedule;
using Kingdee.K3.MFG.Contracts.PRD;
using Kingdee.K3.MFG.Contracts;
using System;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    /// <summary>
    /// 源单排产业务帮助类
    /// </summary>
    public class SrcOrderScheduleServiceHelper
    {
        /// <summary>
        /// 销售订单排产详情
        /// </summary>
        public static DynamicObjectCollection GetSalesOrderScheduleDetail(Context ctx, SrcOScheQueryOption queryOption)
        {
            ISrcOrderScheduleService service = MFGServiceFactory.GetService<ISrcOrderScheduleService>(ctx);

            try
            {
                return service.GetSalesOrderScheduleDetail(ctx, queryOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取BOM展开结果(只返回单阶展开结果)
        /// </summary>
        /// <param name="ctx">上下文</param> 
        /// <param name="sourceData">数据集</param>
        /// <param name="option">BOM展开参数集</param>
        public static List<DynamicObject> GetBomQueryForwardResult(Context ctx, List<DynamicObject> sourceData, MemBomExpandOption option)
        {
            ISrcOrderScheduleService service = MFGServiceFactory.GetService<ISrcOrderScheduleService>(ctx);

            try
            {
                // sourceData and option go to the service together; this helper expands nothing
                // itself, so the single-level limit rests with the service and the option.
                return service.GetBomQueryForwardResult(ctx, sourceData, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        ///<summary>
        /// 通过源单号获取源单的物料主键ID
        ///</summary>
        public static DynamicObjectCollection GetSrcOrderMaterialMasterId(Context ctx, List<string> srcBillNo)
        {
            ISrcOrderScheduleService service = MFGServiceFactory.GetService<ISrcOrderScheduleService>(ctx);

            try
            {
                // srcBillNo is a list of bill numbers as strings, forwarded without trimming or
                // de-duplication.
                return service.GetSrcOrderMaterialMasterId(ctx, srcBillNo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        ///<summary>
        /// 获取零代订单排产详情
        /// </summary>
        public static DynamicObjectCollection MoDailyScheduleDetail(DailyScheduleDetailOption dailyScheDetailOpt, Context ctx)
        {
            // Unlike the other methods, this one takes the option first and the context second,
            // and it forwards them to the service in that same order.
            ISrcOrderScheduleService service = MFGServiceFactory.GetService<ISrcOrderScheduleService>(ctx);

            try
            {
                return service.MoDailyScheduleDetail(dailyScheDetailOpt, ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取用于排产数量校验的数据(用于校验派工数量)
        /// </summary>
        public static DynamicObjectCollection GetData4ValidateScheduledQty(Context ctx,List<string> scheduledRowIds)
        {
            ISrcOrderScheduleService service = MFGServiceFactory.GetService<ISrcOrderScheduleService>(ctx);

            try
            {
                // scheduledRowIds are string keys; an empty list is passed through without any
                // check here.
                return service.GetData4ValidateScheduledQty(ctx, scheduledRowIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取日排产详情报表日产量所需的数据
        /// </summary>
        public static DynamicObjectCollection GetDailyOutQty(Context ctx, long productLineId,long materialId,DateTime currentDate)
        {
            ISrcOrderScheduleService service = MFGServiceFactory.GetService<ISrcOrderScheduleService>(ctx);

            try
            {
                // currentDate is forwarded with its time part intact, because the helper does no
                // truncation to a date.
                return service.GetDailyOutQty(ctx, productLineId, materialId, currentDate);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
