/*
 * Static wrappers for the work-calendar service, covering calendar checks, creation, update and
 * extension, lookups of linked calendars and tree data, work-day queries and work-date
 * calculation. Each method takes an ICalendarService from MFGServiceFactory.GetCalendarService for
 * the given context. It makes exactly one call, returns that call's result unchanged, and closes
 * the service in finally even when the call throws. No state is kept here, and the helper enforces
 * no call order between methods.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.ENG;
using Kingdee.K3.Core.MFG.ENG.Calendar;
using Kingdee.K3.Core.MFG.ENG.ParamOption;
using Kingdee.K3.Core.MFG.EnumConst;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
    public static class CalendarServiceHelper
    {
        /// <summary>
        /// 通过工作日历生成的班制计算结果检查是否能生成班次
        /// </summary>
        /// <param name="ctx">当前上下文</param>
        /// <param name="operateCode">表示是哪个界面调用:1:工作中心,2:资源,3:员工</param>
        /// <param name="lRuleId">规则ID，格式：ID1,ID2,ID3,ID4</param>
        /// <param name="lstCalData">生成的班制日历数据</param>
        /// <param name="useOrg">使用组织</param>
        /// <returns>所有的错误信息</returns>
        public static IOperationResult CheckCreateCalendarShift(Context ctx, int operateCode, long lRuleId, List<DynamicObject> lstCalData, DynamicObject useOrg)
        {
            ICalendarService service = MFGServiceFactory.GetCalendarService(ctx);
            IOperationResult result;
            try
            {
                // operateCode and lRuleId are plain numbers passed straight through; no range
                // check on them is made here.
                result = service.CheckCreateCalendarShift(ctx, operateCode, lRuleId, lstCalData, useOrg);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 创建生成日历
        /// </summary>
        public static void CreateCalendar(Context ctx, CreateCalendarOption option)
        {
            ICalendarService service = MFGServiceFactory.GetCalendarService(ctx);
            try
            {
                // CreateCalendar, UpdateCalendar and ExtendCalendar all take a
                // CreateCalendarOption and return nothing, so the method chosen is the only thing
                // telling the service which action to perform.
                service.CreateCalendar(ctx, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新生成日历
        /// </summary>
        public static void UpdateCalendar(Context ctx, CreateCalendarOption option)
        {
            ICalendarService service = MFGServiceFactory.GetCalendarService(ctx);
            try
            {
                // Any failure surfaces only as an exception, since there is no return value.
                service.UpdateCalendar(ctx, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 延长日历
        /// </summary>
        public static void ExtendCalendar(Context ctx, CreateCalendarOption option)
        {
            ICalendarService service = MFGServiceFactory.GetCalendarService(ctx);
            try
            {
                // Like the other two option-driven calls, this opens and closes its own service
                // rather than reusing one.
                service.ExtendCalendar(ctx, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取制造规则关联的工作日历
        /// </summary>
        /// <param name="ctx">当前上下文</param>
        /// <param name="lRuleId">制造规则ID</param>
        /// <param name="bRetriveDetail">是否取日期类型记录</param>
        /// <returns>返回工作日历</returns>
        public static List<DynamicObject> GetLinkWorkCalendars(Context ctx, long lRuleId, bool bRetriveDetail = false)
        {
            ICalendarService service = MFGServiceFactory.GetCalendarService(ctx);
            List<DynamicObject> result;
            try
            {
                // When a caller omits bRetriveDetail it defaults to false, and that false is what
                // the service receives.
                result = service.GetLinkWorkCalendars(ctx, lRuleId, bRetriveDetail);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 获取制造日历
        /// </summary>
        public static List<DynamicObject> GetLinkWorkCalendars(Context ctx, CreateCalendarOption calendarOption)
        {
            ICalendarService service = MFGServiceFactory.GetCalendarService(ctx);
            List<DynamicObject> result;
            try
            {
                // Overload keyed by a CreateCalendarOption instead of a rule id; C# overload
                // resolution picks it by argument type.
                result = service.GetLinkWorkCalendars(ctx, calendarOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 获取工作日历设置树列表数据（包括工作中心、计划员、生产技术员、物流员等等）
        /// </summary>
        /// <param name="ctx">当前上下文</param>
        /// <param name="bForceRefreshCache">是否强制刷新缓存</param>
        /// <returns>工作日历设置树列表数据</returns>
        public static WorkCalTreeData GetWorkCalendarSetupTreeData(Context ctx, bool bForceRefreshCache = false)
        {
            ICalendarService service = MFGServiceFactory.GetCalendarService(ctx);
            WorkCalTreeData result;
            try
            {
                // The third argument is fixed to true, so callers of this helper choose only
                // bForceRefreshCache, which defaults to false.
                result = service.GetWorkCalendarSetupTreeData(ctx, bForceRefreshCache, true);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 获取节点的自定义工作日历（班制类）数据
        /// </summary>
        /// <param name="ctx">当前上下文</param>
        /// <param name="calendarNodeData">节点的（资源/工作中心）信息</param>
        /// <param name="lStdCalendarId">标准的工作日历ID</param>
        /// <returns>节点的表示自定义工作日历（班制类）数据</returns>
        public static IEnumerable<DynamicObject> GetNodeCustomCalendarData(Context ctx, AbstractBaseDataView calendarNodeData, long lStdCalendarId)
        {
            ICalendarService service = MFGServiceFactory.GetCalendarService(ctx);
            IEnumerable<DynamicObject> result;
            try
            {
                // The node view and the standard calendar id are forwarded untouched; the result
                // is an IEnumerable, not a materialized list.
                result = service.GetNodeCustomCalendarData(ctx, calendarNodeData, lStdCalendarId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        public static void ClearPrivateShiftNoDiffCal(Context ctx)
        {
            // Takes only the context, so whatever is cleared is determined entirely by the service
            // and that context.
            ICalendarService service = MFGServiceFactory.GetCalendarService(ctx);
            try
            {
                service.ClearPrivateShiftNoDiffCal(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection GetResourceDiffQty(Context ctx, long resourceId, DateTime beginDate, DateTime endDate)
        {
            ICalendarService service = MFGServiceFactory.GetCalendarService(ctx);
            DynamicObjectCollection result;
            try
            {
                // beginDate and endDate are not checked against each other here; an inverted range
                // reaches the service as given.
                result = service.GetResourceDiffQty(ctx, resourceId, beginDate, endDate);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 获取工作结果
        /// </summary>
        /// <param name="ctx">当前上下文</param>
        /// <param name="lstFId">资源/工作中心</param>
        /// <param name="iTypeCode">范围：1工作日历、2资源、3工作中心</param>
        /// <param name="date">日期</param>
        /// <returns>工作日集合，使用WORK_ENTRY_FID、WORK_ENTRY_SEQ两个字段构建的虚拟主键</returns>
        public static DynamicObjectCollection GetIsWorkDay(Context ctx, List<long> lstFId, int iTypeCode, DateTime date)
        {
            ICalendarService service = MFGServiceFactory.GetCalendarService(ctx);
            DynamicObjectCollection result;
            try
            {
                // iTypeCode is an int here, while GetWorkCalendarData takes an enum for a similar
                // purpose; pass the raw value the service expects.
                result = service.GetIsWorkDay(ctx, lstFId, iTypeCode, date);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 计算工作日期
        /// </summary>
        /// <param name="ctx">当前上下文</param>
        /// <param name="lstCalRowData">工作日期计算数据</param>
        /// <returns>工作日期计算结果</returns>
        public static Dictionary<long, CalendarCalcResultRowInfo> CalculateWorkCalendarDate(Context ctx, List<CalendarCalcRowInfo> lstCalRowData)
        {
            ICalendarService service = MFGServiceFactory.GetCalendarService(ctx);
            Dictionary<long, CalendarCalcResultRowInfo> result;
            try
            {
                // The returned dictionary is keyed by long, and it comes back exactly as the
                // service built it.
                result = service.CalculateWorkCalendarDate(ctx, lstCalRowData);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// The enum type is written with its full namespace, so no extra using directive is needed
        /// for it.
        /// </summary>
        public static DynamicObject GetWorkCalendarData(Context ctx, long lFId, Kingdee.K3.Core.MFG.EnumConst.Enums.Enu_CalendarOwnerLayerType iTypeCode)
        {
            ICalendarService service = MFGServiceFactory.GetCalendarService(ctx);
            DynamicObject result;
            try
            {
                result = service.GetWorkCalendarData(ctx, lFId, iTypeCode);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 根据资源与工作中心获取工作日历
        /// </summary>
        /// <param name="ctx">服务上下文</param>
        /// <param name="eqmId">资源ID</param>
        /// <param name="wcId">工作中心ID</param>
        /// <returns>工作日历ID</returns>
        public static long GetWorkCalendar(Context ctx, long eqmId, long wcId)
        {
            ICalendarService service = MFGServiceFactory.GetCalendarService(ctx);
            long result;
            try
            {
                // Returns a bare long, which callers receive unchanged from the service.
                result = service.GetWorkCalendar(ctx, eqmId, wcId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        public static DynamicObject GetWorkDateEntityRowByEqmAndDate(Context ctx, long eqmId, long wcId, DateTime date)
        {
            ICalendarService service = MFGServiceFactory.GetCalendarService(ctx);
            DynamicObject result;
            try
            {
                // Combines resource id, work-center id and a date into one lookup; a single
                // DynamicObject row comes back as returned by the service.
                result = service.GetWorkDateEntityRowByEqmAndDate(ctx, eqmId, wcId, date);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }
    }
}
