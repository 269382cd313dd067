/*
 * Exposes operation planning work as static calls. Each public method asks MFGServiceFactory for
 * an IOperationPlanningService bound to the given context, passes its arguments unchanged to the
 * service method of the same name, and returns the service's result as is. The service is closed
 * in a finally block, so it is released whether the call returns or throws. Nothing is caught, so
 * exceptions reach the caller untouched. The class has no fields, so calls share no state here,
 * and every check, query and write happens inside the service.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Validation;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm;
using Kingdee.K3.Core.MFG.EnumConst;
using static Kingdee.K3.Core.MFG.EnumConst.Enums;
using Kingdee.K3.Core.MFG.SFC;
using Kingdee.K3.Core.MFG.SFC.SFCStruct;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFC;

namespace Kingdee.K3.MFG.ServiceHelper.SFC
{
	/// <summary>
	/// 维护工序计划服务
	/// </summary>
	public static class OperationPlanningServiceHelper
    {
		/// <summary>
		/// 新增工序计划备用工艺
		/// <returns> 返回新增的工艺对象</returns>
		/// </summary>
        public static DynamicObject AddAlternativeSeq(Context ctx, DynamicObject dataEntity, DynamicObject seqData, decimal replaceQty)
        {
            // The service is requested before the try block. If the factory throws, there is
            // nothing to close and the finally block does not run. replaceQty is forwarded without
            // any range or sign check, so zero or negative values reach the service as given.
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.AddAlternativeSeq(ctx, dataEntity, seqData, replaceQty);
            }
            finally
            {
                // The returned DynamicObject is already in hand when the service is closed. The
                // caller keeps the object but must not count on the service staying open after
                // this method returns.
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 处理排程
        /// </summary>
        /// <remarks>
        /// 内部服务,外部请调用OperationPlanning/ScheduleMO
        /// </remarks>
        public static IOperationResult ProcessScheduling(Context ctx, List<string> pkIds, DynamicObject param, string transactionID)
        {
            // Primary keys arrive as strings and are not parsed or checked for duplicates here.
            // GetSchedulingProgress also takes a transactionID string. Any link between the two
            // calls is left to the service.
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.ProcessScheduling(ctx, pkIds, param, transactionID);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 处理排程
        /// </summary>
        /// <param name="dicSeqOperIds">把相关单据的ID对（源组织序列, 工序报工批量方案）作为一项</param>
        /// <remarks>
        /// 内部服务,外部请调用OperationPlanning/ScheduleMO
        /// </remarks>
        public static IOperationResult ProcessScheduling(Context ctx, Dictionary<long, long> dicSeqOperIds, DynamicObject param, string transactionID)
        {
            // Because the ids come as a Dictionary, each source id key can appear only once. Pairs
            // that share a key must be merged before calling. An empty dictionary is still
            // forwarded rather than short-circuited.
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.ProcessScheduling(ctx, dicSeqOperIds, param, transactionID);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据传入工序计划ID集合把工序计划ID的ID对（源ID，工序报工批量方案，根据工序计划反查的工序ID）集合作为一项传出
        /// </summary>
        /// <param name="lstOperIds">工序计划ID集合</param>
        public static List<Dictionary<long, long>> BuildSpecifiedDicSeqOperIds(Context ctx, List<long> lstOperIds)
        {
            // The result is a list of Dictionary<long, long>, which matches the dicSeqOperIds
            // parameter of the second ProcessScheduling overload. Each element can be passed to
            // that overload in turn. How the ids are split across the dictionaries is decided by
            // the service.
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.BuildSpecifiedDicSeqOperIds(ctx, lstOperIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取排程进度
        /// </summary>
        /// <param name="transactionID">事务标识</param>
        /// <param name="ctx">上下文</param>
        /// <returns>返回</returns>
        public static ExecuteProgressContext GetSchedulingProgress(Context ctx, string transactionID)
        {
            // Opens its own service just to read progress, so progress can be queried without
            // holding any service from an earlier scheduling call. The ExecuteProgressContext is
            // returned exactly as the service builds it.
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.GetSchedulingProgress(ctx, transactionID);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Forwards the order entries and returns the service's flag unchanged. No guard exists
        /// here for a null or empty list, so that case is settled by the service.
        /// </summary>
        public static bool IsProcessTrack(Context ctx, List<DynamicObject> moEntrys)
        {
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.IsProcessTrack(ctx, moEntrys);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Has the same shape as IsProcessTrack: the same entry list goes in and a single bool
        /// comes back for the whole list, not one flag per entry.
        /// </summary>
        public static bool IsAutoScheduling(Context ctx, List<DynamicObject> moEntrys)
        {
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.IsAutoScheduling(ctx, moEntrys);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Unlike its neighbours, this takes a bill type id instead of order entries. It returns a
        /// string-keyed dictionary of untyped values, so callers must know the keys and cast each
        /// value themselves.
        /// </summary>
        public static Dictionary<string, object> IsAutoGetRouting(Context ctx, string billTypeId)
        {
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.IsAutoGetRouting(ctx, billTypeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns the single string the service produces for all the given entries. The helper
        /// does not interpret or validate it.
        /// </summary>
        public static string GetGeneTiming(Context ctx, List<DynamicObject> moEntrys)
        {
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.GetGeneTiming(ctx, moEntrys);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes one id as a long rather than a collection. Checking several ids therefore means
        /// one call, and one service open and close, per id.
        /// </summary>
        public static bool IsExistOperationReport(Context ctx, long opId)
        {
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.IsExistOperationReport(ctx, opId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The list of plan objects comes straight from the service. Callers must not assume it
        /// lines up one-to-one or in the same order with the entries passed in.
        /// </summary>
        public static List<DynamicObject> GetMoOperationPlanning(Context ctx, List<DynamicObject> moEntrys)
        {
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.GetMoOperationPlanning(ctx, moEntrys);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 删除工序计划
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="moEntrys">生产订单分录</param>
        /// <returns>表面删除成功失败</returns>
        public static IOperationResult DeleteMoOperationPlanning(Context ctx, List<DynamicObject> moEntrys)
        {
            // The IOperationResult is the service's own. Callers read success or failure from it,
            // while any exception still propagates because nothing is caught.
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.DeleteMoOperationPlanning(ctx, moEntrys);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 工序状态校验
        /// </summary>
        public static bool OperStatusValidate(Context ctx, DynamicObject operationPlanning, List<string> statusList)
        {
            // statusList is passed through as a list of status strings. Whether matching one of
            // them counts as passing is decided by the service.
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.OperStatusValidate(ctx, operationPlanning, statusList);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 关闭/busy进度验证
        /// </summary>
        public static List<ValidationErrorInfo> MoProcessHandleValidate(Context ctx, List<DynamicObject> moEntrys, string operation)
        {
            // Shares its arguments and return type with MoProcessHandle. The same entries and
            // operation string can therefore be checked here before being handed to that method.
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.MoProcessHandleValidate(ctx, moEntrys, operation);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 验证工艺路线，检查可以重新获取工艺的行及重新取的工艺是否存在
        /// </summary>
        public static List<ValidationErrorInfo> MoValidateRouting(Context ctx, List<DynamicObject> moEntrys)
        {
            // Returns only a list of ValidationErrorInfo and changes nothing through this helper.
            // An empty list is what the service hands back when it reports no errors.
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.MoValidateRouting(ctx, moEntrys);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 关闭/busy进度
        /// </summary>
        public static List<ValidationErrorInfo> MoProcessHandle(Context ctx, List<DynamicObject> moEntrys, string operation)
        {
            // Called with the same operation string as MoProcessHandleValidate. Its result is also
            // a list of ValidationErrorInfo, so callers handle both results the same way.
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.MoProcessHandle(ctx, moEntrys, operation);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据生产订单分录同步工序计划
        /// </summary>
        public static IOperationResult SyncOperationPlanning(Context ctx, List<DynamicObject> moEntrys)
        {

            // This list overload returns an IOperationResult. The overload below handles one
            // business object with a routing id and returns a DynamicObject instead.
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.SyncOperationPlanning(ctx, moEntrys);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据生产订单分录、工艺路线BOM同步工序计划
        /// </summary>
        public static DynamicObject SyncOperationPlanning(Context ctx, DynamicObject bizDataObj, long routObjId)
        {
            // routObjId is forwarded as a long without checking for zero. The returned
            // DynamicObject comes straight from the service.
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.SyncOperationPlanning(ctx, bizDataObj, routObjId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据生产订单分录集合与生产订单信息进行工序计划单据体中数据的校验和更新
        /// </summary>
        public static IOperationResult UpdateOperationPlanning(Context ctx, DynamicObject moChList, DynamicObject opDataList)
        {
            // Both arguments are single DynamicObjects despite their list-like names. Any
            // iteration over their contents happens in the service.
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.UpdateOperationPlanning(ctx, moChList, opDataList);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 工序计划状态检测、修改
        /// </summary>
        /// <param name="optPlanObj">工序计划</param>
        public static IOperationResult SetOperStatus(Context ctx, DynamicObject optPlanObj)
        {
            // Takes one plan object and returns the service's IOperationResult, so status changes
            // for many plans need one call each.
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.SetOperStatus(ctx, optPlanObj);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 设置工序计划状态
        /// </summary>
        public static IOperationResult SetStatus(Context ctx, List<KeyValuePair<object, object>> pkEntryIdValues, string operation)
        {
            // This overload sends no OperateOption. Use the four-argument overload when an option
            // must reach the service.
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.SetStatus(ctx, pkEntryIdValues, operation);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 设置工序计划状态
        /// </summary>
        /// <param name="pkEntryIdValues">工序计划分录带组织ID</param>
        public static IOperationResult SetStatus(Context ctx, List<KeyValuePair<object, object>> pkEntryIdValues, string operation, OperateOption option)
        {
            // pkEntryIdValues holds key/value pairs typed as object, so the key and value types
            // are not checked at compile time. A mismatch only shows up inside the service.
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.SetStatus(ctx, pkEntryIdValues, operation, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判断生产工单是否存在工序计划拆分
        /// </summary>
        public static bool IsExistMoOptPlanSplit(Context ctx, DynamicObject moEntry)
        {
            // Checks a single order entry and returns a bool. The list-based lookup of entry ids
            // is done by GetMoEntryId4OptPlanSplit.
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.IsExistMoOptPlanSplit(ctx, moEntry);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据工序计划分录获取生产订单分录id
        /// <param name="lstmoEntry">工序计划单分录</param>
        /// </summary>
        public static List<long> GetMoEntryId4OptPlanSplit(Context ctx, List<DynamicObject> lstmoEntry)
        {
            // Returns entry ids as longs. The list may be shorter than the input, or empty,
            // depending on what the service finds.
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.GetMoEntryId4OptPlanSplit(ctx, lstmoEntry);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取直接子加工单
        /// </summary>
        public static List<DynamicObject> GetDirectChildren(Context ctx, long parentOptPlanId)
        {
            // Returns a list of child objects, while GetDirectParent returns at most a single
            // object. Together they let callers walk the tree one level at a time.
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.GetDirectChildren(ctx, parentOptPlanId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取直接父加工单
        /// </summary>
        public static DynamicObject GetDirectParent(Context ctx, long childOptPlanId)
        {
            // The result is a single DynamicObject taken directly from the service. This helper
            // adds no null check for a plan without a parent.
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.GetDirectParent(ctx, childOptPlanId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 产生加工单条码
        /// </summary>
        public static void UpdateBarCode(Context ctx, DynamicObject[] dyos)
        {
            // Returns nothing, so the only sign of failure a caller receives from this helper is
            // an exception thrown by the service. The array is passed by reference, so any changes
            // the service makes to its objects are visible to the caller.
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                service.UpdateBarCode(ctx, dyos);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 是否存在工序计划
        /// </summary>
        public static bool IsExistMoOperationPlanning(Context ctx, long moEntryId)
        {
            // Takes one order entry id and returns whether a plan exists for it. No caching is
            // done here, so repeated calls query the service again.
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.IsExistMoOperationPlanning(ctx, moEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 工序计划取消
        /// </summary>
        public static IOperationResult CancelOper(Context ctx, DynamicObject dataEntity, IEnumerable<long> entryIds)
        {
            // Has the same signature as UnCancelOper: one plan object plus the entry ids to act
            // on. An empty entryIds sequence is forwarded unchanged.
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.CancelOper(ctx, dataEntity, entryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 工序计划反取消
        /// </summary>
        public static IOperationResult UnCancelOper(Context ctx, DynamicObject dataEntity, IEnumerable<long> entryIds)
        {
            // entryIds is an IEnumerable<long>. A lazily built sequence is enumerated inside the
            // service, not here.
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.UnCancelOper(ctx, dataEntity, entryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The two string lists are forwarded together with the plan object, and the result is
        /// returned as the service's IOperationResult.
        /// </summary>
        public static IOperationResult UpdateFirstAndStoreIn(Context ctx, DynamicObject optPlan, List<string> existFirst, List<string> existStoreIn)
        {
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.UpdateFirstAndStoreIn(ctx, optPlan, existFirst, existStoreIn);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取相关跟进单
        /// </summary>
        public static DynamicObjectCollection GetCurMoEntryCobys(Context ctx, long moEntryId)
        {
            // Returns a DynamicObjectCollection for one order entry id. An entry with no related
            // documents yields whatever collection the service returns.
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.GetCurMoEntryCobys(ctx, moEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取工序计划维度的领料数量分配列表
        /// </summary>
        public static Dictionary<long, int> GetDetailDispByIds(Context ctx, List<long> detailIds)
        {
            // Maps each detail id to an int. Ids the service does not return are simply absent
            // from the dictionary.
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.GetDetailDispByIds(ctx, detailIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 批量编辑工序计划单字段
        /// </summary>
        public static void BulkEditBatchOperaPlanningFields(Context ctx, DynamicObject operPlanningBatchFields,
            List<long> lstSubEntryIds, List<long> lstHeadId, Dictionary<long, Tuple<decimal, decimal>> operExcessCtrlQty)
        {
            // Returns nothing, so any failure surfaces only as an exception. operExcessCtrlQty
            // pairs each id with two decimals, and each key can appear only once.
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                service.BulkEditBatchOperaPlanningFields(ctx, operPlanningBatchFields, lstSubEntryIds, lstHeadId, operExcessCtrlQty);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取当前工序的下一道工序
        /// <param name="ctx">上下文</param>
        /// <param name="operPlanningInfo">工序计划要素集合</param>
        /// 序列号:SeqNumber
        /// 加工产品料号:MaterialID
        /// 批号:Lot
        /// 工艺工序计划单分录ID:Id
        /// 工序号:OperNumber
        /// <param name="seqNumber">当前工序的序列号</param>
        /// <param name="operNumber">当前工序的工序号</param>
        /// 返回值说明: 返回相同工序计划要素下大于当前工序工序号最小的一道工序
        /// </summary>
        public static DynamicObject GetNextOper(Context ctx, DynamicObject operPlanningInfo, string seqNumber, int operNumber)
        {
            // Looks forward from the current operation. Both seqNumber and operNumber are needed
            // because the same operation number can occur in different sequences.
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.GetNextOper(ctx, operPlanningInfo, seqNumber, operNumber);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 车间申请单/退料通知单/委外领料单/超领单更改共用通过生产分录ID获取工序计划汇总领用数量
        /// </summary>
        /// <param name="lstMoEntryId">单据Id对应的物料分录，物料分录对应的本地变更基础数量集合，方便计算之前已变更了的数量</param>
        /// <param name="excludeOptRptIds">排除工序报工ID</param>
        /// <param name="ctrlItem">领料数量</param>
        public static Dictionary<long, Dictionary<long, decimal>> GetPickedQty4SFC(Context ctx, Dictionary<long, Dictionary<long, ScrapQtyVO>> lstMoEntryId,
            List<long> excludeOptRptIds, Enu_MOPMCtrlItem ctrlItem = Enu_MOPMCtrlItem.领料数量)
        {
            // When ctrlItem is omitted, Enu_MOPMCtrlItem.领料数量 is used. Callers must pass another
            // member explicitly to get a different quantity kind.
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.GetPickedQty4SFC(ctx, lstMoEntryId, excludeOptRptIds, ctrlItem);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        
        /// <summary>
        /// 获取当前工序的上一道工序
        /// </summary>
        public static DynamicObject GetPrevOper(Context ctx, DynamicObject operPlanningInfo, string seqNumber, int operNumber)
        {
            // Mirrors GetNextOper with the same four parameters. The service picks the
            // neighbouring operation before the given operNumber within the same sequence.
            IOperationPlanningService service = MFGServiceFactory.GetOperationPlanningService(ctx);
            try
            {
                return service.GetPrevOper(ctx, operPlanningInfo, seqNumber, operNumber);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

    }
}
