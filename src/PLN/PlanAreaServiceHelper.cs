/*
 * Wraps planning-area operations in static methods. Each method forwards ctx and its arguments to
 * an IPlanAreaService proxy that it obtains from MFGServiceFactory and closes in a finally block.
 * The methods cover locking and unlocking areas, listing lower-level areas, loading the sales
 * planning area, checking workshop nesting, building topology-graph data and refreshing
 * material-to-area links. The class has no fields, so the methods share no state and can be
 * combined in any order the caller needs.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Enums;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.EnumConst;
using Kingdee.K3.Core.MFG.PLN.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;
using System.Collections.Generic;
namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
    /// <summary>
    /// 计划分区ServiceHelper
    /// </summary>
    public class PlanAreaServiceHelper
    {
		#region 刷新下级计划分区为锁定状态
		/// <summary>
        /// 刷新下级计划分区为锁定状态
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="planAreaIds"></param>
        public static void UpdateAllLowerPlanAreaToLockStatus(Context ctx, List<long> planAreaIds)
        {
            // The proxy is acquired before try so that finally only runs once a proxy exists.
            // Every method in this class uses the same acquire, call and close sequence.
            IPlanAreaService service = MFGServiceFactory.GetService<IPlanAreaService>(ctx);
            try
            {
				// planAreaIds goes to the service unchanged. Because the method returns nothing, a
				// caller learns of failure only through an exception.
				service.UpdateAllLowerPlanAreaToLockStatus(ctx, planAreaIds);
            }
            finally
            {
                // The proxy is released whether the service call succeeds or throws.
                MFGServiceFactory.CloseService(service);
            }
        }

        #endregion


		#region 获取所有下级计划分区
		/// <summary>
        /// 获取所有下级计划分区
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="planAreaIds"></param>
		/// <returns></returns>
        public static List<long> GetLowerPlanAreas(Context ctx, List<long> planAreaIds)
        {
            IPlanAreaService service = MFGServiceFactory.GetService<IPlanAreaService>(ctx);
            try
            {
                // The returned list is the service's own result. This helper does not merge it
                // with the input IDs or remove duplicates.
                return service.GetLowerPlanAreas(ctx, planAreaIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        #endregion


		#region 加载销售计划分区
		/// <summary>
        /// 加载销售计划分区
        /// </summary>
        /// <param name="ctx"></param>
		/// <returns></returns>
        public static DynamicObject LoadSalePlanArea(Context ctx)
        {
            IPlanAreaService service = MFGServiceFactory.GetService<IPlanAreaService>(ctx);
            try
            {
                // Only ctx is passed, so the service alone decides which planning area is loaded.
                // The DynamicObject is returned as received.
                return service.LoadSalePlanArea(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        #endregion

        #region 计划工作中心嵌套控制
        /// <summary>
        /// 计划工作中心嵌套控制
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static IOperationResult PlanWorkshopNestingCheck(Context ctx)
        {
            IPlanAreaService service = MFGServiceFactory.GetService<IPlanAreaService>(ctx);
            try
            {
                // The IOperationResult is returned without IsSuccess or its errors being looked at
                // here. Interpreting the check is left to the caller.
                return service.PlanWorkshopNestingCheck(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 获取拓朴图计划工作中心列表
        /// <summary>
        /// 获取拓朴图计划工作中心列表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="option"></param>
        /// <returns></returns>
        public static IOperationResult GetPlanWorkshopList(Context ctx, ShowPlanAreaGraphOption option, BOSEnums.Enu_BillStatus billStatus = BOSEnums.Enu_BillStatus.C, BOSEnums.Enu_ForbidStatus forbidStatus = BOSEnums.Enu_ForbidStatus.A)
        {
            IPlanAreaService service = MFGServiceFactory.GetService<IPlanAreaService>(ctx);
            try
            {
                // When omitted, billStatus and forbidStatus are sent as Enu_BillStatus.C and
                // Enu_ForbidStatus.A. A caller who needs other statuses must pass them explicitly.
                return service.GetPlanWorkshopList(ctx, option,billStatus,forbidStatus);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 获取拓扑图xml
        /// <summary>
        /// 获取拓扑图xml
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="height"></param>
        /// <param name="width"></param>
        /// <param name="option"></param>
        /// <returns></returns>
        public static IOperationResult GetPWSTopoGraphXml(Context ctx, int height, int width, Kingdee.K3.Core.MFG.PLN.ParamOption.ShowPlanAreaGraphOption option)
        {
            IPlanAreaService service = MFGServiceFactory.GetService<IPlanAreaService>(ctx);
            try
            {
                // height and width are forwarded without any range check. option is the same
                // ShowPlanAreaGraphOption type that GetPlanWorkshopList takes, written here with
                // its full namespace.
                return service.GetPWSTopoGraphXml(ctx, height, width, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 刷新物料计划分区关系
		/// <summary>
        /// 刷新物料计划分区关系
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="WorkshopIds"></param>
        /// <param name="PlanAreaId"></param>
        /// <param name="PlanAreaType"></param>
        /// <param name="useOrgid"></param>
        /// <returns></returns>
        public static IOperationResult RefreshMaterialPlanArea(Context ctx, List<long> WorkshopIds, long PlanAreaId, int PlanAreaType, long useOrgid)
        {
            IPlanAreaService service = MFGServiceFactory.GetService<IPlanAreaService>(ctx);
            try
            {
                // All five arguments are passed by position. PlanAreaType is a plain int, so
                // whatever value the caller supplies reaches the service unchecked.
                return service.RefreshMaterialPlanArea(ctx, WorkshopIds, PlanAreaId, PlanAreaType, useOrgid);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        #endregion


		#region 解锁计划分区
		/// <summary>
        /// 解锁计划分区
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="planAreaIds"></param>
		/// <returns></returns>
        public static IOperationResult UnLockPlanArea(Context ctx, List<long> planAreaIds)
        {
            IPlanAreaService service = MFGServiceFactory.GetService<IPlanAreaService>(ctx);
            try
            {
                // planAreaIds is not validated here, and the service's IOperationResult is
                // returned as is.
                return service.UnLockPlanArea(ctx, planAreaIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        #endregion
    }

}
