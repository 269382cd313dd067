/*
 * Gives rework-console callers static access to IReworkConsoleService. It covers receiving
 * incoming material; passing, completing, un-completing and force-completing rework report
 * entries; generating and committing reject bills; copying entries; PAD barcode scanning; and
 * reading console, material and barcode data. Each method gets the service from
 * MFGServiceFactory.GetReworkConsoleService, forwards its arguments in the same order in one call,
 * and closes the service in finally on both success and exception. Optional bool flags default to
 * false and are forwarded as given. No state is held, so chained calls such as
 * GetReworkCompleteData then ReworkComplete each acquire and release the service separately.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.NetworkCtrl;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.SFC;
using Kingdee.K3.Core.MFG.SFS.ParamOption;
using Kingdee.K3.Core.MFG.SFC.ReworkConsole;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFC;
using Kingdee.K3.MFG.SFS.Common.Core;
using Kingdee.K3.MFG.SFS.Common.Core.ParamValue;
using Kingdee.K3.MFG.SFS.Common.Core.ReturnValue;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.SFC
{
    /// <summary>返工控制台助手类</summary>
    public static class ReworkConsoleServiceHelper
    {
        #region  接收
        /// <summary>返工任务抢先单来料接收</summary>
        /// <param name="ctx">上下文</param>
        /// <param name="optRptEntryIdLst">返工任务抢先单分录Id列表</param>
        /// <param name="isBatchOperation">是否是批量操作</param>
        /// <returns>操作结果</returns>
        public static IOperationResult Receive(Context ctx, List<long> optRptEntryIdLst, bool isBatchOperation = false)
        {
            // Starts null so the finally block can hand it to CloseService even when
            // GetReworkConsoleService throws; every method below repeats this acquire, call, close
            // pattern.
            IReworkConsoleService reworkConsoleService = null;
            try
            {
                reworkConsoleService = MFGServiceFactory.GetReworkConsoleService(ctx);
                // isBatchOperation is false when the caller omits it. The id list is forwarded as
                // given, with no check here for null, empty or duplicate ids.
                return reworkConsoleService.Receive(ctx, optRptEntryIdLst, isBatchOperation);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkConsoleService);
            }
        }

        /// <summary>返工任务抢先单来料接收</summary>
        /// <param name="ctx">上下文</param>
        /// <param name="isPad">ERP或者PAD标记</param> 
        /// <param name="optRptEntryIdLst">返工任务抢先单分录Id列表</param>
        /// <param name="isBatchOperation">是否是批量操作</param>
        /// <returns>操作结果</returns>
        public static IOperationResult Receive(Context ctx, bool isPad, List<long> optRptEntryIdLst, bool isBatchOperation = false)
        {
            // The isPad flag distinguishes ERP from PAD callers. Receive(ctx, list) binds to the
            // overload above, while Receive(ctx, true, list) binds here, because the bool comes
            // before the list.
            IReworkConsoleService reworkConsoleService = null;
            try
            {
                reworkConsoleService = MFGServiceFactory.GetReworkConsoleService(ctx);
                return reworkConsoleService.Receive(ctx, isPad, optRptEntryIdLst, isBatchOperation);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkConsoleService);
            }
        }
        #endregion

        #region  批量转废，参考返工控制台进行转废。
        /// <summary>
        /// 批量返拒
        /// </summary>
        /// <param name="ctx">上下文</param>  
        /// <param name="reworkRptIds">主记录ID列表</param>
        /// <param name="srcRptEntryIds">返工报工分录ID列表</param>
        /// <returns>操作结果</returns>
        public static IOperationResult GenRejectsBatch(Context ctx, object[] reworkRptIds, IEnumerable<long> srcRptEntryIds)
        {
            IReworkConsoleService reworkConsoleService = null;
            try
            {
                reworkConsoleService = MFGServiceFactory.GetReworkConsoleService(ctx);
                // srcRptEntryIds is any IEnumerable<long>, so a lazily evaluated sequence is not
                // enumerated by this helper; it is handed to the service unchanged together with
                // the object array of report ids.
                return reworkConsoleService.GenRejectsBatch(ctx, reworkRptIds, srcRptEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkConsoleService);
            }
        }
        #endregion

        #region 复制功能
        /// <summary>复制功能</summary>
        /// <param name="ctx">上下文</param>
        /// <param name="oldReworkRptEntryId">old返工报工工单分录id</param>
        ///  <returns>操作结果，只用了DataMap属性，参照服务方法</returns>
        public static IOperationResult Copy(Context ctx, long oldReworkRptEntryId)
        {
            IReworkConsoleService reworkConsoleService = null;
            try
            {
                reworkConsoleService = MFGServiceFactory.GetReworkConsoleService(ctx);
                // Only the id of the entry to copy is passed in; whatever the service returns,
                // including null, is handed back untouched after the service is closed.
                return reworkConsoleService.Copy(ctx, oldReworkRptEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkConsoleService);
            }
        }
        #endregion

        #region 共用数据获取
        /// <summary>
        /// 获取返工控制台数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="optRptEntryId">返工报工分录Id</param>
        /// <param name="isBatchOperation">是否是批量上传操作</param>
        /// <returns>返工控制台数据</returns>
        public static ReworkConsoleData GetReworkConsoleData(Context ctx, long optRptEntryId, bool isBatchOperation = false)
        {
            IReworkConsoleService reworkConsoleService = null;
            try
            {
                reworkConsoleService = MFGServiceFactory.GetReworkConsoleService(ctx);
                // Single-entry lookup with only the batch flag. The five-argument overload further
                // down adds the isPad and isPrdResetOper flags.
                return reworkConsoleService.GetReworkConsoleData(ctx, optRptEntryId, isBatchOperation);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkConsoleService);
            }
        }
        #endregion


        #region 合格
        /// <summary>返工任务抢先单来料合格</summary>
        /// <param name="ctx">上下文</param>
        /// <param name="optRptEntryIdLst">返工任务抢先单分录Id列表</param>
        /// <param name="isBatchOperation">是否是批量操作</param>
        /// <returns>操作结果</returns>
        public static IOperationResult QualifiedRpt(Context ctx, List<long> optRptEntryIdLst, bool isBatchOperation = false)
        {
            IReworkConsoleService reworkConsoleService = null;
            try
            {
                reworkConsoleService = MFGServiceFactory.GetReworkConsoleService(ctx);
                // Follows the same list-plus-batch-flag shape as Receive, so callers can pass the
                // same id list to both.
                return reworkConsoleService.QualifiedRpt(ctx, optRptEntryIdLst, isBatchOperation);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkConsoleService);
            }
        }
        #endregion

        #region 共用数据获取(返工完工功能用)
        /// <summary>
        /// 获取返工控制台返工完工数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="optRptEntryIdLst">返工报工分录Id列表</param>
        /// <param name="isBatchOperation">是否是批量上传操作</param>
        /// <returns>返工完工数据</returns>
        public static ReworkCompleteData GetReworkCompleteData(Context ctx, List<long> optRptEntryIdLst, bool isBatchOperation = false)
        {
            IReworkConsoleService reworkConsoleService = null;
            try
            {
                reworkConsoleService = MFGServiceFactory.GetReworkConsoleService(ctx);
                // The ReworkCompleteData returned here is the type ReworkComplete takes, so the
                // two calls can be chained. Each call opens and closes its own service, so nothing
                // is held open between them.
                return reworkConsoleService.GetReworkCompleteData(ctx, optRptEntryIdLst, isBatchOperation);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkConsoleService);
            }
        }
        #endregion


        /// <summary>
        /// 获取返工控制台数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="isPad">ERP或者PAD标记</param> 
        /// <param name="optRptEntryId">返工报工分录Id</param>
        /// <param name="isBatchOperation">是否是批量上传操作</param>
        /// <param name="isPrdResetOper">现场是否复位工序</param>
        /// <returns>返工控制台数据</returns>
        public static ReworkConsoleData GetReworkConsoleData(Context ctx, bool isPad, long optRptEntryId, bool isBatchOperation = false, bool isPrdResetOper = false)
        {
            // Three bool parameters sit side by side, so passing them positionally in the wrong
            // order still compiles. Both trailing flags default to false; for example,
            // GetReworkConsoleData(ctx, true, 5) sends isBatchOperation=false and
            // isPrdResetOper=false.
            IReworkConsoleService reworkConsoleService = null;
            try
            {
                reworkConsoleService = MFGServiceFactory.GetReworkConsoleService(ctx);
                return reworkConsoleService.GetReworkConsoleData(ctx, isPad, optRptEntryId, isBatchOperation, isPrdResetOper);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkConsoleService);
            }
        }
        #region 返工完工
        /// <summary>返工任务抢先单返工完工</summary>
        /// <param name="ctx">上下文</param>
        /// <param name="reworkCompleteData">返工完工数据</param>
        /// <param name="isBatchOperation">是否是批量操作</param>
        /// <returns>操作结果</returns>
        public static IOperationResult ReworkComplete(Context ctx, ReworkCompleteData reworkCompleteData, bool isBatchOperation = false)
        {
            IReworkConsoleService reworkConsoleService = null;
            try
            {
                reworkConsoleService = MFGServiceFactory.GetReworkConsoleService(ctx);
                // Takes the completion data object instead of entry ids; the object is forwarded
                // by reference, so any changes the service makes to it are visible to the caller.
                return reworkConsoleService.ReworkComplete(ctx, reworkCompleteData, isBatchOperation);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkConsoleService);
            }
        }
        #endregion


        #region 返工工单反完工
        /// <summary>返工报工分录反完工</summary>
        /// <param name="ctx">上下文</param>
        /// <param name="optRptEntryIdLst">返工报工分录Id列表</param>
        /// <param name="isBatchOperation">是否是批量操作</param>
        /// <returns>操作结果</returns>
        public static IOperationResult UnComplete(Context ctx, List<long> optRptEntryIdLst, bool isBatchOperation = false)
        {
            IReworkConsoleService reworkConsoleService = null;
            try
            {
                reworkConsoleService = MFGServiceFactory.GetReworkConsoleService(ctx);
                // Reverses completion for the listed entries; same forwarding and false batch-flag
                // default as the other list-based operations.
                return reworkConsoleService.UnComplete(ctx, optRptEntryIdLst, isBatchOperation);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkConsoleService);
            }
        }

        #endregion

        #region 强制完工
        /// <summary>
        /// 强制完工
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="optRptEntryIdLst">返工报工分录Id列表</param>
        /// <param name="isBatchOperation">是否是批量操作</param>
        /// <returns>操作结果</returns>
        public static IOperationResult ForceComplete(Context ctx, List<long> optRptEntryIdLst, bool isBatchOperation = false)
        {
            IReworkConsoleService reworkConsoleService = null;
            try
            {
                reworkConsoleService = MFGServiceFactory.GetReworkConsoleService(ctx);
                // Same list-plus-batch-flag signature as UnComplete and QualifiedRpt; only the
                // service method called differs.
                return reworkConsoleService.ForceComplete(ctx, optRptEntryIdLst, isBatchOperation);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkConsoleService);
            }
        }
        #endregion

        #region 获取报工单分录
        /// <summary>获取报工单分录</summary>
        /// <param name="ctx">上下文</param>
        /// <param name="codeLst">二维码字符列表</param>
        /// <param name="reworkStatus">返工状态，Enu_RptReworkStatus：枚举值 </param>
        /// <returns>元组列表，Item1为分录Id，Item2为未通过原因</returns>
        public static List<Tuple<long, string>> GetRptEntryIdLst(Context ctx, List<string> codeLst, string reworkStatus)
        {
            IReworkConsoleService reworkConsoleService = null;
            try
            {
                reworkConsoleService = MFGServiceFactory.GetReworkConsoleService(ctx);
                // reworkStatus is a string rather than the enum type, so an Enu_RptReworkStatus
                // value must be converted to its string form by the caller before this call.
                return reworkConsoleService.GetRptEntryIdLst(ctx, codeLst, reworkStatus);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkConsoleService);
            }
        }
        #endregion

        #region 获取条码中的数据
        /// <summary>获取条码中对应的报工单报工单唯一标识列表和总数，被扫描码所在条码的唯一标识列表,</summary>
        /// <param name="ctx">上下文</param>
        /// <param name="codeLst">二维码列表</param>
        /// <param name="snId">被扫描码所在条码的唯一标识列表，不是必填，主要使用条码数据类型赋值。</param>
        /// <param name="rptEntryId">报工分录ID，不是必填，主要使用条码数据类型赋值。</param>
        /// <returns>报工单报工单唯一标识列表</returns>
        public static List<long> GetRptIdLst(Context ctx, List<string> codeLst, ref long snId, ref long rptEntryId)
        {
            IReworkConsoleService reworkConsoleService = null;
            try
            {
                reworkConsoleService = MFGServiceFactory.GetReworkConsoleService(ctx);
                // snId and rptEntryId are ref, so the service can write the scanned barcode id and
                // report entry id back into the caller's variables; C# requires both to be
                // assigned before the call.
                return reworkConsoleService.GetRptIdLst(ctx, codeLst, ref snId, ref rptEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkConsoleService);
            }
        }
        #endregion

        #region 获取返工报工单和原始报工单的Id对应字典
        /// <summary>获取返工报工单和原始报工单的Id对应字典</summary>
        /// <param name="ctx">上下文</param>
        /// <param name="optRptEntryIdLst">optRptEntryIdLst</param>
        /// <returns>返工报工单和原始报工单的Id对应字典</returns>
        public static Dictionary<long, List<long>> GetReworkRptIdDics(Context ctx, List<long> optRptEntryIdLst)
        {
            IReworkConsoleService reworkConsoleService = null;
            try
            {
                reworkConsoleService = MFGServiceFactory.GetReworkConsoleService(ctx);
                // Each key maps to a list, so one rework report id can correspond to several
                // original report ids.
                return reworkConsoleService.GetReworkRptIdDics(ctx, optRptEntryIdLst);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkConsoleService);
            }
        }

        #endregion
        #region 码隔离移动来料接收
        /// <summary>返工任务抢先单来料接收(码隔离移动,服务端程序使用)</summary>
        /// <param name="ctx">上下文</param>
        /// <param name="codeLst">二维码字符列表</param>
        /// <returns>操作结果，操作结果数据包MobileMessage(待完工大项，已完工大项)，已完工提示信息）</returns>
        public static IOperationResult CodeReceive(Context ctx, List<string> codeLst)
        {
            IReworkConsoleService reworkConsoleService = null;
            try
            {
                reworkConsoleService = MFGServiceFactory.GetReworkConsoleService(ctx);
                // Unlike Receive, this takes raw code strings instead of entry ids and has no
                // batch flag; the returned result carries the mobile message payload described in
                // the summary.
                return reworkConsoleService.CodeReceive(ctx, codeLst);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkConsoleService);
            }
        }
        #endregion

        #region 条码获取物料信息
        /// <summary>
        /// 条码物料信息服务方法
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="code">条码值</param>
        /// <param name="orgId">组织ID</param>
        /// <returns>返回条码对应的物料信息</returns>
        public static ScanMaterialInfo GetMaterialInfo(Context ctx, string code, long orgId)
        {
            IReworkConsoleService reworkConsoleService = null;
            try
            {
                reworkConsoleService = MFGServiceFactory.GetReworkConsoleService(ctx);
                // One code and one organisation id per call; the ScanMaterialInfo comes straight
                // from the service.
                return reworkConsoleService.GetMaterialInfo(ctx, code, orgId);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkConsoleService);
            }
        }
        #endregion

        #region 批量提交转废单
        /// <summary>批量提交或审核转废单</summary>
        /// <param name="ctx">上下文</param>
        /// <param name="rejectsBatchObj">rejectsBatchObj</param>
        /// <returns>操作结果</returns>
        public static IOperationResult BatchCommitRejects(Context ctx, DynamicObject rejectsBatchObj)
        {
            IReworkConsoleService reworkConsoleService = null;
            try
            {
                reworkConsoleService = MFGServiceFactory.GetReworkConsoleService(ctx);
                // A single batch object carries the reject bills; this helper does not decide
                // between submitting and auditing, the service does.
                return reworkConsoleService.BatchCommitRejects(ctx, rejectsBatchObj);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkConsoleService);
            }
        }

        #endregion
        /// <summary>
        /// 判断是否是末工序完成
        /// </summary> 
        public static bool IsLastOperFinish(Context ctx, long entryId)
        {
            IReworkConsoleService reworkConsoleService = null;
            try
            {
                reworkConsoleService = MFGServiceFactory.GetReworkConsoleService(ctx);
                // The boolean is produced by the service and returned after the finally has closed
                // it.
                return reworkConsoleService.IsLastOperFinish(ctx, entryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkConsoleService);
            }
        }
        #region 获取生成计划号及开工时机控制信息
        /// <summary>
        /// 获取生成计划号及开工时机控制信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="optRptId">optRptId</param>
        /// <param name="optRptEntryId">optRptEntryId</param>      
        public static List<NetworkCtrlResult> GetOptPlanNoAndStartNetCtrl(Context ctx, long optRptId, long optRptEntryId)
        {
            IReworkConsoleService reworkConsoleService = null;
            try
            {
                reworkConsoleService = MFGServiceFactory.GetReworkConsoleService(ctx);
                // Needs both the report id and the report entry id; the network-control results
                // are returned as a list without filtering.
                return reworkConsoleService.GetOptPlanNoAndStartNetCtrl(ctx, optRptId, optRptEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkConsoleService);
            }
        }
        #endregion

        #region  PAD扫描报工，本方法后继会在PAD上创建生产任务缓存对象。       
        /// <summary>
        /// PAD扫描报工
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="scanCode">扫描的条码</param>
        /// <param name="scanTaskObj">任务缓存对象</param>
        /// <param name="equipmentId">设备Id，当人机绑定时可能和任务缓存传来的设备不一致。</param>
        /// <returns>SFSReturnInfo_SFSTime_3Param</returns>
        public static SFSReturnInfo<SFSDefaultResult> ScanReport(Context ctx, string scanCode, RPTTaskCacheVO4ReworkConsole scanTaskObj, long equipmentId)
        {
            IReworkConsoleService reworkConsoleService = null;
            try
            {
                reworkConsoleService = MFGServiceFactory.GetReworkConsoleService(ctx);
                // The result is SFSReturnInfo<SFSDefaultResult> rather than IOperationResult, so
                // callers read its outcome differently from the console operations above.
                return reworkConsoleService.ScanReport(ctx, scanCode, scanTaskObj, equipmentId);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkConsoleService);
            }
        }
        #endregion

        #region 当任务缓存无效时回退报工单和报工返工单对象。
        /// <summary>
        /// 当任务缓存无效时回退报工单和报工返工单对象。
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="tupObjs">报工单和报工返工单对象</param>      
        public static void RollBack(Context ctx, Tuple<DynamicObject, DynamicObject> tupObjs)
        {
            IReworkConsoleService reworkConsoleService = null;
            try
            {
                reworkConsoleService = MFGServiceFactory.GetReworkConsoleService(ctx);
                // There is no return value, so a failed rollback surfaces only as an exception,
                // which propagates after the service has been closed.
                reworkConsoleService.RollBack(ctx, tupObjs);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkConsoleService);
            }
        }
        #endregion

        #region  PAD扫描获取等待报工的返工工单，为了避免扫描条码仅包含工序信息，
        /// <summary>
        /// 获取PAD扫描参数
        /// </summary>
        /// <param name="ctx">当前云星空环境</param>
        /// <param name="scanTaskObj">PAD任务缓存对象</param>
        /// <returns>返工报工单动态集合</returns>
        public static DynamicObjectCollection GetReworkOptRpt(Context ctx, RPTTaskCacheVO4ReworkConsole scanTaskObj)
        {
            IReworkConsoleService reworkConsoleService = null;
            try
            {
                reworkConsoleService = MFGServiceFactory.GetReworkConsoleService(ctx);
                // The cached PAD task object is the only input; the rework report rows come back
                // as a DynamicObjectCollection.
                return reworkConsoleService.GetReworkOptRpt(ctx, scanTaskObj);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkConsoleService);
            }
        }
        #endregion

        #region 获取转废单列表所需的数据，方便序列化
        /// <summary>
        /// 获取转废单列表所需的数据，方便序列化
        /// </summary>
        /// <param name="ctx">当前云星空环境</param>
        /// <param name="optId">工单ID</param>
        /// <param name="optEntryId">报工单分录ID</param>
        /// <returns>动态对象集合</returns>
        public static DynamicObjectCollection GetRejectInfo(Context ctx, long optId, long optEntryId)
        {
            IReworkConsoleService reworkConsoleService = null;
            try
            {
                reworkConsoleService = MFGServiceFactory.GetReworkConsoleService(ctx);
                // Takes the work order id and the report entry id together; the rows are returned
                // as a plain collection, per the region note for easy serialisation.
                return reworkConsoleService.GetRejectInfo(ctx, optId, optEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkConsoleService);
            }
        }
        #endregion

        #region 获取报工信息，尽量简单的对象返回，不用加载编辑器
        /// <summary>
        /// 根据条码获取报工信息
        /// </summary>
        /// <param name="ctx">当前云星空环境</param>
        /// <param name="rptEntryId">报工ID</param>
        /// <returns>报工物料分录id</returns>
        public static long GetProductInputMaterial(Context ctx, long rptEntryId)
        {
            IReworkConsoleService reworkConsoleService = null;
            try
            {
                reworkConsoleService = MFGServiceFactory.GetReworkConsoleService(ctx);
                // Overloads are chosen by the second argument's type: a long report entry id here,
                // a string track number plus process id below.
                return reworkConsoleService.GetProductInputMaterial(ctx, rptEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkConsoleService);
            }
        }

        /// <summary>
        /// 根据条码获取报工信息
        /// </summary>
        /// <param name="ctx">当前云星空环境</param>
        /// <param name="trackNum">流转卡条码</param>
        /// <param name="processId">当前工序ID</param>
        /// <returns>报工物料分录id</returns>
        public static long GetProductInputMaterial(Context ctx, string trackNum, long processId)
        {
            IReworkConsoleService reworkConsoleService = null;
            try
            {
                reworkConsoleService = MFGServiceFactory.GetReworkConsoleService(ctx);
                // Looks up the same material entry id from a track-card barcode and the current
                // process instead of a report entry id.
                return reworkConsoleService.GetProductInputMaterial(ctx, trackNum, processId);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkConsoleService);
            }
        }
        #endregion

        #region 获取返工报工分录列表关联的转废单Ids
        /// <summary>获取返工报工分录列表关联的转废单Ids</summary>
        /// <param name="ctx">上下文</param>
        /// <param name="rptEntryIdLst">rptEntryIdLst</param>
        /// <returns>转废单Id列表</returns>
        public static List<long> GetRejectIds(Context ctx, List<long> rptEntryIdLst)
        {
            IReworkConsoleService reworkConsoleService = null;
            try
            {
                reworkConsoleService = MFGServiceFactory.GetReworkConsoleService(ctx);
                // The entry id list is forwarded unchanged; an empty result list and a null result
                // are both left for the caller to handle.
                return reworkConsoleService.GetRejectIds(ctx, rptEntryIdLst);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkConsoleService);
            }
        }
        #endregion

        #region 获取条码包含的物料
        /// <summary>获取条码包含的物料</summary>
        /// <param name="ctx">当前云星空环境</param>
        /// <param name="snId">条码Id</param>
        /// <param name="isReworkMOBill">当前操作是否返工工单</param>
        /// <returns>物料列表动态集合</returns>
        public static List<DynamicObject> GetInputMaterialsBySn(Context ctx, long snId, bool isReworkMOBill)
        {
            IReworkConsoleService reworkConsoleService = null;
            try
            {
                reworkConsoleService = MFGServiceFactory.GetReworkConsoleService(ctx);
                // Returns a List<DynamicObject>, unlike the DynamicObjectCollection returned by
                // GetReworkOptRpt and GetRejectInfo, so the two shapes are not interchangeable.
                return reworkConsoleService.GetInputMaterialsBySn(ctx, snId, isReworkMOBill);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkConsoleService);
            }
        }

        #endregion
    }
}
