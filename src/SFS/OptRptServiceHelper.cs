/*
 * Provides static reads over operation report bills: details by barcode or filter values, employee
 * lists per report entry, inspection IDs per entry, reports by user and date range, and control
 * status per entry. Each method fetches an IOptRptService from MFGServiceFactory, forwards its
 * arguments, and closes the service in a finally block.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFS;
using Kingdee.K3.MFG.SFS.Common.Core.DTO;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.SFS
{
    public class OptRptServiceHelper
    {
        /// <summary>
        /// 根据如下条件获取报工列表
        /// </summary>
        /// <param name="barCode">工序计划条码（优先级最高，其余过滤选项以及忽略）</param>
        /// <param name="userId">报工条码对应的工号</param>
        /// <param name="createUserId">报工条码制单人</param>
        /// <param name="dayPeriod">报工条码日期 0-当天 1-昨天 2-前天</param>
        /// <param name="doucmentState">报工条码工序计划条码状态 ReportState 标准</param>
        /// <param name="isBatch">是否辨别报工分类</param>
        /// <returns></returns>
        public static List<DynamicObject> GetOptRptDetails4PDAService(Context ctx, string barCode, long userId, long createUserId, int dayPeriod, string doucmentState, Boolean isBatch)
        {
            IOptRptService service = MFGServiceFactory.GetService<IOptRptService>(ctx);
            try
            {
                // All seven filter values are forwarded at once. The barCode priority described in
                // the parameter notes is applied in the service, since this wrapper holds no
                // filtering logic.
                return service.GetOptRptDetails4PDAService(ctx, barCode, userId, createUserId, dayPeriod, doucmentState, isBatch);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 根据报工单分录内码，获取设备人员列表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="entryIds">报工单分录内码</param>
        /// <returns></returns>
        public static Dictionary<long, List<string>> GetOptRptEmpList4PDAService(Context ctx, List<long> entryIds)
        {
            IOptRptService service = MFGServiceFactory.GetService<IOptRptService>(ctx);
            try
            {
                // The service's dictionary is returned unchanged. No empty lists are added for IDs
                // the service leaves out.
                return service.GetOptRptEmpList4PDAService(ctx, entryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 根据报工单分录FEntityID获取检验ID
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="entryIds"></param>
        /// <returns></returns>
        public static Dictionary<long, long> GetInspcetIdByRptEntryId(Context ctx, List<long> entryIds)
        {
            IOptRptService service = MFGServiceFactory.GetService<IOptRptService>(ctx);
            try
            {
                // As in GetOptRptEmpList4PDAService, an ID list goes in and a dictionary keyed by
                // long comes back untouched. Each lookup opens its own service.
                return service.GetInspcetIdByRptEntryId(ctx, entryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取报工列表
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="userId">工号</param>
        /// <param name="beginDate">开始日期</param>
        /// <param name="endDate">结束日期</param>
        /// <returns></returns>
        public static List<DynamicObject> GetReportInfo4PDAService(Context ctx, long userId, string beginDate, string endDate)
        {
            IOptRptService service = MFGServiceFactory.GetService<IOptRptService>(ctx);
            try
            {
                // The dates travel as strings, so any parsing or format check happens in the
                // service. This wrapper accepts any text.
                return service.GetReportInfo4PDAService(ctx, userId, beginDate, endDate);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取人工报工单控制状态
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="optRptEntryIds">人工报工单分录内码</param>
        /// <returns></returns>
        public static List<RptInspectInfoDTO> GetOptRptBillControlStatus(Context ctx, List<long> optRptEntryIds)
        {
            IOptRptService service = MFGServiceFactory.GetService<IOptRptService>(ctx);
            try
            {
                // An empty ID list is forwarded rather than short-circuited, and the list of
                // RptInspectInfoDTO comes straight back from the service.
                return service.GetOptRptBillControlStatus(ctx, optRptEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
