/*
 * Gives static access to IOperationReportService for operation reports. It covers reading
 * operation-plan operations, production-order entries and operation characteristics; computing
 * report quantities; updating production-order statuses and report dates; and generating or
 * deleting barcode and packaging data. Every member follows one pattern: get a service from
 * MFGServiceFactory.GetOperationReportService for the context, make exactly one call, and close
 * the service in a finally block so it is released even when the call throws. No member in this
 * class checks or transforms arguments or results, so nulls and empty lists reach the service
 * unchanged.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.SFC.ParamOption;
using Kingdee.K3.MFG.Contracts;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.SFC
{
    public static class OperationReportServiceHelper
    {
        /// <summary>
        /// 获取工序计划工序信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstOptPlanOptId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetOptPlanOptInfo(Context ctx, List<long> lstOptPlanOptId)
        {
            // Batch form of the lookup: a list of ids in, one collection out. The overload below
            // takes a single id and returns a single object.
            Contracts.SFC.IOperationReportService service = Contracts.MFGServiceFactory.GetOperationReportService(ctx);
            try
            {
                return service.GetOptPlanOptInfo(ctx, lstOptPlanOptId);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }
        /// <summary>
        /// 根据id获取工序计划工序信息
        /// </summary>
        /// <param name="optPlanOptId"></param>
        /// <returns></returns>
        public static DynamicObject GetOptPlanOptInfo(Context ctx, long optPlanOptId)
        {
            Contracts.SFC.IOperationReportService service = Contracts.MFGServiceFactory.GetOperationReportService(ctx);
            try
            {
                // Overload for one id. Whatever the service returns is handed back without a null
                // check.
                return service.GetOptPlanOptInfo(ctx, optPlanOptId);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }

        /// <summary>
        /// 从计划中获取下机数量、下机合格品数、生产汇报数量、汇报合格品数量、完工数量、完工合格品数量、需求数量
        /// </summary>
        public static Dictionary<string, decimal> CalcOptRptActQty(Context ctx, DynamicObject OptRptOptInfo)
        {
            Contracts.SFC.IOperationReportService service = Contracts.MFGServiceFactory.GetOperationReportService(ctx);
            try
            {
                // The returned dictionary maps quantity names to values. Its keys are set by the
                // service and not checked here, so callers look up the key they need.
                return service.CalcOptRptActQty(ctx, OptRptOptInfo);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }
        /// <summary>
        /// 从确认单中计算实际作业数量
        /// </summary>
        public static Dictionary<string, decimal> CalcOptRptActQty4Pushed(Context ctx, DynamicObject OptRptOptInfo)
        {
            Contracts.SFC.IOperationReportService service = Contracts.MFGServiceFactory.GetOperationReportService(ctx);
            try
            {
                // Same argument and result type as CalcOptRptActQty, but it forwards to the
                // service's CalcOptRptActQty4Pushed rather than CalcOptRptActQty.
                return service.CalcOptRptActQty4Pushed(ctx, OptRptOptInfo);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }
        /// <summary>
        /// 获取工艺路线资源信息
        /// </summary>
        /// <param name="OptPlanId">工序计划单内码</param>
        /// <returns></returns>
        [Obsolete("该方法已废弃，请使用返回类型为DynamicObject的方法GetOptPlanOptInfo")]
        public static DynamicObject GetOptPlanRelName(Context ctx, long OptPlanId, string seqNumber, int operNumber)
        {
            // Marked Obsolete and pointing callers to GetOptPlanOptInfo. Its body already forwards
            // to the same service method with the same arguments as GetOptPlanOptInfo(ctx,
            // OptPlanId, seqNumber, operNumber), so switching to that overload gives the same
            // result.
            Contracts.SFC.IOperationReportService service = Contracts.MFGServiceFactory.GetOperationReportService(ctx);
            try
            {
                return service.GetOptPlanOptInfo(ctx, OptPlanId, seqNumber, operNumber);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }
        /// <summary>
        /// 获取工艺路线资源信息
        /// </summary>
        /// <param name="OptPlanId">工序计划单内码</param>
        /// <returns></returns>
        public static DynamicObject GetOptPlanOptInfo(Context ctx, long OptPlanId, string seqNumber, int operNumber)
        {
            Contracts.SFC.IOperationReportService service = Contracts.MFGServiceFactory.GetOperationReportService(ctx);
            try
            {
                // Identifies the operation by plan id plus a string seqNumber and an int
                // operNumber. GetOperNameByMOId and GetOptPlanOptInfoByMOEntryId take the same
                // pair after a different first id.
                return service.GetOptPlanOptInfo(ctx, OptPlanId, seqNumber, operNumber);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }

        /// <summary>
        /// 获取计划单内码
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="MoId"></param>
        /// <param name="MoEntryId"></param>
        /// <returns></returns>
        public static long GetOptPlanByMoEntry(Context ctx, long MoId, long MoEntryId)
        {
            Contracts.SFC.IOperationReportService service = Contracts.MFGServiceFactory.GetOperationReportService(ctx);
            try
            {
                // Returns the service's long for MoId and MoEntryId; this helper applies no
                // default of its own.
                return service.GetOptPlanByMoEntry(ctx, MoId, MoEntryId);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }

        /// <summary>
        /// 更新生产订单汇报状态
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="MoEntryId"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public static bool SetMoEntryStatusById(Context ctx, long MoEntryId, string status)
        {
            Contracts.SFC.IOperationReportService service = Contracts.MFGServiceFactory.GetOperationReportService(ctx);
            try
            {
                // Only MoEntryId is sent here, whereas SetMoCoPrdStatus below also sends MoId. The
                // bool from the service is returned untouched for the caller to act on.
                return service.SetMoEntryStatusById(ctx, MoEntryId, status);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }

        /// <summary>
        /// 获取生产订单子单据体集合信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstMoEntryId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetMoEntryCol(Context ctx, List<long> lstMoEntryId)
        {
            Contracts.SFC.IOperationReportService service = Contracts.MFGServiceFactory.GetOperationReportService(ctx);
            try
            {
                // List counterpart of GetMoEntryInfo: many entry ids go in and one collection
                // comes out.
                return service.GetMoEntryCol(ctx, lstMoEntryId);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }
        /// <summary>
        /// 获取生产订单子单据体
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="MoEntryId"></param>
        /// <returns></returns>
        public static DynamicObject GetMoEntryInfo(Context ctx, long MoEntryId)
        {
            Contracts.SFC.IOperationReportService service = Contracts.MFGServiceFactory.GetOperationReportService(ctx);
            try
            {
                // Single-entry lookup; the object is passed straight back from the service.
                return service.GetMoEntryInfo(ctx, MoEntryId);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }

        /// <summary>
        /// 更新生产订单汇报状态
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="MoId"></param>
        /// <param name="MoEntryId"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public static bool SetMoCoPrdStatus(Context ctx, long MoId, long MoEntryId, string status)
        {
            Contracts.SFC.IOperationReportService service = Contracts.MFGServiceFactory.GetOperationReportService(ctx);
            try
            {
                // Shares its summary with SetMoEntryStatusById, but it calls the service's
                // SetMoCoPrdStatus and identifies the row by both MoId and MoEntryId.
                return service.SetMoCoPrdStatus(ctx, MoId, MoEntryId, status);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }

        /// <summary>
        /// 获取工序特性
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="optPlanId"></param>
        /// <param name="seqNumber"></param>
        /// <param name="operNumber"></param>
        /// <returns></returns>
        public static OperCharacteristic GetOperCharacteristic(Context ctx, long optPlanId, string seqNumber, int operNumber)
        {
            Contracts.SFC.IOperationReportService service = Contracts.MFGServiceFactory.GetOperationReportService(ctx);
            try
            {
                // Returns an OperCharacteristic from the ParamOption namespace rather than a
                // DynamicObject. The operation is identified the same way as in GetOptPlanOptInfo
                // with plan id, seqNumber and operNumber.
                return service.GetOperCharacteristic(ctx, optPlanId, seqNumber, operNumber);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }

        /// <summary>
        /// 获取生产订单内码
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="MoId"></param>
        /// <param name="MoEntryId"></param>
        /// <returns></returns>
        public static long GetMainSeqMOIDByMoEntry(Context ctx, long MoId, long MoEntryId)
        {
            Contracts.SFC.IOperationReportService service = Contracts.MFGServiceFactory.GetOperationReportService(ctx);
            try
            {
                // Takes the same inputs as GetOptPlanByMoEntry but forwards to the service's
                // GetMainSeqMOIDByMoEntry instead.
                return service.GetMainSeqMOIDByMoEntry(ctx, MoId, MoEntryId);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }

        /// <summary>
        /// 获取工序计划相关信息带工序名称
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="moId">生产订单内码</param>
        /// <param name="seqNumber">主序工序号</param>
        /// <param name="operNumber">工序号</param>
        /// <returns>工序计划工序信息</returns>
        public static DynamicObject GetOperNameByMOId(Context ctx, long moId, string seqNumber, int operNumber)
        {
            Contracts.SFC.IOperationReportService service = Contracts.MFGServiceFactory.GetOperationReportService(ctx);
            try
            {
                // Looks up by production order id moId. GetOptPlanOptInfoByMOEntryId below uses an
                // order entry id with the same seqNumber and operNumber.
                return service.GetOperNameByMOId(ctx, moId, seqNumber, operNumber);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }

        /// <summary>
        /// 根据工序计划工序信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryId"></param>
        /// <param name="seqNumber"></param>
        /// <param name="operNumber"></param>
        /// <returns></returns>
        public static DynamicObject GetOptPlanOptInfoByMOEntryId(Context ctx, long moEntryId, string seqNumber, int operNumber)
        {
            Contracts.SFC.IOperationReportService service = Contracts.MFGServiceFactory.GetOperationReportService(ctx);
            try
            {
                // Same seqNumber and operNumber form as the other lookups, keyed by the order
                // entry id moEntryId.
                return service.GetOptPlanOptInfoByMOEntryId(ctx, moEntryId, seqNumber, operNumber);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }
        /// <summary>
        /// 根据工序计划工序id取值
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static DynamicObject GetOptPlanOptInfoById(Context ctx, long id)
        {
            Contracts.SFC.IOperationReportService service = Contracts.MFGServiceFactory.GetOperationReportService(ctx);
            try
            {
                // Takes one id like GetOptPlanOptInfo(ctx, long), but it calls the service's
                // GetOptPlanOptInfoById rather than GetOptPlanOptInfo.
                return service.GetOptPlanOptInfoById(ctx, id);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }

        /// <summary>
        /// 获取工艺路线报检方式
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="billNo"></param>
        /// <param name="seqNumber"></param>
        /// <param name="operNumber"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetCheckType(Context ctx, string billNo, long seqNumber, long operNumber)
        {
            Contracts.SFC.IOperationReportService service = Contracts.MFGServiceFactory.GetOperationReportService(ctx);
            try
            {
                // Here seqNumber and operNumber are both long, unlike the string seqNumber and int
                // operNumber of the other lookups, and the route is named by billNo rather than an
                // id. Callers holding a string seqNumber convert it before calling.
                return service.GetCheckType(ctx, billNo, seqNumber, operNumber);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }

        /// <summary>
        /// 根据子单据体内码带出调度组数据
        /// </summary>
        public static DynamicObjectCollection GetDispatchData(Context ctx, long entryId)
        {
            Contracts.SFC.IOperationReportService service = Contracts.MFGServiceFactory.GetOperationReportService(ctx);
            try
            {
                // entryId is passed as given, and the returned collection is the service's own.
                return service.GetDispatchData(ctx, entryId);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }

        /// <summary>
        /// 根据汇报单 判断汇报单数据是否需要校验
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="rptEntry"></param>
        /// <returns></returns>
        public static bool IsNeedValidate(Context ctx, DynamicObject rptEntry)
        {
            Contracts.SFC.IOperationReportService service = Contracts.MFGServiceFactory.GetOperationReportService(ctx);
            try
            {
                // The bool comes entirely from the service; this helper adds no validation rule of
                // its own.
                return service.IsNeedValidate(ctx, rptEntry);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }

        /// <summary>
        /// 根据工单行获取工序汇报单子表Id集合
        /// lstMoEntryId：工单行Id集合
        /// isMoeId：是否为工单内码 true:是 false:否
        /// </summary>
        public static List<long> GetOptRptEntryIdsByMOEntryID(Context ctx, List<long> lstMoEntryId, bool isMoeId = true)
        {
            Contracts.SFC.IOperationReportService service = Contracts.MFGServiceFactory.GetOperationReportService(ctx);
            try
            {
                // isMoeId defaults to true, so callers that omit it get the service's true case.
                // The flag is forwarded unchanged.
                return service.GetOptRptEntryIdsByMOEntryID(ctx, lstMoEntryId, isMoeId);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }
        /// <summary>
        /// 计算合格、不良对应的数量
        /// </summary>
        /// <param name="operEntry"></param>
        public static void CalcActivityQty(Context ctx, DynamicObject operEntry)
        {
            Contracts.SFC.IOperationReportService service = Contracts.MFGServiceFactory.GetOperationReportService(ctx);
            try
            {
                // Void: operEntry is handed to the service and nothing comes back from this
                // helper.
                service.CalcActivityQty(ctx, operEntry);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }

        /// <summary>
        /// Sends curTime and srcRptId to the service's UpdateSrcRptDate and returns nothing. The
        /// time is the caller's value and is not read from a clock here.
        /// </summary>
        public static void UpdateSrcRptDate(Context ctx, DateTime curTime, long srcRptId)
        {
            Contracts.SFC.IOperationReportService service = Contracts.MFGServiceFactory.GetOperationReportService(ctx);
            try
            {
                service.UpdateSrcRptDate(ctx, curTime, srcRptId);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }

        /// <summary>
        /// 获取延迟审核参数信息
        /// </summary>
        public static ReportDelayAuditParam GetRptDelayAuditData(Context ctx, List<long> lstRptIds, List<long> lstRptEntryIds)
        {
            Contracts.SFC.IOperationReportService service = Contracts.MFGServiceFactory.GetOperationReportService(ctx);
            try
            {
                // Report ids and report entry ids travel as two separate lists. The
                // ReportDelayAuditParam returned is built by the service.
                return service.GetRptDelayAuditData(ctx, lstRptIds, lstRptEntryIds);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }

        /// <summary>
        /// 生成工序汇报单条码数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="optRptIds"></param>
        /// <param name="snIdAndTrackNumberProcessDic"></param>
        public static void GenOptRptBarCode(Context ctx, object[] optRptIds, Dictionary<long, string> snIdAndTrackNumberProcessDic)
        {
            Contracts.SFC.IOperationReportService service = Contracts.MFGServiceFactory.GetOperationReportService(ctx);
            try
            {
                // optRptIds is an object array, not a list of long. It goes to the service
                // together with the long-to-string dictionary, both unchanged.
                service.GenOptRptBarCode(ctx, optRptIds, snIdAndTrackNumberProcessDic);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }

        /// <summary>
        /// 工序汇报单生成包装
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="optRptObjects"></param>
        public static void GenPackaging(Context ctx, DynamicObject[] optRptObjects)
        {
            Contracts.SFC.IOperationReportService service = Contracts.MFGServiceFactory.GetOperationReportService(ctx);
            try
            {
                // Works from full report objects, while GenOptRptBarCode and
                // DeleteBarCodeAndPackaging work from ids.
                service.GenPackaging(ctx, optRptObjects);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }

        /// <summary>
        /// 删除工序汇报单条码包装数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="optRptIds"></param>
        public static void DeleteBarCodeAndPackaging(Context ctx, IEnumerable<object> optRptIds)
        {
            Contracts.SFC.IOperationReportService service = Contracts.MFGServiceFactory.GetOperationReportService(ctx);
            try
            {
                // Accepts any IEnumerable of ids and forwards it without enumerating or copying it
                // here.
                service.DeleteBarCodeAndPackaging(ctx, optRptIds);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }

        /// <summary>
        /// 根据工序计划单分录内码集合，获取生产订单资源分配【制造资源需求】里标识【主工序】为是的本工序的本次分配数量【分配数量(本基本单位)-已领用(基本单位)】
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="seqIdList">工序计划单</param>
        /// <returns></returns>
        public static List<long> SetOptFCodeBySeq(Context ctx, List<long> seqIdList)
        {
            Contracts.SFC.IOperationReportService service = Contracts.MFGServiceFactory.GetOperationReportService(ctx);
            try
            {
                // Returns the service's List<long>; seqIdList goes through unchanged.
                return service.SetOptFCodeBySeq(ctx, seqIdList);
            }
            finally
            { Contracts.MFGServiceFactory.CloseService(service); }
        }
    }
}
