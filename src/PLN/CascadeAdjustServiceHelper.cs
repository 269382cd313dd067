/*
 * Sends cascade adjustment queries and calculations to ICascadeAdjustService for the given
 * context. These cover child demand dates, the outsourcing orders and purchase requisitions linked
 * to purchase order entries, reserve link validation, standard and needed quantities on a material
 * list row, and finished quantities. Each method opens its own service instance through
 * MFGServiceFactory, makes one call with unchanged arguments, and closes the instance in finally,
 * so it is released even when the call throws. The class is static and holds no state, so the
 * calls are independent and need no fixed order.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
    /// <summary>
    /// 牵连调整服务助手类
    /// </summary>
    public static class CascadeAdjustServiceHelper
    {
        #region GetChildDemandDate - 获取牵连调整子需求调整日期
        /// <summary>
        /// 获取牵连调整子需求调整日期
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="parentBillData">父需求</param>
        /// <param name="demandBillData">子需求</param>
        /// <param name="newPlanStartDate">父需求新的计划日期</param>
        /// <param name="sysDateTime">服务器时间</param>
        public static DateTime GetChildDemandDate(Context ctx, DynamicObject parentBillData, DynamicObject demandBillData, DateTime newPlanStartDate, DateTime sysDateTime)
        {
			// The instance is typed explicitly here, while later methods use var; both get an
			// ICascadeAdjustService.
			ICascadeAdjustService service = MFGServiceFactory.GetService<ICascadeAdjustService>(ctx);
            try
            {
				// newPlanStartDate and sysDateTime are forwarded as given. This wrapper does no
				// time zone conversion and does not cut them down to dates.
				return service.GetChildDemandDate(ctx, parentBillData,  demandBillData, newPlanStartDate, sysDateTime);
            }
            finally
            {
				// Closing in finally releases the instance even when the date calculation throws.
				MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region GetPOSrcSubOrderInfo - 获取采购订单的条目关联的委外订单信息
        /// <summary>
        /// 获取采购订单的条目关联的委外订单信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="lstPoEntryId">采购订单条目ID集合</param>
        public static List<DynamicObject> GetPOSrcSubOrderInfo(Context ctx, List<long> lstPoEntryId)
        {
            ICascadeAdjustService service = MFGServiceFactory.GetService<ICascadeAdjustService>(ctx);
            try
            {
                // A null or empty id list is still forwarded; nothing here skips the service call.
                return service.GetPOSrcSubOrderInfo(ctx, lstPoEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region ValidatorCascadeReserveMatch - 校验牵连调整单是否满足插入到预留关系
        /// <summary>
        /// 校验牵连调整单是否满足插入到预留关系
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="cascadeBill">牵连调整单数据包</param>
        /// <param name="lstReserveLink">预留关系单列表</param>
        public static bool ValidatorCascadeReserveMatch(Context ctx, DynamicObject cascadeBill, List<DynamicObject> lstReserveLink)
        {
            ICascadeAdjustService service = MFGServiceFactory.GetService<ICascadeAdjustService>(ctx);
            try
            {
                // Only the overall bool is returned. GetValidatorCascadeReserveMatch below takes
                // the same three inputs and also returns a list of ints.
                return service.ValidatorCascadeReserveMatch(ctx, cascadeBill, lstReserveLink);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region GetValidatorCascadeReserveMatch - 校验牵连调整单是否满足插入到预留关系
        /// <summary>
        /// 校验牵连调整单是否满足插入到预留关系
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="cascadeBill">牵连调整单数据包</param>
        /// <param name="lstReserveLink">预留关系单列表</param>
        public static Tuple<bool, List<int>> GetValidatorCascadeReserveMatch(Context ctx, DynamicObject cascadeBill, List<DynamicObject> lstReserveLink)
        {
            ICascadeAdjustService service = MFGServiceFactory.GetService<ICascadeAdjustService>(ctx);
            try
            {
                // Item1 of the tuple carries the bool and Item2 the list of ints. The tuple is
                // returned as the service creates it, so whatever Item2 holds reaches the caller
                // unchanged.
                return service.GetValidatorCascadeReserveMatch(ctx, cascadeBill, lstReserveLink);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region CalStdQty - 计算标准用量
        /// <summary>
        /// 计算标准用量
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="ppbomData">用料清单</param>
        /// <param name="row">行数</param>
        public static decimal CalStdQty(Context ctx,DynamicObject ppbomData, int row)
        {
            var service = MFGServiceFactory.GetService<ICascadeAdjustService>(ctx);
            try
            {
                // row is not checked against the rows in ppbomData here, so an out-of-range value
                // is left to the service.
                return service.CalStdQty(ctx, ppbomData, row);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        #endregion

        #region CalNeedQty - 计算需求数量
        /// <summary>
        /// 计算需求数量
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="ppbomData">用料清单</param>
        /// <param name="row">行数</param>
        public static decimal CalNeedQty(Context ctx,DynamicObject ppbomData, int row)
        {
            var service = MFGServiceFactory.GetService<ICascadeAdjustService>(ctx);
            try
            {
                // This has the same signature as CalStdQty and differs only in the service method
                // called. Calling the wrong one still compiles but returns the other quantity.
                return service.CalNeedQty(ctx, ppbomData, row);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region GetPurRequisitionInfo - 获取采购订单分录联动查采购申请信息
        /// <summary>
        /// 获取采购订单分录联动查采购申请信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="lstPoEntryIds">采购订单分录id</param>
        public static List<DynamicObject> GetPurRequisitionInfo(Context ctx,List<long>lstPoEntryIds)
        {
            var service = MFGServiceFactory.GetService<ICascadeAdjustService>(ctx);
            try
            {
                // The entry ids go to the service unchanged, and the rows come back as
                // DynamicObject items without filtering.
                return service.GetPurRequisitionInfo(ctx, lstPoEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region GetFinishMoOrSubEntryId - 获取生产订单和委外订单完工/入库的数量

        /// <summary>
        /// 获取生产订单完工/委外完工的数量
        /// </summary>
        /// <param name="moEntryIds">生产订单分录ID</param>
        /// <param name="subEntryIds">委外订单分录ID</param>
        /// <param name="moPPbomIds">生产订单关联的工程订单</param>
        /// <param name="subPPbomIds">委外订单关联的工程订单</param>
        /// <param name="ctx">上下文</param>
        public static List<DynamicObject> GetFinishMoOrSubEntryId(List<long> moEntryIds, List<long> subEntryIds, List<long> moPPbomIds, List<long> subPPbomIds, Context ctx)
        {
            var service = MFGServiceFactory.GetService<ICascadeAdjustService>(ctx);
            try
            {
                // Here ctx comes last instead of first. The four id lists are all List<long> and
                // positional, so swapping two of them compiles but sends the ids to the wrong
                // slot.
                return service.GetFinishMoOrSubEntryId(moEntryIds, subEntryIds, moPPbomIds, subPPbomIds, ctx);
            }
            finally
            {
                // The instance is released even if the query throws.
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

    }
}
