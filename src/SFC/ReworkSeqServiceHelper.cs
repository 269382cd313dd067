/*
 * Gives callers static access to IReworkSeqService for generating and cancelling rework operation
 * bills and for checking a rework operation's difference data against its settings. Each method
 * gets the service from MFGServiceFactory.GetReworkSeqService, makes one forwarded call and closes
 * the service in finally. GenReworkSeq has three overloads: a plain object form, a PAD form that
 * can carry precomputed bad-item type results, and a parameter-object form with no batch flag.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFC;
using Kingdee.K3.MFG.SFS.Common.Core.ParamValue;
using Kingdee.K3.MFG.SFS.Common.Core.ReturnValue;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.SFC
{
    /// <summary>返工工序助手类</summary>
    public static class ReworkSeqServiceHelper
    {   
        #region 生成返工工序（独立的补做工序单）
        /// <summary>生成返工工序（独立的补做工序）</summary>
        /// <param name="ctx">上下文</param>
        /// <param name="reworkSeqObj">返工工序对象</param>
        /// <param name="isBatchOperation">是否是批量操作</param>
        /// <returns>操作结果</returns>
        public static IOperationResult GenReworkSeq(Context ctx, DynamicObject reworkSeqObj, bool isBatchOperation = false)
        {
            // Starts null so the finally can close it even when GetReworkSeqService throws; the
            // methods below share this pattern.
            IReworkSeqService reworkSeqService = null;
            try
            {
                reworkSeqService = MFGServiceFactory.GetReworkSeqService(ctx);
                return reworkSeqService.GenReworkSeq(ctx, reworkSeqObj, isBatchOperation);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkSeqService);
            }
        }

        /// <summary>生成返工工序（独立的补做工序），复用补做工序，对于相同不良原因在同一个报工没有换料的情况下，只生效一次，PAD使用该重载</summary>
        /// <param name="ctx">上下文</param>
        /// <param name="reworkSeqObj">返工工序对象</param>
        /// <param name="isPad">是否是PAD使用</param>
        /// <param name="lstTypeSelectItems">补做工序单要保存的类型判断结果，如果不传将内部自动判断。</param>
        /// <param name="isBatchOperation">是否是批量操作</param>
        /// <returns>操作结果</returns>
        public static IOperationResult GenReworkSeq(Context ctx, DynamicObject reworkSeqObj, bool isPad, List<SFSGetBadItemsResult> lstTypeSelectItems, bool isBatchOperation = false)
        {
            IReworkSeqService reworkSeqService = null;
            try
            {
                reworkSeqService = MFGServiceFactory.GetReworkSeqService(ctx);
                // Per its note, when no type results are supplied the service works them out
                // itself; this helper forwards whatever list is given without inspecting it.
                return reworkSeqService.GenReworkSeq(ctx, reworkSeqObj, isPad, lstTypeSelectItems, isBatchOperation);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkSeqService);
            }
        }
        #endregion
        
        #region 生成补做工序（根据参数对象，生成补做工序）

        /// <summary>
        /// 生成补做工序的服务方法
        /// </summary>
        /// <param name="ctx">当前云星空环境</param>
        /// <param name="reworkSeqParam">生成补做工序参数对象</param>
        /// <returns>服务方法的执行结果</returns>
        public static IOperationResult GenReworkSeq(Context ctx, GenReworkSeqParam reworkSeqParam)
        {
            IReworkSeqService reworkSeqService = null;
            try
            {
                reworkSeqService = MFGServiceFactory.GetReworkSeqService(ctx);
                // Everything the service needs travels inside GenReworkSeqParam, so this overload
                // has neither isPad nor isBatchOperation arguments.
                return reworkSeqService.GenReworkSeq(ctx, reworkSeqParam);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkSeqService);
            }
        }

        #endregion
        #region 返工工序取消
        /// <summary>
        /// 返工工序取消
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="reworkSeqObj">返工工序对象</param>
        /// <param name="isBatchOperation">是否是批量操作</param>
        /// <returns>操作结果</returns>
        public static IOperationResult CancelReworkSeq(Context ctx, DynamicObject reworkSeqObj, bool isBatchOperation = false)
        {
            IReworkSeqService reworkSeqService = null;
            try
            {
                reworkSeqService = MFGServiceFactory.GetReworkSeqService(ctx);
                // Takes the same rework operation object as GenReworkSeq, with the same false
                // default for isBatchOperation.
                return reworkSeqService.CancelReworkSeq(ctx, reworkSeqObj, isBatchOperation);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkSeqService);
            }
        }
        #endregion
        /// <summary>
        /// 检验返工工序的差异数据是否和返工工序设置相符
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="reworkSeqObj">返工工序对象</param>
        /// <param name="optPlanObj">optPlanObj</param>
        /// <param name="rptEntry">rptEntry</param>
        /// <param name="result">返回信息</param>
        /// <returns>检验返工工序的差异数据是否和返工工序设置相符，true：获得返工工序未设置异常；false：计算返回完成；</returns>
        public static bool CheckDataAcOrder(Context ctx, DynamicObject reworkSeqObj, DynamicObject optPlanObj, DynamicObject rptEntry, IOperationResult result)
        {
            IReworkSeqService reworkSeqService = null;
            try
            {
                reworkSeqService = MFGServiceFactory.GetReworkSeqService(ctx);
                // result is created by the caller to collect messages; the helper neither creates
                // nor reads it. Per the summary, true means the rework operation is not set up and
                // false means the calculation finished.
                return reworkSeqService.CheckDataAcOrder(ctx, reworkSeqObj, optPlanObj, rptEntry, result);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkSeqService);
            }
        }
    }
}
