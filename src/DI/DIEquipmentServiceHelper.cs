/*
 * Exposes the equipment operations of IDIEquipmentService to client code as static calls, plus one
 * instance overload of SaveDITask. Every method follows the same sequence: it obtains a service
 * proxy from MFGServiceFactory for the given Context, forwards its arguments unchanged, and closes
 * the proxy in a finally block. Each call therefore uses a proxy of its own, and nothing is kept
 * between calls. Results and exceptions of the service reach the caller as they are, and the
 * helper adds no checks or caching beyond its optional parameter defaults. Several operations are
 * overloaded, and argument count and compile-time types decide which service call runs.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.EntityElement;
using Kingdee.K3.Core.MFG.EnumConst;
using Kingdee.K3.Core.MFG.SFC.Mobile;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.DI;
using Kingdee.K3.MFG.DI.Common.Core;
using Kingdee.K3.MFG.DI.Common.Core.DI;
using Kingdee.K3.MFG.DI.Common.Core.DI.Mobile;
using Kingdee.K3.MFG.DI.Common.Core.ReturnValue;
using Kingdee.K3.MFG.SFS.Common.Core;
using Kingdee.K3.MFG.SFS.Common.Core.ParamValue;
using Kingdee.K3.MFG.SFS.Common.Core.ReturnValue;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.DI
{
    /// <summary> 设备服务调用Helper </summary>
    public class DIEquipmentServiceHelper
    {
        /// <summary> 获取设备状态 </summary>
        public static string GetEqumStatus(Context ctx, long equmId)
        {
            // The proxy is fetched before the try block, so if GetService itself throws there is
            // no proxy to release and CloseService is never reached. Every other method in this
            // class keeps this same order.
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // The return expression is evaluated before the finally block runs. The caller
                // therefore gets the service's status string even though the proxy is already
                // closed by the time control leaves the method.
                return service.GetEqumStatus(ctx, equmId);
            }
            finally
            {
                // Closing in finally releases the proxy on both the normal and the exceptional
                // path. An exception from the service still propagates after this call, unless
                // CloseService throws as well, in which case its exception replaces the original
                // one.
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary> 获取设备联网状态 </summary>
        public static string GetEqumNetworkStatus(Context ctx, long equmId)
        {
            // This uses the same acquire, forward and close sequence as GetEqumStatus, but it asks
            // for the network status. Both methods take one device id and return a string, so a
            // call to one can be swapped for the other without any compile error.
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                return service.GetEqumNetworkStatus(ctx, equmId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary> 获取设备列表 </summary>
        public static DynamicObjectCollection GetFitEqumColl(Context ctx, long prdLineId, List<long> processIds)
        {
            // This overload takes a production line id and a list of process ids. The later
            // overload with three long parameters (device, line, process) is a separate service
            // call, picked by the argument types alone.
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                return service.GetFitEqumColl(ctx, prdLineId, processIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary> 获取设备状态关联情况 </summary>
        public static DynamicObjectCollection GetEqumStatusLink(Context ctx, List<long> equmIdLst)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // The id list is handed over as given. Nothing here checks for null, empty or
                // duplicate ids, so how those cases are handled rests with the service.
                return service.GetEqumStatusLink(ctx, equmIdLst);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary> 更新设备状态记录结束时间 </summary>
        public static void UpdateEqumStatusLogEndTime(Context ctx, List<long> equmIds, DateTime endChangeTime)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // A single endChangeTime value goes to the service together with the whole id list
                // in one call. There is no return value, so a failure can reach the caller only as
                // an exception.
                service.UpdateEqumStatusLogEndTime(ctx, equmIds, endChangeTime);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新设备状态日志的异常类型
        /// </summary>
        /// <param name="ctx">当前用户的上下文信息</param>
        /// <param name="equmIds">设备id列表</param>
        /// <param name="expTypeId">异常类型MetaID（DI_EXP_TYP）</param>
        public static void UpdateEqumStatusLogExpType(Context ctx, List<long> equmIds, long expTypeId)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // This overload addresses status logs through device ids.
                // UpdateEqumStatusLogExpTypeByFID, further down, takes record ids in the same
                // List<long> position, so passing the wrong kind of id still compiles.
                service.UpdateEqumStatusLogExpType(ctx, equmIds, expTypeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 校验是否要修改异常类型
        /// </summary>
        /// <param name="ctx">当前用户的上下文信息</param>
        /// <param name="equmIds">设备集合</param>
        public static string ValidateEqumStatusLogExpType(Context ctx, List<long> equmIds)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // The string result is passed back without being interpreted, so any meaning of an
                // empty or null result is settled between the service and the caller.
                return service.ValidateEqumStatusLogExpType(ctx, equmIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary> 获取进行的任务数据 </summary>
        public static Dictionary<long, DITaskInfo> GetDITaskDatas(Context ctx, List<long> equmIds)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // The result is a dictionary keyed by long. Its keys are not checked against
                // equmIds here, so a caller should not assume every requested id is present as a
                // key.
                return service.GetDITaskDatas(ctx, equmIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary> 获取单据体信息 </summary>
        public static Dictionary<long, DIHistoryTaskInfo> GetDITaskDatasById(Context ctx, List<long> taskIds)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // This method takes task ids, not device ids. It returns DIHistoryTaskInfo values,
                // the same type that DIManualReportOper and EndTask accept as taskInfo.
                return service.GetDITaskDatasById(ctx, taskIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary> 通过ID获取设备信息 </summary>
        public static DIEqmInfo GetEquipmentInfoById(Context ctx, long eqmId)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // The returned DIEqmInfo is the type taken by SaveEqumStatusLog, DIShutDown,
                // EndTask, DIFreeWork, EmpChangeExecute and HandleEqumStutusLog. A caller can
                // fetch it once and reuse it across those calls.
                return service.GetEquipmentInfoById(ctx, eqmId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary> 保存设备状态日志 </summary>
        public static IOperationResult SaveEqumStatusLog(Context ctx, DateTime changeTime, DIEqmInfo eqmInfo,
            DIOperInfo operInfo, string changeStatus, bool isSync = true,
            long expTypeId = 0, string abnormalReason = "", Dictionary<string, Object> extendFields = null)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // Optional values are filled in where this helper is called. A caller that passes
                // only the first five arguments sends isSync true, expTypeId 0, abnormalReason ""
                // and extendFields null to the service.
                return service.SaveEqumStatusLog(ctx, changeTime, eqmInfo, operInfo, changeStatus,
                    isSync, expTypeId, abnormalReason, extendFields);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary> 手工报工 </summary>
        public static IOperationResult DIManualReportOper(Context ctx, DIHistoryTaskInfo taskInfo, string opId, string operId, string operRowIndex,
                                                         string finishQty, bool isDefectRpt, DITagInfo tagInfo)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // finishQty and operRowIndex are strings and are not parsed here. A value such as
                // "12.5" reaches the service as text, so a malformed number fails there and not in
                // this helper.
                return service.DIManualReportOper(ctx, taskInfo, opId, operId, operRowIndex, finishQty, isDefectRpt, tagInfo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 调度设备关机服务（一般情况）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="eqmInfo"></param>
        /// <param name="operInfo"></param>
        /// <param name="abnormalReason"></param>
        public static void DIShutDown(Context ctx, DIEqmInfo eqmInfo, DIOperInfo operInfo,
            long expTypeId, string abnormalReason = "")
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // expTypeId has no default here, while abnormalReason defaults to "". The shortest
                // valid call is therefore DIShutDown(ctx, eqmInfo, operInfo, expTypeId).
                service.DIShutDown(ctx, eqmInfo, operInfo, expTypeId, abnormalReason);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary> 调度设备获取 </summary>
        public static DynamicObjectCollection GetFitEqumColl(Context ctx, long equmId, long prdLineId, long processId)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // Overload resolution decides the target. GetFitEqumColl(ctx, 5, 7, 9) binds here,
                // and GetFitEqumColl(ctx, 7, processIdList) binds to the list overload near the
                // top of the class.
                return service.GetFitEqumColl(ctx, equmId, prdLineId, processId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary> 按采集动作执行采集和执行 </summary>
        /// <param name="ctx">当前用户的上下文信息</param>
        /// <param name="equmColls">采集设备集合</param>
        /// <param name="isReport">是否报工</param>
        public static List<string> DoGatherAndReport(Context ctx, List<DynamicObject> equmColls, bool isReport, bool isDatum = false)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // isDatum defaults to false when the caller omits it. The DynamicObject list is
                // passed by reference, so any change the service makes to those objects is visible
                // to the caller.
                return service.DoGatherAndReport(ctx, equmColls, isReport, isDatum);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary> 员工切换 </summary>
        public static void EmpChangeExecute(Context ctx, DIOperInfo opInfo, DIEqmInfo eqmInfo)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // This method returns nothing. DoWorkExecute below takes the same two arguments in
                // the same order (opInfo, then eqmInfo), but returns a list of strings.
                service.EmpChangeExecute(ctx, opInfo, eqmInfo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary> 员工开工执行 </summary>
        public static List<string> DoWorkExecute(Context ctx, DIOperInfo opInfo, DIEqmInfo eqmInfo)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // The list of strings from the service is returned directly. No null check or copy
                // is made here.
                return service.DoWorkExecute(ctx, opInfo, eqmInfo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary> 结束任务 </summary>
        /// <param name="ctx">当前用户的上下文信息</param>
        /// <param name="taskInfo">任务信息</param> 
        /// <param name="eqmInfo">设备信息</param>
        /// <param name="operInfo">工序任务单信息</param>
        /// <param name="finishQty">完工数量</param>
        /// <param name="isSingleAutoSwitch">某台采集设备结束任务时自动切换相同工序的任务</param>
        public static void EndTask(Context ctx, DIHistoryTaskInfo taskInfo, DIEqmInfo eqmInfo, DIOperInfo operInfo,
                                    string finishQty, bool isSingleAutoSwitch = false)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // isSingleAutoSwitch defaults to false, so a caller that omits it sends false.
                // finishQty is forwarded as an unparsed string, as in DIManualReportOper.
                service.EndTask(ctx, taskInfo, eqmInfo, operInfo, finishQty, isSingleAutoSwitch);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 调度部设备关机服务
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="eqmInfo"></param>
        /// <param name="operInfo"></param>
        /// <param name="showDown">是否关机t-关机</param>
        /// <param name="abnormalReason">关机异常原因</param>
        public static void DIFreeWork(Context ctx, DIEqmInfo eqmInfo, DIOperInfo operInfo,
            long expTypeId, bool showDown, string abnormalReason = "")
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // The parameter list matches DIShutDown except for the showDown flag, which sits
                // between expTypeId and abnormalReason. Positional calls must keep that order,
                // because moving from one method to the other changes which argument is in which
                // slot.
                service.DIFreeWork(ctx, eqmInfo, operInfo, expTypeId, showDown, abnormalReason);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary> 处理设备状态日志 </summary>
        public static void HandleEqumStutusLog(Context ctx, DIEqmInfo eqmInfo, DIOperInfo operInfo, List<DynamicObject> equmDyoLst,
                                                    string status, bool needUpdateStatus, DateTime endChangeTime, long expTypeId = 0)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // All eight values are forwarded in declaration order. When expTypeId is omitted
                // it is 0, the same default that SaveEqumStatusLog uses.
                service.HandleEqumStutusLog(ctx, eqmInfo, operInfo, equmDyoLst, status, needUpdateStatus, endChangeTime, expTypeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary> 更新设备状态 </summary>
        /// <param name="ctx">当前用户的上下文信息</param>
        /// <param name="equmIds">设备id列表</param>
        /// <param name="status">设备状态</param>
        public static void UpdateEqumStatus(Context ctx, List<long> equmIds, string status)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // The status string is forwarded without any check against the values
                // GetEqumStatus returns, so an unknown status is left to the service to accept or
                // reject.
                service.UpdateEqumStatus(ctx, equmIds, status);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary> 调度部-工作流卡控 </summary>
        public static bool WorkFlowCheck(Context ctx, long equmId)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // The service's bool is returned as is. An exception from the service is not
                // turned into false and still reaches the caller.
                return service.WorkFlowCheck(ctx, equmId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取设备数据
        /// </summary>
        public static IEnumerable<DIEquipmentSummaryInfo> GetEquipmentInfo(Context ctx, IEnumerable<long> ids)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // The sequence is returned as the service produced it. The caller enumerates it
                // only after this method has returned, which is after the finally block has closed
                // the proxy.
                return service.GetEquipmentInfo(ctx, ids);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 保存设备任务
        /// </summary>
        public static IOperationResult SaveDITask(Context ctx, List<DynamicObject> equmDyoLst, Dictionary<string, string> moData,
            string taskType = "", string source = "A")
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // When taskType and source are omitted they are sent as "" and "A". A call with
                // exactly four arguments binds here, because the instance overload requires
                // dicPsOperId and the other static overload has different parameter types.
                return service.SaveDITask(ctx, equmDyoLst, moData, taskType, source);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 保存设备任务（含工序任务单对应关系）
        /// </summary>
        public IOperationResult SaveDITask(Context ctx, List<DynamicObject> equmDyoLst, Dictionary<string, string> moData,
            Dictionary<long, long> dicPsOperId, string taskType = "", string source = "A")
        {
            // Unlike the rest of the class, this overload is an instance method, so it can be
            // called only on an object created from the class. Its extra Dictionary<long, long>
            // argument is forwarded to the matching service overload.
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                return service.SaveDITask(ctx, equmDyoLst, moData, dicPsOperId, taskType, source);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary> 获取一级人员状态组列表 </summary>
        public static List<SFSGetAlertTypeGroupResult> GetEmpStatusTypeGroup(Context ctx, long orgId, string effectStatusType)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // The organisation id and effectStatusType string are forwarded as given, and the
                // list the service returns is passed back unchanged.
                return service.GetEmpStatusTypeGroup(ctx, orgId, effectStatusType);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary> 获取状态列表</summary>
        public static List<ProductionEvent> GetProductionEvent(Context ctx, long orgId, string
            effectStatusType, string alertTypeNumber = null, string alertTypeGroupId = null)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // The order here is orgId, effectStatusType, alertTypeNumber, alertTypeGroupId,
                // with the last two defaulting to null. GetEmpStatusType below puts
                // effectStatusType last. All of these are strings, so arguments swapped between
                // the two methods still compile.
                return service.GetProductionEvent(ctx, orgId, effectStatusType, alertTypeNumber, alertTypeGroupId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary> 获取状态类型列表</summary>
        public static List<SFSGetAlertTypeResult> GetEmpStatusType(Context ctx, long orgId, string
            alertTypeNumber, string alertTypeGroupId, string effectStatusType)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // None of the strings has a default here. A call that copies its arguments from
                // GetProductionEvent has to move effectStatusType to the end.
                return service.GetEmpStatusType(ctx, orgId, alertTypeNumber, alertTypeGroupId, effectStatusType);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 重新计算设备每日汇总数据
        /// </summary>
        /// <param name="ctx">Session服务上下文</param>
        /// <param name="equmIds">设备id列表</param>
        [Obsolete]
        public static void RerecordEqumStatusLogEvent(Context ctx, List<long> equmIds)
        {
            // This overload carries the Obsolete attribute, so the compiler warns wherever it is
            // called. The parameterless overload below reaches the service without a device list.
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                service.RerecordEqumStatusLogEvent(ctx, equmIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 重新计算设备每日汇总数据
        /// </summary>
        /// <param name="ctx">Session服务上下文</param>
        public static void RerecordEqumStatusLogEvent(Context ctx)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // This overload forwards only the context. Which devices it covers is decided by
                // the service.
                service.RerecordEqumStatusLogEvent(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 查看设备状态记录历史（按照员工）
        /// </summary>
        /// <param name="ctx">Session服务上下文</param>
        /// <param name="eqmIds">设备id列表</param>
        /// <param name="userId">当前用户的UserID</param>
        /// <returns></returns>
        public static DIEqumStatusLogInfo[] GetEquipmentStatusLog(Context ctx, List<long> eqmIds, long userId)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // This overload adds userId. The overload below takes only the device ids and
                // reaches a separate service overload.
                return service.GetEquipmentStatusLog(ctx, eqmIds, userId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 查看设备状态记录历史
        /// </summary>
        /// <param name="ctx">Session服务上下文</param>
        /// <param name="eqmIds">设备id列表</param>
        public static DIEqumStatusLogInfo[] GetEquipmentStatusLog(Context ctx, List<long> eqmIds)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // The array is returned as is, and a null or empty result is passed back without
                // change.
                return service.GetEquipmentStatusLog(ctx, eqmIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取异常类型为空的设备状态记录的数量
        /// </summary>        
        public static int GetNullEXPTYPEEqmStatusLogCount(Context ctx, List<long> eqmIds, long userId)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // The int count from the service is returned directly. The parameters match the
                // userId overload of GetEquipmentStatusLog, so the two can be called with the same
                // values.
                return service.GetNullEXPTYPEEqmStatusLogCount(ctx, eqmIds, userId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新设备状态日志的异常类型
        /// </summary>
        public static void UpdateEqumStatusLogExpTypeByFID(Context ctx, List<long> Ids, long expTypeId)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // This method addresses log records by the ids in Ids, not by device. The
                // expTypeId position and meaning match UpdateEqumStatusLogExpType.
                service.UpdateEqumStatusLogExpTypeByFID(ctx, Ids, expTypeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取设备是否自动采集
        /// </summary>
        public static Dictionary<long, string> GetIsAutoGatherById(Context ctx, List<long> equmId)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // The dictionary is returned as the service produced it. Its string values are not
                // converted to bool here, and its keys are not checked against the requested ids.
                return service.GetIsAutoGatherById(ctx, equmId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 调度APP-开工服务
        /// </summary>
        public static SFSReturnInfo<SFSDIDoWorkResult> DIDoWork(Context ctx, long operSeqId, long prdLineId,
            long psId, long equmId, Tuple<long, long, Dictionary<long, string>> empInfos, long doWorkEventId = 0)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // empInfos is forwarded as a single Tuple object, and doWorkEventId defaults to 0.
                // The SFSReturnInfo wrapper comes back untouched, so the caller must inspect it
                // for the outcome.
                return service.DIDoWork(ctx, operSeqId, prdLineId, psId, equmId, empInfos, doWorkEventId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新自动采集
        /// </summary>
        public static void UpdateAutoGather(Context ctx, long equmId, int isSelect)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // isSelect is an int and is forwarded without any range check, so values other
                // than those the service expects are not caught here.
                service.UpdateAutoGather(ctx, equmId, isSelect);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更改采集数据备注
        /// </summary>
        public static void UpdateGatherValueReasonByID(Context ctx, List<long> Ids, string reason)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // The same reason string is sent with the whole id list in one service call.
                service.UpdateGatherValueReasonByID(ctx, Ids, reason);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 联网上报动作
        /// </summary>
        public static void DeviceNetWorkingAndReport(Context ctx, List<long> lstEqmIds)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // This call has no return value, so a failure appears only as an exception.
                service.DeviceNetWorkingAndReport(ctx, lstEqmIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 登录生产线同步设备任务数据
        /// </summary>
        public static void SyncDITaskByLoginPL(Context ctx, SFSLoginPLParam sfsLoginPLParam)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // The SFSLoginPLParam object is passed by reference without being copied.
                service.SyncDITaskByLoginPL(ctx, sfsLoginPLParam);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary> 根据设备获取资源 </summary>
        public static List<long> GetResourceIdsByEqmId(Context ctx, long eqmId)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // The list of resource ids can be fed one id at a time into GetPLByResId to go
                // from a device to its production lines.
                return service.GetResourceIdsByEqmId(ctx, eqmId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据资源获取对应下的生产线Id
        /// </summary>
        public static List<long> GetPLByResId(Context ctx, long resId)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // The helper's name differs from the service method it calls, GetPLIdsByResId. A
                // search for the helper name will not find the service member.
                return service.GetPLIdsByResId(ctx, resId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary> 任务转移 </summary>
        public static IOperationResult DITaskTrans(Context ctx, List<long> eqmIds, long receiveUserId,
            long shiftGroupId, long shiftSliceId, List<long> empOperIds)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // Without isFlexible, this overload reaches the six-argument service overload. The
                // seven-argument helper below is the only way to pass the flag.
                return service.DITaskTrans(ctx, eqmIds, receiveUserId, shiftGroupId, shiftSliceId, empOperIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary> 获取任务组设备ID集合 </summary>
        public static List<long> GetTaskGroupEqms(Context ctx, long opSeqId, long psId)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // The operation sequence id and psId are forwarded as given, and the device id
                // list is returned unchanged.
                return service.GetTaskGroupEqms(ctx, opSeqId, psId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 设定设备的标签值-scada、plc回调供外部接口
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="equmId">设备id</param>
        /// <param name="processType">工艺类型</param>
        /// <param name="jsonParam">标签值参数</param>
        public static IOperationResult SetTagValueText(Context ctx, long equmId,
                                                       string processType, string jsonParam, string CallMode = "POST")
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // jsonParam is forwarded as raw text and is not parsed here. CallMode defaults to
                // "POST" when omitted.
                return service.SetTagValueText(ctx, equmId, processType, jsonParam, CallMode);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// This static SaveDITask overload is selected by its long and Dictionary&lt;long,
        /// string&gt; parameters. Unlike the list-based overloads, it has no optional arguments.
        /// </summary>
        public static IOperationResult SaveDITask(Context ctx, long opSeqId, long shiftGroupId, long shiftSliceId,
                                                  Dictionary<long, string> dicEmpIdName, long psId, long equipmentId)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                return service.SaveDITask(ctx, opSeqId, shiftGroupId, shiftSliceId, dicEmpIdName, psId, equipmentId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 设置消息日志为已读数据
        /// </summary>
        public static void SetDIMQLogRead(Context ctx, List<string> lstSFSMessageIds)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // The message ids are strings. Marking them read goes through a separate service
                // method from marking them invalid below.
                service.SetDIMQLogRead(ctx, lstSFSMessageIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 设置消息日志为无效数据
        /// </summary>
        public static void SetDIMQLogInvalid(Context ctx, List<string> lstSFSMessageIds)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // This method takes the same List<string> as SetDIMQLogRead, so choosing the wrong
                // one of the two still compiles.
                service.SetDIMQLogInvalid(ctx, lstSFSMessageIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 日志表插入记录
        /// </summary>
        /// <param name="apiName">接口名称</param>
        /// <param name="requestId">请求唯一标记,用于区分同一个api名称下, 请求的唯一标记</param>
        /// <param name="prarmInfo">传入参数信息</param>
        /// <param name="returnInfo">响应对象</param>
        /// <param name="startTime">请求开始时间</param>
        /// <param name="endTime">请求结束时间</param>
        /// <param name="apiDescription">接口描述,为空的话默认取 <paramref name="apiName"/> 接口菜单注册的描述</param>
        public static void InsertLogInfo<TResult>(Context ctx, string apiName, string requestId, string prarmInfo, SFSReturnInfo<TResult> returnInfo, DateTime startTime, DateTime endTime,
            string apiDescription = "")
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // TResult is inferred from the returnInfo argument, and it is stated explicitly
                // here so the generic service method gets the same type argument.
                service.InsertLogInfo<TResult>(ctx, apiName, requestId, prarmInfo, returnInfo, startTime, endTime, apiDescription);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }

        }

        /// <summary> 任务转移（柔性制造/方案模式）</summary>
        public static IOperationResult DITaskTrans(Context ctx, List<long> eqmIds, long receiveUserId,
            long shiftGroupId, long shiftSliceId, List<long> empOperIds, bool isFlexible)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // isFlexible has no default, so adding a final bool argument is what switches a
                // call from the overload above to this one.
                return service.DITaskTrans(ctx, eqmIds, receiveUserId, shiftGroupId, shiftSliceId, empOperIds, isFlexible);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 执行巡检(Manual/OPCUA)的批量生成SN序列号服务
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="mtrlInfo">物料信息(key=sn值,item1=materialId,item2=unitId)</param>
        public static IOperationResult[] BatchAutoGenSN(Context ctx,
                                                        Dictionary<string, Tuple<long, long>> mtrlInfo)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // This overload takes only the SN-keyed material map. The next two add lotInfo,
                // keyed by long or by string.
                return service.BatchAutoGenSN(ctx, mtrlInfo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 执行巡检(Manual/OPCUA)的批量生成SN序列号服务
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="mtrlInfo">物料信息(key=sn值,item1=materialId,item2=unitId)</param>
        /// <param name="lotInfo">物料的 LotNo 信息</param>
        public static IOperationResult[] BatchAutoGenSN(Context ctx,
                                                        Dictionary<string, Tuple<long, long>> mtrlInfo, Dictionary<long, Tuple<long, string>> lotInfo)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // This overload is picked when lotInfo is a Dictionary<long, Tuple<long, string>>.
                // Passing a literal null as lotInfo matches both this overload and the next, so
                // the call does not compile until the argument has a typed value.
                return service.BatchAutoGenSN(ctx, mtrlInfo, lotInfo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 执行巡检(Manual/OPCUA)的批量生成SN序列号服务
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="mtrlInfo">物料信息(key=sn值,item1=materialId,item2=unitId)</param>
        /// <param name="lotInfo">SN 对应的 LotNo 信息 </param>
        public static IOperationResult[] BatchAutoGenSN(Context ctx,
                                                        Dictionary<string, Tuple<long, long>> mtrlInfo, Dictionary<string, Tuple<long, string>> lotInfo)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // This overload is picked when lotInfo is keyed by string, the same key type
                // mtrlInfo uses for SN values.
                return service.BatchAutoGenSN(ctx, mtrlInfo, lotInfo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary> 获取默认HMI类型配置 </summary>
        public static List<ButtonInfo> GetDefaultHMIConfig(Context ctx, string type, bool isDI)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // The type string and the isDI flag are forwarded unchanged, and the ButtonInfo
                // list comes back as the service returned it.
                return service.GetDefaultHMIConfig(ctx, type, isDI);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary> 获取设备最新采集值 </summary>
        public static List<string> GetLatestGatherValueByEqmId(Context ctx, long eqmId)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // This method returns values only. The next method returns values paired with item
                // names for the same device id.
                return service.GetLatestGatherValueByEqmId(ctx, eqmId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary> 获取设备采集点值和项目名称 </summary>
        public static Dictionary<string, string> GetLatestGatherValueAndNameByEqmId(Context ctx, long eqmId)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // Dictionary<string, string> is returned unchanged, and its key and value content
                // is determined by the service.
                return service.GetLatestGatherValueAndNameByEqmId(ctx, eqmId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary> 获取设备指定状态总时长 </summary>
        public static decimal GetTotalDurationByEqmStatus(Context ctx, long eqmId, List<string> eqmStatus)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // The list of status strings is forwarded as given. The decimal total comes back
                // without any rounding or unit conversion in this helper.
                return service.GetTotalDurationByEqmStatus(ctx, eqmId, eqmStatus);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary> 根据设备获取产线下该设备的合格品数量 </summary>
        public static long GetQualifiedCountByEqm(Context ctx, long eqmId)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // The long count from the service is returned directly.
                return service.GetQualifiedCountByEqm(ctx, eqmId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary> 获取设备OEE数据 </summary>
        public static decimal GetOEEDataByEqmId(Context ctx, long eqmId)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // The decimal value is returned as computed by the service, and no scaling happens
                // here.
                return service.GetOEEDataByEqmId(ctx, eqmId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary> app-通过设备获取状态列表</summary>
        public static List<ProductionEvent> GetProdEventByEqmTask(Context ctx, long orgId, long eqmId, bool isDI)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // Unlike GetProductionEvent, this method selects by device id and the isDI flag
                // rather than by status type strings.
                return service.GetProdEventByEqmTask(ctx, orgId, eqmId, isDI);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 批量采集数据服务并执行对应动作
        /// </summary>
        /// <param name="ctx">当前用户的上下文信息</param>
        /// <param name="eqmIds">采集设备id集合</param>
        /// <param name="isReport">是否报工</param>
        public static List<string> BatchTagDataGatherAndReport(Context ctx, List<long> eqmIds, bool isReport,bool isDatum = false)
        {
            // This method takes device ids, whereas DoGatherAndReport takes DynamicObject rows.
            // Apart from that, both forward isReport and isDatum in the same positions.
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // As in DoGatherAndReport, isDatum is passed through unchanged, and it defaults to
                // false when omitted.
                return service.BatchTagDataGatherAndReport(ctx, eqmIds, isReport,isDatum);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 下发状态报文时的业务处理过程(Tag标签)
        /// </summary>
        public static void HandlerDIChangeStatus(Context ctx, DIStatusChangeParam param)
        {
            IDIEquipmentService service = MFGServiceFactory.GetService<IDIEquipmentService>(ctx);
            try
            {
                // The DIStatusChangeParam object is forwarded by reference, and no result comes
                // back. Only an exception tells the caller that the call failed.
                service.HandlerDIChangeStatus(ctx, param);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }


    }
}
