/*
 * Exposes routing operations as static calls on IRouteService: default-route lookup by material,
 * quantity and date, routing id lookup, bulk edits of operation rows, and setting material default
 * routes. Each method obtains the service from MFGServiceFactory.GetService, forwards its
 * arguments in the same order and hands the service to CloseService in a finally block, whether
 * the call returns or throws. The overloads differ only in how many selection inputs reach the
 * service (produceType, bomId, auxPropId, moBillType, prdUnitId). The class itself keeps no state.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;
using System;
using System.Collections.Generic;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
    /// <summary>
    /// 工艺管理Helper
    /// </summary>
    public static class RouteServiceHelper
    {
        /// <summary>
        /// 获取指定产品的默认工艺
        /// 最小批量大于基本生产数量；
        /// 使用组织默认值为0的优先；
        /// 最小批量的最大值；
        /// 亮灯优先级
        /// </summary>
        /// <param name="ctx">Context</param>
        /// <param name="useOrgId">使用组织ID</param>
        /// <param name="proDepartmentId">生产部门ID</param>
        /// <param name="materialId">物料ID</param>
        /// <param name="qty">数量</param>
        /// <param name="startDate">有效日期</param>
        /// <returns>默认工艺实体</returns>
        public static DynamicObject GetDefaultRoute(Context ctx, long useOrgId, long proDepartmentId, long materialId, decimal qty, DateTime startDate)
        {
            // The service is acquired before the try, so if GetService fails, the exception leaves
            // the method without reaching CloseService.
            IRouteService routeService = MFGServiceFactory.GetService<IRouteService>(ctx);
            try
            {
                // Without produceType, this overload calls the service's six-argument
                // GetDefaultRoute; the ranking rules in the summary are applied by the service,
                // not by this helper.
                return routeService.GetDefaultRoute(ctx, useOrgId, proDepartmentId, materialId, qty, startDate);
            }
            finally
            {
                MFGServiceFactory.CloseService(routeService);
            }
        }

        /// <summary>
        /// 获取指定产品的默认工艺
        /// 最小批量大于基本生产数量；
        /// 使用组织默认值为0的优先；
        /// 最小批量的最大值；
        /// 亮灯优先级
        /// </summary>
        /// <param name="ctx">Context</param>
        /// <param name="useOrgId">使用组织ID</param>
        /// <param name="proDepartmentId">生产部门ID</param>
        /// <param name="materialId">物料ID</param>
        /// <param name="qty">数量</param>
        /// <param name="startDate">有效日期</param>
        /// <param name="produceType">生产类型</param>
        /// <returns>默认工艺实体</returns>
        public static DynamicObject GetDefaultRoute(Context ctx, long useOrgId, long proDepartmentId, long materialId, decimal qty, DateTime startDate, string produceType)
        {
            IRouteService routeService = MFGServiceFactory.GetService<IRouteService>(ctx);
            try
            {
                // Adds produceType as the last argument; which overload is bound depends only on
                // whether the caller supplies it.
                return routeService.GetDefaultRoute(ctx, useOrgId, proDepartmentId, materialId, qty, startDate, produceType);
            }
            finally
            {
                MFGServiceFactory.CloseService(routeService);
            }
        }

        /// <summary>
        /// 获取指定产品的默认工艺ID
        /// 最小批量大于基本生产数量；
        /// 使用组织默认值为0的优先；
        /// 最小批量的最大值；
        /// 亮灯优先级
        /// </summary>
        /// <param name="ctx">Context</param>
        /// <param name="useOrgId">使用组织ID</param>
        /// <param name="proDepartmentId">生产部门ID</param>
        /// <param name="materialId">物料ID</param>
        /// <param name="qty">数量</param>
        /// <param name="startDate">有效日期</param>
        /// <returns>默认工艺ID</returns>
        public static long GetDefaultRouteKey(Context ctx, long useOrgId, long proDepartmentId, long materialId, decimal qty, DateTime startDate)
        {
            IRouteService routeService = MFGServiceFactory.GetService<IRouteService>(ctx);
            try
            {
                // Returns the route key as a long instead of the DynamicObject that
                // GetDefaultRoute returns, from the same five selection inputs.
                return routeService.GetDefaultRouteKey(ctx, useOrgId, proDepartmentId, materialId, qty, startDate);
            }
            finally
            {
                MFGServiceFactory.CloseService(routeService);
            }
        }

        /// <summary>
        /// 获取指定产品的默认工艺ID
        /// 最小批量大于基本生产数量；
        /// 使用组织默认值为0的优先；
        /// 最小批量的最大值；
        /// 亮灯优先级
        /// </summary>
        /// <param name="ctx">Context</param>
        /// <param name="useOrgId">使用组织ID</param>
        /// <param name="proDepartmentId">生产部门ID</param>
        /// <param name="materialId">物料ID</param>
        /// <param name="qty">数量</param>
        /// <param name="startDate">有效日期</param>
        /// <param name="produceType">生产类型</param>
        /// <returns>默认工艺ID</returns>
        public static long GetDefaultRouteKey(Context ctx, long useOrgId, long proDepartmentId, long materialId, decimal qty, DateTime startDate, string produceType)
        {
            IRouteService routeService = MFGServiceFactory.GetService<IRouteService>(ctx);
            try
            {
                // Key-returning counterpart of the produceType overload of GetDefaultRoute.
                return routeService.GetDefaultRouteKey(ctx, useOrgId, proDepartmentId, materialId, qty, startDate, produceType);
            }
            finally
            {
                MFGServiceFactory.CloseService(routeService);
            }
        }

        /// <summary>
        /// 获取指定产品的默认工艺ID
        /// </summary>
        /// <param name="ctx">Context</param>
        /// <param name="useOrgId">使用组织ID</param>
        /// <param name="proDepartmentId">生产部门ID</param>
        /// <param name="materialId">物料ID</param>
        /// <param name="bomId">BOMID</param>
        /// <param name="auxPropId">辅助属性ID</param>
        /// <param name="qty">数量</param>
        /// <param name="startDate">有效日期</param>
        /// <param name="produceType">生产类型</param>
        /// <returns>默认工艺ID</returns>
        public static long GetDefaultRouteKey(Context ctx, long useOrgId, long proDepartmentId, long materialId,
            long bomId, long auxPropId, decimal qty, DateTime startDate, string produceType)
        {
            IRouteService routeService = MFGServiceFactory.GetService<IRouteService>(ctx);
            try
            {
                // bomId and auxPropId sit between materialId and qty, and the service receives
                // them in that position, so argument order must match when adding further
                // overloads.
                return routeService.GetDefaultRouteKey(ctx, useOrgId, proDepartmentId, materialId, bomId, auxPropId, qty, startDate, produceType);
            }
            finally
            {
                MFGServiceFactory.CloseService(routeService);
            }
        }

        /// <summary>
        /// 获取指定BOM的默认工艺路线Id，如果工艺路线的会计核算方式是按工序实际统计，且是最后一个工序汇报（即工序汇报点是最后一个工序），
        /// 则返回0（没有任何工艺路线可以取）
        /// 最小批量大于基本生产数量；
        /// 使用组织默认值为0的优先；
        /// 最小批量的最大值；
        /// 亮灯优先级
        /// </summary>
        /// <param name="ctx">Context</param>
        /// <param name="useOrgId">使用组织ID</param>
        /// <param name="proDepartmentId">生产部门ID</param>
        /// <param name="materialId">物料ID</param>
        /// <param name="bomId">BOMID</param>
        /// <param name="auxPropId">辅助属性ID</param>
        /// <param name="qty">数量</param>
        /// <param name="startDate">有效日期</param>
        /// <param name="produceType">生产类型</param>
        /// <param name="moBillType">生产订单的单据类型</param>
        /// <param name="prdUnitId">生产单位ID</param>
        /// <returns>工艺路线ID</returns>
        public static long GetDefaultRoutingId(Context ctx, long useOrgId, long proDepartmentId, long materialId,
            long bomId, long auxPropId, decimal qty, DateTime startDate, string produceType, string moBillType, long prdUnitId)
        {
            IRouteService routeService = MFGServiceFactory.GetService<IRouteService>(ctx);
            try
            {
                // All eleven arguments are forwarded in declaration order; the helper does not
                // inspect the returned id, so a 0 from the service reaches the caller unchanged.
                return routeService.GetDefaultRoutingId(ctx, useOrgId, proDepartmentId, materialId, bomId, auxPropId,
                                                        qty, startDate, produceType, moBillType, prdUnitId);
            }
            finally
            {
                MFGServiceFactory.CloseService(routeService);
            }
        }

        /// <summary>
        /// 上下工序的1对N的情况，批量改变行固定的数量列
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="fieldName">列字段名</param>
        /// <param name="fieldValue">列名对应的值</param>
        /// <param name="lstSubEntryIs">列名对应的活动ID数组</param>
        public static void BulkEditActivityQty(Context ctx, string fieldName, decimal fieldValue, List<long> lstSubEntryIs)
        {
            IRouteService routeService = MFGServiceFactory.GetService<IRouteService>(ctx);
            try
            {
                // fieldName and fieldValue are forwarded as given; the helper checks neither that
                // the field exists nor that the id list is non-empty.
                routeService.BulkEditActivityQty(ctx, fieldName, fieldValue, lstSubEntryIs);
            }
            finally
            {
                MFGServiceFactory.CloseService(routeService);
            }
        }

        /// <summary>
        /// 设置物料默认工艺路线（多个工艺路线）
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="routeId">路线Id</param>
        /// <returns>执行结果</returns>
        public static IOperationResult SetMaterialDefaultRoute(Context ctx, string routeId)
        {
            IRouteService routeService = MFGServiceFactory.GetService<IRouteService>(ctx);
            try
            {
                // routeId is a single string here; the List<long> overload below handles several
                // routes in one call, and the overload is chosen by the argument type.
                return routeService.SetMaterialDefaultRoute(ctx, routeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(routeService);
            }
        }

        /// <summary>
        /// 设置物料默认工艺路线（多个工艺路线）
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="lstRouteId">路线Id列表</param>
        /// <returns>执行结果</returns>
        public static IOperationResult SetMaterialDefaultRoute(Context ctx, List<long> lstRouteId)
        {
            IRouteService routeService = MFGServiceFactory.GetService<IRouteService>(ctx);
            try
            {
                // The IOperationResult from the service is returned as is, so any outcome the
                // service reports reaches the caller through it.
                return routeService.SetMaterialDefaultRoute(ctx, lstRouteId);
            }
            finally
            {
                MFGServiceFactory.CloseService(routeService);
            }
        }

        /// <summary>
        /// 批量编辑工序各列数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="fieldName">字段名</param>
        /// <param name="fieldValue">字段值</param>
        /// <param name="lstSubEntryIs">工序行内码集合</param>
        public static void BulkEditField(Context ctx, string fieldName, object fieldValue, List<long> lstSubEntryIs)
        {
            IRouteService routeService = MFGServiceFactory.GetService<IRouteService>(ctx);
            try
            {
                // fieldValue is typed object, so a value type is boxed and passed through without
                // conversion; interpreting it is left to the service.
                routeService.BulkEditField(ctx, fieldName, fieldValue, lstSubEntryIs);
            }
            finally
            {
                MFGServiceFactory.CloseService(routeService);
            }
        }

        /// <summary>
        /// 批量编辑工序的成本使用级别
        /// </summary>
        public static void BulkEditBatchFields(Context ctx,DynamicObject routeBatchFields, List<long> lstSubEntryIds, List<long> lstHeadIds)
        {
            IRouteService routeService = MFGServiceFactory.GetService<IRouteService>(ctx);
            try
            {
                // Both id lists are forwarded along with routeBatchFields, sub-entry ids first and
                // head ids second.
                routeService.BulkEditBatchFields(ctx, routeBatchFields,lstSubEntryIds, lstHeadIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(routeService);
            }
        }
        /// <summary>
        /// 批量获取默认工艺路线
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="mtrlInfos">物料、生产部门、生产单位BOMid的组合</param>
        /// <param name="startDate">启用日期</param>
        /// <param name="produceType">生产类型</param>
        /// <returns>返回集合——生产部门Id、生产单位Id、物料Id即对应的工艺路线Id</returns>
        public static List<Tuple<long, long, long, long>> GetDefaultRouteKeys(Context ctx, List<Tuple<long, long, long>> mtrlInfos, DateTime startDate, string produceType)
        {
            IRouteService service = MFGServiceFactory.GetService<IRouteService>(ctx);
            try
            {
                // Each input is a three-long tuple and each output a four-long tuple; the helper
                // sends the whole list in one call and returns the service's list directly,
                // without matching results to inputs.
                return service.GetDefaultRouteKeys(ctx, mtrlInfos, startDate, produceType);
            }
            finally
            {
                // Also runs when GetDefaultRouteKeys throws, before the exception leaves this
                // method.
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
