/*
 * Wraps the shop-floor execution common service as static calls. Each method fetches an
 * ISFCCommonService from MFGServiceFactory, passes its arguments and the same Context straight to
 * a service method, and closes the service in a finally block. The class has no fields, so calls
 * share no state and need no set order. Any lookup, validation or persistence happens inside the
 * service, never in this wrapper.
 */
using System;
using System.Collections.Generic;

using Kingdee.BOS;
using Kingdee.BOS.Core;
using Kingdee.BOS.Contracts;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Core.SqlBuilder;
using Kingdee.BOS.Util;
using Kingdee.BOS.DataEntity.Metadata.BusinessEntity.MobileSetting;
using Kingdee.BOS.Contracts.Report;
using Kingdee.BOS.Core.List.PlugIn.Args;
using Kingdee.BOS.Core.Bill.PlugIn;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Core.Validation;
using Kingdee.BOS.Core.Bill;
using Kingdee.BOS.Core.List;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using Kingdee.BOS.Core.DynamicForm.PlugIn.Args;
using Kingdee.BOS.Core.DynamicForm.Operation;
using Kingdee.BOS.Core.Metadata.FormElement;
using Kingdee.BOS.Core.Metadata;
using Kingdee.K3.Core.MFG.SFC.ParamOption;
using Kingdee.K3.Core.MFG.ENG.Calendar;

using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFC;
using Kingdee.K3.Core.SFC;
using Kingdee.K3.Core.SFC.Task;
using Kingdee.K3.Core.SFC.Report;
using Kingdee.K3.Core.MFG.MRP.ParamOption;
using Kingdee.K3.Core.MFG.MRP;
using Kingdee.K3.Core.MFG.PRD;
using Kingdee.K3.Core.MFG;
using Kingdee.K3.Core.MFG.ENG.Matroute;
using Kingdee.K3.Core.MFG.FormOpParameter;
using Kingdee.K3.Core.MFG.OP;
using Kingdee.K3.Core.MFG.PLN.OperPlan;
using Kingdee.K3.Core.MFG.PRD.PickMtrl;
using Kingdee.K3.Core.MFG.Common;
using Kingdee.K3.Core.MFG.EnumConst;

namespace Kingdee.K3.MFG.ServiceHelper.SFC
{
    /// <summary>
    /// 生产-车间执行SFC-公共服务协议
    /// </summary>
    public static class SFCCommonServiceHelper 
    {
        /// <summary>
        /// 是否返工生产订单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="rptBillEntryId">报工单分录ID</param>
        /// <returns>是否返工</returns>
        public static bool IsReworkMO(Context ctx, long rptBillEntryId)
        {
            // The service is fetched before the try. If GetService throws, no instance exists and
            // CloseService is not reached. Once it returns, the finally below runs on every path.
            ISFCCommonService service = MFGServiceFactory.GetService<ISFCCommonService>(ctx);
            try
            {
                // The return value is computed before the finally block runs. The caller gets the
                // service's answer after the service is closed, and an exception from the call
                // reaches the caller only after closing.
                return service.IsReworkMO(ctx, rptBillEntryId);
            }
            finally
            {
                // Closing in finally runs whether the call returned or threw. Without it, a
                // throwing call would leave the fetched service unclosed.
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判断是否最后一道工序
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="rptBillEntryId">报工单分录ID</param>
        /// <returns>是否最后一道工序</returns>
        public static bool IsLastOper(Context ctx, long rptBillEntryId)
        {
            ISFCCommonService service = MFGServiceFactory.GetService<ISFCCommonService>(ctx);
            try
            {
                // Uses the same fetch, call and close steps as IsReworkMO. The entry ID is not
                // checked here, so zero or unknown IDs are handled only by the service.
                return service.IsLastOper(ctx, rptBillEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判断是否需要显示人机料规则
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="userID">报工人/资源绑定人id</param>
        /// <param name="formId">报工界面formid /资源绑定界面formid/小旋钮报工界面formid</param>
        /// <param name="buttonName">报工触发按钮名称</param>
        /// <returns></returns>
        public static bool IsSelectHMIParm(Context ctx, string userID, string formId, string buttonName)
        {
            ISFCCommonService service = MFGServiceFactory.GetService<ISFCCommonService>(ctx);
            try
            {
                // All four arguments, including the button name, are forwarded as given. The
                // wrapper neither trims them nor checks them for null.
                return service.IsSelectHMIParm(ctx, userID, formId, buttonName);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取工序质检结论
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="key"></param>
        /// <param name="kdCText"></param>
        /// <returns></returns>
        public static string GetSpecResult(Context ctx, string key, string kdCText)
        {
            ISFCCommonService service = MFGServiceFactory.GetService<ISFCCommonService>(ctx);
            try
            {
                // key and kdCText reach the service unchanged, and whatever string comes back,
                // null included, is returned as is.
                return service.GetSpecResult(ctx, key, kdCText);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取所有生产类型
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public static Dictionary<string, DynamicObject> GetAllMoBillType(Context ctx, string filter = "")
        {
            ISFCCommonService service = MFGServiceFactory.GetService<ISFCCommonService>(ctx);
            try
            {
                // When filter is omitted, its declared default is what the service receives. The
                // dictionary returned is the service's own object, handed back without copying.
                return service.GetAllMoBillType(ctx, filter);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        ///  开启班组计划网控
        /// </summary>
        /// <param name="ctx"></param> 
        /// <returns>状态和提示</returns>
        public static Kingdee.BOS.Core.NetworkCtrl.NetworkCtrlResult StartScheduleNetCtrl(Context ctx, string interId, string scheduleName)
        {
            ISFCCommonService service = MFGServiceFactory.GetService<ISFCCommonService>(ctx);
            try
            {
                // This and ClearAndStartScheduleNetCtrl differ only in which service method they
                // call. Both return the service's NetworkCtrlResult unchanged.
                return service.StartScheduleNetCtrl(ctx, interId, scheduleName);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        ///  清理和开启班组计划网控
        /// </summary>
        /// <param name="ctx"></param> 
        /// <returns>状态和提示</returns>
        public static Kingdee.BOS.Core.NetworkCtrl.NetworkCtrlResult ClearAndStartScheduleNetCtrl(Context ctx, string interId, string scheduleName)
        {
            ISFCCommonService service = MFGServiceFactory.GetService<ISFCCommonService>(ctx);
            try
            {
                // Calls the clearing variant. The wrapper keeps no record of controls opened
                // through StartScheduleNetCtrl, so any pairing of the two is left to the service
                // and its callers.
                return service.ClearAndStartScheduleNetCtrl(ctx, interId, scheduleName);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过班次获取日期对应明确班次
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="timeZoneSettings">班次</param>
        /// <param name="day">要查询的时间</param>
        /// <returns></returns>
        public static List<SFCTimeZoneField> GetTimeZoneField(Context ctx, List<SFCTimeZoneSetting> timeZoneSettings, DateTime day)
        {
            ISFCCommonService service = MFGServiceFactory.GetService<ISFCCommonService>(ctx);
            try
            {
                // The shift settings list and the day are forwarded together, and the list
                // returned comes straight from the service.
                return service.GetTimeZoneField(ctx, timeZoneSettings, day);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过领料单子行，生成退料单
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="mtrlEntryIds">pickmtrlmatersialentry.fentryid</param>
        public static void GenMtrlReturnBills(Context ctx, List<long> mtrlEntryIds)
        {
            ISFCCommonService service = MFGServiceFactory.GetService<ISFCCommonService>(ctx);
            try
            {
                // Nothing is returned, so a failure shows only as an exception from the service.
                // That exception still passes through the finally that closes it.
                service.GenMtrlReturnBills(ctx, mtrlEntryIds);

            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 计算实际耗用时间
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="param">日历参数</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <returns></returns>
        public static double CalculateActualTime(Context ctx, CalendarParameter param, DateTime startTime, DateTime endTime)
        {
            ISFCCommonService service = MFGServiceFactory.GetService<ISFCCommonService>(ctx);
            try
            {
                // The service method called is CalculateNeedDeducTime, with the same calendar
                // parameter and start and end times. Its double result is returned unchanged.
                return service.CalculateNeedDeducTime(ctx, param, startTime, endTime);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
