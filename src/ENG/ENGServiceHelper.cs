/*
 * Exposes engineering lookups (material lead times, shift checks and details, resource quantities
 * and work-center usage) as static calls that forward their arguments to a service and return its
 * result unchanged. The first six methods use the common engineering service from
 * GetENGCommonService, and the last five use IWorkCenterService from the generic GetService. No
 * state is kept between calls. Each method acquires its own service instance and hands it to
 * CloseService in a finally block, so callers need no setup and no particular call order.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using System.Collections.Generic;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;
  
namespace Kingdee.K3.MFG.ServiceHelper.ENG
{ 
    /// <summary>
	/// 工程管理服务助手
	/// </summary>
    public static class ENGServiceHelper
	{ 
        /// <summary>
        /// 获取物料提前期（不含待检，含计划提前期=采购提前期+生产提前期+委外提前期：上游物料提前期重复计算）（明细版）
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="lMaterialId">物料Id</param>
        /// <param name="dBaseNeedQty">自身需求数量（基本单位）</param>
        /// <returns></returns>
        public static int GetMaterialLeadTime(Context ctx, long lMaterialId, decimal dBaseNeedQty = 0)
        {
            // The service is obtained before the try, so if GetENGCommonService itself throws, the
            // finally never runs and CloseService is not called for a service that was never
            // assigned.
            IENGCommonService engCommonService = MFGServiceFactory.GetENGCommonService(ctx);
            try
            {
                // dBaseNeedQty is forwarded as given, including its default of 0 when the caller
                // omits it; any lead-time arithmetic happens inside the service, not in this
                // helper.
                return engCommonService.GetMaterialLeadTime(ctx,lMaterialId, dBaseNeedQty);
            }
            finally
            {
                // The return value is computed before this runs, so closing the service cannot
                // change the int handed back; the finally also runs when the service call throws,
                // and the exception then propagates after the close.
                MFGServiceFactory.CloseService(engCommonService);
            }
        }

        /// <summary>
        /// 获取物料提前期（不含待检，含计划提前期=采购提前期+生产提前期+委外提前期：上游物料提前期重复计算）（简洁版）
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="materialData">物料数据</param>
        /// <param name="dBaseNeedQty">自身需求数量（基本单位）</param>        
        /// <returns></returns>
        public static int GetMaterialLeadTime(Context ctx, DynamicObject materialData, decimal dBaseNeedQty = 0)
        {
            IENGCommonService engCommonService = MFGServiceFactory.GetENGCommonService(ctx);
            try
            {
                // Same forwarding as the id-based overload, except the caller passes the material
                // DynamicObject itself; which overload is bound is decided at compile time by the
                // type of the second argument.
                return engCommonService.GetMaterialLeadTime(ctx, materialData, dBaseNeedQty);
            }
            finally
            {
                MFGServiceFactory.CloseService(engCommonService);
            }
        }

        /// <summary>
        /// 获取物料提前期（不含待检，不含计划提前期=采购提前期+生产提前期+委外提前期：上游物料提前期重复计算）（简洁版）
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="materialData">物料数据</param>
        /// <param name="dBaseNeedQty">自身需求数量（基本单位）</param>        
        /// <returns></returns>
        public static int GetMaterialNoQCLead(Context ctx, DynamicObject materialData, decimal dBaseNeedQty = 0)
        {
            IENGCommonService engCommonService = MFGServiceFactory.GetENGCommonService(ctx);
            try
            {
                // Forwards to GetMaterialNoQCLead with exactly the argument list of the
                // DynamicObject GetMaterialLeadTime overload; only the service method called
                // differs.
                return engCommonService.GetMaterialNoQCLead(ctx, materialData, dBaseNeedQty);
            }
            finally
            {
                MFGServiceFactory.CloseService(engCommonService);
            }
        }

        /// <summary>
        /// 判断班组班次是否已经关联了其他业务，不仅通过引用级别计算，还通过设置的没有检查的动态对象判断
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="shiftId">班次id</param>
        /// <returns>true:启用</returns>
        public static bool IsPrivateShift(Kingdee.BOS.Context ctx, string shiftId)
        {
            IENGCommonService engCommonService = MFGServiceFactory.GetENGCommonService(ctx);
            try
            {
                // shiftId is a string passed through without parsing or null checks, so any
                // validation of it is left to the service.
                return engCommonService.IsPrivateShift(ctx, shiftId);
            }
            finally
            {
                MFGServiceFactory.CloseService(engCommonService);
            }
        }

        /// <summary>
        /// 调用基础班次服务，返回班次信息（考虑緩存），复制用调用服务直接返回克隆的数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="shiftId">班次内码（主键）</param>
        /// <returns></returns>
        public static DynamicObject GetShiftInformation(Kingdee.BOS.Context ctx, string shiftId)
        {
            IENGCommonService engCommonService = MFGServiceFactory.GetENGCommonService(ctx);
            try
            {
                // The helper and service method names differ: GetShiftInformation forwards to
                // GetShiftInfo, and the DynamicObject it returns is passed back unchanged.
                return engCommonService.GetShiftInfo(ctx, shiftId);
            }
            finally
            {
                MFGServiceFactory.CloseService(engCommonService);
            }
        }

        /// <summary>
        /// 获取工作中心未制造资源
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="lResId">资源内码（主键）</param>
        /// <returns></returns>
        public static DynamicObject GetResourceQty(Kingdee.BOS.Context ctx, long lResId)
        {
            IENGCommonService engCommonService = MFGServiceFactory.GetENGCommonService(ctx);
            try
            {
                // lResId is forwarded as is, and the result comes back as a DynamicObject rather
                // than a numeric quantity, despite the method name.
                return engCommonService.GetResourceQty(ctx, lResId);
            }
            finally
            {
                MFGServiceFactory.CloseService(engCommonService);
            }
        }

        /// <summary>
        /// 判断资源引用了哪些启用状态的工作中心
        /// </summary>
        /// <param name="ctx">The CTX.</param>
        /// <param name="resIDs">The res I ds.</param>
        /// <returns>DynamicObjectCollection.</returns>
        public static DynamicObjectCollection GetUsingWorkCenters(Context ctx, List<long> resIDs)
        {
            // From here on, the work-center service is obtained through the generic
            // GetService<IWorkCenterService> rather than a dedicated factory method, but it is
            // released the same way.
            IWorkCenterService service = MFGServiceFactory.GetService<IWorkCenterService>(ctx);
            try
            {
                // resIDs is handed over as the same List instance; this helper neither copies nor
                // filters it.
                return service.GetUsingWorkCenters(ctx, resIDs);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判断资源引用了哪些启用状态的工作中心--资源不能被共享
        /// </summary>
        /// <param name="ctx">The CTX.</param>
        /// <param name="resIDs">The res I ds.</param>
        /// <returns>DynamicObjectCollection.</returns>
        public static DynamicObjectCollection GetUsingWorkCentersUnshared(Context ctx, List<long> resIDs)
        {
            IWorkCenterService service = MFGServiceFactory.GetService<IWorkCenterService>(ctx);
            try
            {
                // Same inputs and return type as GetUsingWorkCenters; only the service method
                // called differs.
                return service.GetUsingWorkCentersUnshared(ctx, resIDs);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过工作中心的资源ID集查对应的所有的资源
        /// </summary>
        /// <param name="ctx">当前操作上下文</param>
        /// <param name="workcenterIDs">工作中心ID集</param>
        /// <returns>返回工作中心所有资源</returns>
        public static DynamicObjectCollection GetWorkCenterResource(Context ctx, List<long> workcenterIDs)
        {
            IWorkCenterService service = MFGServiceFactory.GetService<IWorkCenterService>(ctx);
            try
            {
                return service.GetWorkCenterResource(ctx, workcenterIDs);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过工作中心ID集查引用这些工作中心的工艺路线
        /// </summary>
        /// <param name="ctx">当前操作上下文</param>
        /// <param name="workcenterIDs">工作中心ID集</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetUsingWCRoute(Context ctx, List<int> workcenterIDs)
        {
            IWorkCenterService service = MFGServiceFactory.GetService<IWorkCenterService>(ctx);
            try
            {
                // Unlike the other work-center lookups, the id list here is List<int>, so callers
                // holding long ids must convert them before calling.
                return service.GetUsingWCRoute(ctx, workcenterIDs);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过核算点工作中心的ID集查工作中心 是否有广义领料参数
        /// </summary>
        public static Dictionary<long, bool> GetIsExtensiveDeductMtrl(Context ctx, List<long> lstPrdLineIds)
        {
            IWorkCenterService service = MFGServiceFactory.GetService<IWorkCenterService>(ctx);
            try
            {
                // The service's dictionary is returned directly; this helper adds no entries for
                // ids the service leaves out.
                return service.GetIsExtensiveDeductMtrl(ctx, lstPrdLineIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
	}
}
