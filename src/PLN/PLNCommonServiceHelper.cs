/*
 * Exposes planning-module operations as static methods. Each method borrows a service proxy from
 * MFGServiceFactory, forwards the caller's context and arguments unchanged, and returns whatever
 * the service returns. Most methods use IPLNCommonService; GetSupplyData and PreRefreshDefBomCache
 * use IMrpDSDataService instead. The class keeps no fields, so the methods share no state and can
 * be called in any order. The only required order is inside each method: obtain the proxy, make
 * one call, then close the proxy in finally.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.EnumConst;
using Kingdee.K3.Core.MFG.PLN.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
    /// <summary>
    /// 计划模块下公共服务
    /// </summary>
    public class PLNCommonServiceHelper
    {
        #region 通过计划专有关系找到业务组织
        /// <summary>
        /// 获取有计划专有关系的业务组织(可指定方向)
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="srcOrgId">组织ID</param>
        /// <param name="position">方向(True:供应关系 False:需求关系)</param>
        /// <returns>业务组织ID</returns>
        public static List<long> GetOrgByPlanRelation(Context ctx, long srcOrgId, bool position = true)
        {
            // The proxy is obtained before the try block, so finally only runs once a proxy
            // exists. Every method in this file follows the same acquire, call and close shape.
            IPLNCommonService service = MFGServiceFactory.GetService<IPLNCommonService>(ctx);
            try
            {
                // ctx is passed twice: once to the factory and again as the first argument of the
                // service call. When the caller omits position it is forwarded as true.
                return service.GetOrgByPlanRelation(ctx, srcOrgId, position);
            }
            finally
            {
                // CloseService runs whether the call returns or throws, so the proxy is released
                // on every path. An exception from the service still reaches the caller after the
                // release.
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据计划用的业务关系查找业务组织
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="srcOrgId">组织ID</param>
        /// <param name="position">往前(True:供应关系 False:需求关系)</param>
        /// <returns>业务组织ID</returns>
        public static List<long> GetOrgByBizRelation(Context ctx, long srcOrgId, List<string> bizRelation, bool position = true)
        {
             IPLNCommonService service = MFGServiceFactory.GetService<IPLNCommonService>(ctx);
            try
            {
                // bizRelation is forwarded as given, with no null or empty check here. How an
                // empty list is treated is left to the service.
                return service.GetOrgByBizRelation(ctx, srcOrgId,bizRelation, position);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        #endregion

        /// <summary>
        /// 取得交货日期的服务
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static DateTime GetFinishDate(Context ctx, ComputeFinishDateArgs args)
        {
            IPLNCommonService service = MFGServiceFactory.GetService<IPLNCommonService>(ctx);
            try
            {
                // args is neither inspected nor validated here. The DateTime comes back exactly as
                // the service produced it.
                return service.GetFinishDate(ctx, args);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 取得组织的功能
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public static string GetOrgFunctions(Context ctx, long orgId)
        {
            IPLNCommonService service = MFGServiceFactory.GetService<IPLNCommonService>(ctx);
            try
            {
                // The organization functions come back as one string, which is passed through
                // without parsing or splitting.
                return service.GetOrgFunctions(ctx, orgId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 依据组织内置设置查询计划日历
        /// </summary>
        /// <param name="dateTime">带判断日期</param>
        /// <param name="judgeDptId">组织ID</param>
        /// <param name="calendarType">日历范围类型</param>
        /// <param name="mainOrgId">受控组织ID</param>
        /// <param name="ctx">上下文</param>
        /// <returns></returns>
        public static bool JudgeDateCalender(Context ctx, DateTime dateTime, long judgeDptId, Enums.Enu_CalendarOwnerLayerType calendarType, long mainOrgId)
        {
            IPLNCommonService service = MFGServiceFactory.GetService<IPLNCommonService>(ctx);
            try
            {
                // The arguments reach the service in signature order, with ctx in front as in
                // every other method here. The boolean is returned untouched.
                return service.JudgeDateCalender(ctx, dateTime, judgeDptId, calendarType, mainOrgId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Pushes the reserve-enable flag to the common service. Nothing is returned, so a failure
        /// shows up only as an exception, and the proxy is still closed in finally.
        /// </summary>
        public static void UpdateMetadataByReserveParam(Context ctx, bool isEnableReserve)
        {
            IPLNCommonService service = MFGServiceFactory.GetService<IPLNCommonService>(ctx);
            try
            {
                service.UpdateMetadataByReserveParam(ctx, isEnableReserve);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 取得单据类型
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="billFormId"></param>
        /// <returns></returns>
        public static string GetDefaultBillTypeID(Context ctx, string billFormId)
        {
            IPLNCommonService service = MFGServiceFactory.GetService<IPLNCommonService>(ctx);
            try
            {
                // billFormId is forwarded without a null or empty check, so any such value reaches
                // the service as is.
                return service.GetDefaultBillTypeID(ctx, billFormId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取需求供应单据表头、供应BOM清单列表
        /// </summary>
        /// <param name="materialIds">物料ID列表</param>  
        /// <param name="demandOrgIds">需求组织ID列表，传NULL</param>
        /// <param name="supplyOrgIds">供应组织ID列表，传NULL</param>
        /// <param name="option">加载数据选项</param>
        /// <returns>
        /// IOperationResult结果类中的OperateResult属性为获取到的需求供应单据表头列表结果集，默认已按"需求组织、物料"排序
        /// IOperationResult结果类中的BusinessInfo属性为获取到的各需求、供应对应的更新供应BOM清单列表结果集
        /// </returns>
        public static IOperationResult GetSupplyData(Context ctx
                                            , IEnumerable<long> materialIds
                                            , IEnumerable<long> demandOrgIds
                                            , IEnumerable<long> supplyOrgIds
                                            , GetSupplyBillListOption option)
        {
            // This method goes through IMrpDSDataService rather than IPLNCommonService.
            // demandOrgIds and supplyOrgIds are forwarded as given, so a null that the caller
            // passes arrives at the service unchanged.
            IMrpDSDataService service = MFGServiceFactory.GetService<IMrpDSDataService>(ctx);
            try
            {
                return service.GetSupplyData(ctx, materialIds, demandOrgIds, supplyOrgIds, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 刷新缓存
        /// </summary>
        /// <param name="ctx"></param>
        public static void PreRefreshDefBomCache(Context ctx)
        {
            IMrpDSDataService service = MFGServiceFactory.GetService<IMrpDSDataService>(ctx);
            try
            {
                // This call also uses IMrpDSDataService and returns nothing. Returning without an
                // exception is the only sign of completion that the helper gives.
                service.PreRefreshDefBomCache(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        ///  根据计算ID 删除MRP计算LOG
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstComputeId"></param>
        public static void DeleteMrpLogByComputeId(Context ctx, List<string> lstComputeId)
        {
            IPLNCommonService service = MFGServiceFactory.GetService<IPLNCommonService>(ctx);
            try
            {
                // lstComputeId is handed over whole. The helper neither removes duplicates nor
                // skips the call when the list is empty.
                service.DeleteMrpLogByComputeId(ctx, lstComputeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判断是否MRP进行计算
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static bool IsMrpRunning(Context ctx)
        {
            IPLNCommonService service = MFGServiceFactory.GetService<IPLNCommonService>(ctx);
            try
            {
                // Each call queries the service afresh and nothing is cached here. Two calls made
                // close together can therefore return different values.
                return service.IsMrpRunning(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
