/*
 * Gives callers static access to IReworkSubstitutionService for substitution unlocking. It can
 * build substitution data, apply and cancel a substitution, create feed and return material bills
 * from a report input-material object, update a report's input material, and read a product
 * material id. Each method acquires the service from
 * MFGServiceFactory.GetReworkSubstitutionService, forwards one call and closes the service in
 * finally. GetSubstitutionData and Substitution both work on SubstitutionData, so the object built
 * by the first has the type the second accepts.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.SFC.ReworkManage;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFC;

namespace Kingdee.K3.MFG.ServiceHelper.SFC
{
    /// <summary>返工替代解锁助手类</summary>
    public static class ReworkSubstitutionServiceHelper
    {
        #region 初始化默认数据
        /// <summary>初始化构造替代备料对象</summary>
        /// <param name="ctx">上下文</param>
        /// <param name="initSubData">替代解锁初始化传的实体</param>
        /// <returns>替代备料对象</returns> 
        public static SubstitutionData GetSubstitutionData(Context ctx, SubstitutionData initSubData)
        {
            // Starts null so the finally block can close it even when the factory call throws;
            // each method here repeats this.
            IReworkSubstitutionService reworkSubstitutionService = null;
            try
            {
                reworkSubstitutionService = MFGServiceFactory.GetReworkSubstitutionService(ctx);
                // The third argument is fixed at true, so callers of this helper cannot choose it;
                // any other value would need a direct service call.
                return reworkSubstitutionService.GetSubstitutionData(ctx, initSubData, true);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkSubstitutionService);
            }
        }
        #endregion

        #region 替代解锁
        /// <summary>
        /// 替代解锁
        /// </summary>
        /// <param name="ctx">上下文ctx</param>
        /// <param name="subData">替代解锁参数</param>
        /// <returns>操作结果</returns>
        public static IOperationResult Substitution(Context ctx, SubstitutionData subData)
        {
            IReworkSubstitutionService reworkSubstitutionService = null;
            try
            {
                reworkSubstitutionService = MFGServiceFactory.GetReworkSubstitutionService(ctx);
                // The SubstitutionData is forwarded by reference, so changes the service makes to
                // it are visible to the caller afterwards.
                return reworkSubstitutionService.Substitution(ctx, subData);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkSubstitutionService);
            }
        }
        #endregion

        #region 取消替代解锁
        /// <summary>
        /// 取消替代解锁
        /// </summary>
        /// <param name="ctx">上下文ctx</param>
        /// <param name="inputMaterialEntry">报工投料单分录</param>
        /// <returns>操作结果</returns>
        public static IOperationResult CancelSubstitution(Context ctx, DynamicObject inputMaterialEntry)
        {
            IReworkSubstitutionService reworkSubstitutionService = null;
            try
            {
                reworkSubstitutionService = MFGServiceFactory.GetReworkSubstitutionService(ctx);
                // Cancelling works from one report input-material entry rather than from
                // SubstitutionData.
                return reworkSubstitutionService.CancelSubstitution(ctx, inputMaterialEntry);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkSubstitutionService);
            }
        }
        #endregion


        #region 生成生产投料单
        /// <summary>生成生产投料单</summary>
        /// <param name="ctx">上下文ctx</param>
        /// <param name="obj">报工投料单对象</param>
        /// <returns>操作结果</returns>
        public static IOperationResult CreateFeedMtrlBill(Context ctx, DynamicObject obj)
        {
            IReworkSubstitutionService reworkSubstitutionService = null;
            try
            {
                reworkSubstitutionService = MFGServiceFactory.GetReworkSubstitutionService(ctx);
                // This and CreateReturnMtrlBill take the same report input-material object and
                // differ only in which service method they call.
                return reworkSubstitutionService.CreateFeedMtrlBill(ctx, obj);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkSubstitutionService);
            }
        }
        #endregion

        #region 生成用料清单
        /// <summary>生成用料清单</summary>
        /// <param name="ctx">上下文ctx</param>
        /// <param name="obj">报工投料单对象</param>
        /// <returns>操作结果</returns>
        public static IOperationResult CreateReturnMtrlBill(Context ctx, DynamicObject obj)
        {
            IReworkSubstitutionService reworkSubstitutionService = null;
            try
            {
                reworkSubstitutionService = MFGServiceFactory.GetReworkSubstitutionService(ctx);
                // Uses the same input object as CreateFeedMtrlBill, so one loaded object can feed
                // both calls, each opening its own service.
                return reworkSubstitutionService.CreateReturnMtrlBill(ctx, obj);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkSubstitutionService);
            }
        }
        #endregion

        #region 更新报工单投料单物料和辅助属性
        /// <summary>
        /// 更新报工单投料单物料和辅助属性
        /// </summary>
        /// <param name="ctx">上下文ctx</param>
        /// <param name="rptEntryId">报工单投料单Id</param>
        /// <returns>操作结果</returns>
        public static IOperationResult UpdateRptInputMaterial(Context ctx, long rptEntryId)
        {
            IReworkSubstitutionService reworkSubstitutionService = null;
            try
            {
                reworkSubstitutionService = MFGServiceFactory.GetReworkSubstitutionService(ctx);
                // Only the entry id is passed; the service loads and updates the material and
                // auxiliary properties itself.
                return reworkSubstitutionService.UpdateRptInputMaterial(ctx, rptEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkSubstitutionService);
            }
        }
        #endregion

        #region 根据分录ID查询物料ID
        /// <summary>
        /// 根据分录ID查询物料ID
        /// </summary>
        /// <param name="ctx">上下文ctx</param>
        /// <param name="rptEntryId">参数实体主键</param>
        /// <returns>物料ID</returns>
        public static long GetProductMaterialId(Context ctx, long rptEntryId)
        {
            IReworkSubstitutionService reworkSubstitutionService = null;
            try
            {
                reworkSubstitutionService = MFGServiceFactory.GetReworkSubstitutionService(ctx);
                // Returns a plain long; the helper does not check or translate any value the
                // service returns when no material is found.
                return reworkSubstitutionService.GetProductMaterialId(ctx, rptEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(reworkSubstitutionService);
            }
        }
        #endregion
    }
}
