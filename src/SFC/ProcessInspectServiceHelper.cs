/*
 * Wraps the inspection service behind first-article and patrol inspection records. Callers can
 * fetch record data with process groups, build record entries for a process group, evaluate
 * calculation formulas and auto-judge inspection results. Every method resolves
 * IProcessInspectService through the generic MFGServiceFactory.GetService, makes one call with its
 * arguments passed through unchanged, and closes the service in a finally block. No state is kept
 * between calls, so each method acquires and releases the service on its own. The two CalcFormula
 * overloads pass their ref arguments through, so any reassignment made by the service reaches the
 * caller's variable.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.NetworkCtrl;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFC;
using Kingdee.K3.MFG.SFS.Common.Core;
using Kingdee.K3.Core.MFG.SFC;
using Kingdee.K3.Core.MFG.SFC.ReworkConsole;
using Kingdee.K3.MFG.SFS.Common.Core.ParamValue;
using Kingdee.K3.MFG.SFS.Common.Core.ReturnValue;
using Kingdee.K3.Core.MFG.SFS.ParamOption;
using Kingdee.K3.Core.MFG.SFC.ReworkManage;

namespace Kingdee.K3.MFG.ServiceHelper.SFC
{
    /// <summary>工序首检移动助手类</summary>
    public static class ProcessInspectServiceHelper
    {
        #region 获取检验方案首检记录及工序分组数据
        /// <summary>
        /// 获取检验方案首检记录及工序分组数据
        /// </summary>
        /// <param name="ctx">当前云星空 M站点环境</param>
        /// <param name="formId">当前操作表单标识</param>
        /// <param name="operId">工序ID</param>
        /// <param name="checkSchemaId">首检检验方案ID</param>
        /// <param name="checkSchemaEntryId">首检方案分录ID</param>
        /// <returns>首检记录单和工序分组数据</returns>
        public static Dictionary<string, object> GetRecordObjectAndSecondGroups(Context ctx, string formId, long operId, long checkSchemaId, long checkSchemaEntryId)
        {
            // Starts null so the finally block compiles and runs even when GetService throws; in
            // that case CloseService receives null and the original exception still propagates.
            IProcessInspectService service = null;
            try
            {
                service = MFGServiceFactory.GetService<IProcessInspectService>(ctx);
                // The dictionary is returned exactly as the service builds it; the helper adds no
                // keys and does not check for null. The return inside try means the call completes
                // before the finally closes the service.
                var retObjs = service.GetRecordObjectAndSecondGroups(ctx, formId, operId, checkSchemaId, checkSchemaEntryId);

                return retObjs;
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 获取生产记录表中的工序分组分录数据
        /// <summary>
        /// 获取生产记录表中的工序分组分录数据
        /// 主要用于重传校验方案时调用
        /// </summary>
        /// <param name="ctx">当前云星空环境</param>
        /// <param name="metadata">表单元数据</param>
        /// <param name="recordObj">首检记录表，也可以巡检记录表</param>
        /// <param name="checkSchemaEntry">首检方案（或巡检方案）分录</param>
        /// <param name="secondGroup">首检（或巡检）记录分录相关的工序分组</param>
        ///  <returns>待计算的工序分组对应的首检（或巡检）记录分录</returns>
        public static DynamicObject CreateRecordObjectEntries(Context ctx, FormMetadata metadata, DynamicObject recordObj, DynamicObject checkSchemaEntry, DynamicObject secondGroup)
        {
            // This overload has no isOnlyRecord flag and calls the service's five-argument method,
            // so any default for that flag is decided by the service, not here.
            IProcessInspectService service = null;
            try
            {
                service = MFGServiceFactory.GetService<IProcessInspectService>(ctx);
                var recordEntry = service.CreateRecordObjectEntries(ctx, metadata, recordObj, checkSchemaEntry, secondGroup);

                return recordEntry;
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取生产记录表中的工序分组分录数据
        /// 主要用于重传校验方案时调用
        /// </summary>
        /// <param name="ctx">当前云星空环境</param>
        /// <param name="metadata">表单元数据</param>
        /// <param name="recordObj">首检记录表，也可以巡检记录表</param>
        /// <param name="checkSchemaEntry">首检方案（或巡检方案）分录</param>
        /// <param name="secondGroup">首检（或巡检）记录分录相关的工序分组</param>
        /// <param name="isOnlyRecord">是否只有记录</param>
        ///  <returns>待计算的工序分组对应的首检（或巡检）记录分录</returns>
        public static DynamicObject CreateRecordObjectEntries(Context ctx, FormMetadata metadata, DynamicObject recordObj, DynamicObject checkSchemaEntry, DynamicObject secondGroup, bool isOnlyRecord)
        {
            IProcessInspectService service = null;
            try
            {
                service = MFGServiceFactory.GetService<IProcessInspectService>(ctx);
                // isOnlyRecord is forwarded unchanged; apart from that flag this overload follows
                // the same acquire, call and close sequence as the five-argument one above.
                var recordEntry = service.CreateRecordObjectEntries(ctx, metadata, recordObj, checkSchemaEntry, secondGroup, isOnlyRecord);

                return recordEntry;
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region （一次性计算）将计算表达式计算其值来异步字段公式计算公式
        /// <summary>
        /// 将计算表达式计算其值来异步字段公式计算公式
        /// </summary>
        /// <param name="ctx">当前云星空环境</param>
        /// <param name="strExpress">计算公式</param>
        /// <param name="checkSchemaSubEntry">方案分录</param>
        /// <param name="entries">检验内容关联的同类型分录集合</param>
        /// <param name="recordEntries">检验内容获取到的异步计算值</param>
        public static void CalcFormula(Context ctx, string strExpress, DynamicObject checkSchemaSubEntry, List<DynamicObject> entries, ref List<DynamicObject> recordEntries)
        {
            // Batch form of the formula calculation, working over the related entries and writing
            // back through recordEntries; the single-row form below handles one record entry.
            IProcessInspectService service = null;
            try
            {
                service = MFGServiceFactory.GetService<IProcessInspectService>(ctx);
                 // recordEntries is passed by ref, so if the service assigns a new list the
                 // caller's variable refers to that list after return. If the service throws, the
                 // exception propagates after the finally has closed the service.
                 service.CalcFormula(ctx, strExpress, checkSchemaSubEntry, entries, ref recordEntries);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 将计算表达式计算其值来异步字段公式计算公式(计算单行数据)
        /// <summary>
        /// 将计算表达式计算其值来异步字段公式计算公式
        /// </summary>
        /// <param name="ctx">当前云星空环境</param>
        /// <param name="strExpress">计算公式</param>
        /// <param name="currentRecordEntry">当前记录分录数据</param>
        public static void CalcFormula(Context ctx, string strExpress, ref DynamicObject currentRecordEntry)
        {
            // Overloads are told apart by shape: this one takes only the expression and one ref
            // entry, with no scheme entry or entry list.
            IProcessInspectService service = null;
            try
            {
                service = MFGServiceFactory.GetService<IProcessInspectService>(ctx);
                // currentRecordEntry is ref, so a replacement object assigned by the service
                // replaces the caller's reference, not just its contents.
                service.CalcFormula(ctx, strExpress, ref currentRecordEntry);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 根据检验结果自动判断检验内容的结果
        /// <summary>
        /// 根据检验结果自动判断检验内容的结果
        /// </summary>
        /// <param name="ctx">当前云星空环境</param>
        /// <param name="itemEntity">工序分组检验内容分录</param>
        /// <param name="checkSchemaSubEntry">方案检验内容分录</param>
        public static void AutoJudgeInspectResult(Context ctx, DynamicObject itemEntity, DynamicObject checkSchemaSubEntry)
        {
            // There is no return value, so the judgement can only come back as changes the service
            // makes to the passed objects, or as an exception.
            IProcessInspectService service = null;
            try
            {
                service = MFGServiceFactory.GetService<IProcessInspectService>(ctx);
                service.AutoJudgeInspectResult(ctx, itemEntity, checkSchemaSubEntry);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion
    }
}
