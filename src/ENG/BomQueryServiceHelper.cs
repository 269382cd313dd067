/*
 * Forwards BOM query requests to the manufacturing BOM query service, with one static method per
 * service operation. Each method asks MFGServiceFactory for an IBomQueryService bound to the
 * caller's context and passes its arguments through unchanged. It returns whatever the service
 * returns, and closes the service in a finally block, so the close step runs whether the call
 * returns or throws. The class has no fields, so nothing is shared between calls, and each call
 * acquires and releases its own service handle. Several names are overloaded on the option type,
 * BomQueryOption or MemBomExpandOption_ForPSV, and C# picks the overload from the argument's
 * static type at compile time.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.ENG.BomTree;
using Kingdee.K3.Core.MFG.ENG.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;
using System;
using System.Collections.Generic;
using Kingdee.BOS.Core.Metadata;

namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
    /// <summary>
    /// BOM单相关服务
    /// </summary>
    public static class BomQueryServiceHelper
    {
        /// <summary>
        /// 获取BOM单层展开数据查询结果
        /// </summary>
        /// <param name="ctx">BOS上下文</param>
        /// <param name="filter">过滤参数</param>
        /// <param name="formId">表单标识</param>
        /// <returns>BOM单层展开数据查询结果</returns>
        public static List<DynamicObject> GetBomQueryItems(Context ctx, object filter, string formId)
        {
            // The service is obtained before the try block, so if acquisition itself throws,
            // CloseService is not reached and there is nothing to close.
            IBomQueryService service = MFGServiceFactory.GetBomQueryService(ctx);
            // Every method below repeats this shape: acquire a service, make exactly one call on
            // it, close it in finally.
            try
            {
                // The filter is typed as object, so the helper cannot check its shape and does no
                // validation; the service's list is returned as is, including null if the service
                // returns null.
                return service.GetBomQueryItems(ctx, filter, formId);
            }
            finally
            {
                // Runs after the return value has been computed or while an exception propagates,
                // so the service is released before control leaves the method in both cases.
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取BOM单层展开数据查询结果（不筛选禁用）
        /// </summary>
        /// <param name="ctx">BOS上下文</param>
        /// <param name="filter">过滤参数</param>
        /// <param name="formId">表单标识</param>
        /// <returns>BOM单层展开数据查询结果</returns>
        public static List<DynamicObject> GetBomQueryItemsForUnForbid(Context ctx, object filter, string formId)
        {
            // Uses the same acquire, call and close sequence as GetBomQueryItems; only the service
            // operation invoked differs.
            IBomQueryService service = MFGServiceFactory.GetBomQueryService(ctx);
            try
            {
                // Takes the same filter and formId as GetBomQueryItems, so a caller can switch
                // between the two without changing its arguments.
                return service.GetBomQueryItemsForUnForbid(ctx, filter, formId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取BOM单反查数据查询结果
        /// </summary>
        /// <param name="ctx">BOS上下文</param>
        /// <param name="filter">过滤参数</param>
        /// <returns>BOM反查数据查询结果</returns>
        public static List<DynamicObject> GetBomQueryBackwardItems(Context ctx, object filter)
        {
            IBomQueryService service = MFGServiceFactory.GetBomQueryService(ctx);
            try
            {
                // Unlike the two forward item queries, the reverse query takes no formId, only the
                // context and the filter.
                return service.GetBomQueryBackwardItems(ctx, filter);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取BOM单数据
        /// </summary>
        /// <param name="ctx">BOS上下文</param>
        /// <param name="bom_Number">物料编码</param>
        /// <returns>BOM动态实体数据集</returns>
        public static List<DynamicObject> GetBOMEntityDatas(Context ctx, string bom_Number)
        {
            IBomQueryService service = MFGServiceFactory.GetBomQueryService(ctx);
            try
            {
                // The parameter is named as a BOM number while its documentation calls it a
                // material code; either way the string goes to the service without any change
                // here.
                return service.GetBOMEntityDatas(ctx, bom_Number);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取BOM单层展开结果[已废弃]
        /// </summary>
        /// <param name="ctx">BOS上下文</param>
        /// <param name="sourceData">BOM数据源</param>
        /// <param name="option">BOM查询参数</param>
        /// <returns>BOM单层展开结果</returns>
        [Obsolete("该方法已废弃。")]
        public static List<DynamicObject> GetBomQueryForwardResult(Context ctx, List<DynamicObject> sourceData,
            BomQueryOption option)
        {
            // Although marked Obsolete, the method still works: it runs the same acquire, call and
            // close sequence and forwards to the service's BomQueryOption overload.
            IBomQueryService service = MFGServiceFactory.GetBomQueryService(ctx);
            try
            {
                // Because option has the static type BomQueryOption, this call binds to the
                // service overload for that type. The same-looking call in the next method binds
                // to the MemBomExpandOption_ForPSV overload instead.
                return service.GetBomQueryForwardResult(ctx, sourceData, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取BOM单层顺查查询结果
        /// </summary>
        /// <param name="ctx">BOS上下文</param>
        /// <param name="sourceData">BOM结构数据源</param>
        /// <param name="option">BOM查询选项</param>
        /// <returns>BOM动态实体数据集</returns>
        public static List<DynamicObject> GetBomQueryForwardResult(Context ctx, List<DynamicObject> sourceData, MemBomExpandOption_ForPSV option)
        {
            IBomQueryService service = MFGServiceFactory.GetBomQueryService(ctx);
            try
            {
                // Passing a MemBomExpandOption_ForPSV variable makes this call resolve to the
                // service overload that takes that option type.
                return service.GetBomQueryForwardResult(ctx, sourceData, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }

        }
        /// <summary>
        /// The public name and the service name differ: GetSimpleBomQueryForwardResult forwards to
        /// GetBomSimpleQueryForwardResult on the service, so a search for one name will not find
        /// the other.
        /// </summary>
        public static List<DynamicObject> GetSimpleBomQueryForwardResult(Context ctx, List<DynamicObject> sourceData,  MemBomExpandOption_ForPSV option)
        {
            IBomQueryService service = MFGServiceFactory.GetBomQueryService(ctx);
            try
            {
                // Takes the same argument set as the MemBomExpandOption_ForPSV overload of
                // GetBomQueryForwardResult; only the service operation differs.
                return service.GetBomSimpleQueryForwardResult(ctx, sourceData, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取BOM单层顺查查询结果
        /// </summary>
        /// <param name="ctx">BOS上下文</param>
        /// <param name="sourceData">BOM结构数据源</param>
        /// <param name="option">BOM查询选项</param>
        /// <returns>BOM动态实体数据集</returns>
        public static List<DynamicObject> GetBomQueryForwardResult_ForPSV(Context ctx, List<DynamicObject> sourceData, MemBomExpandOption_ForPSV option)
        {
            IBomQueryService service = MFGServiceFactory.GetBomQueryService(ctx);
            try
            {
                // Has the same parameter types as the second GetBomQueryForwardResult overload.
                // The helper adds no branching of its own, so the method name a caller picks alone
                // decides which service operation runs.
                return service.GetBomQueryForwardResult_ForPSV(ctx, sourceData, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }

        }
        /// <summary>
        /// 获取BOM单层顺查查询结果-2.物料清单替代与倒冲替换为PSV继电器的方式
        /// </summary>
        /// <param name="ctx">BOS上下文</param>
        /// <param name="sourceData">BOM结构数据源</param>
        /// <param name="option">BOM查询选项</param>
        /// <returns>BOM动态实体数据集</returns>
        public static List<DynamicObject> GetBomQueryForwardResult_ForPSVConvert(Context ctx, List<DynamicObject> sourceData, MemBomExpandOption_ForPSV option)
        {
            IBomQueryService service = MFGServiceFactory.GetBomQueryService(ctx);
            try
            {
                // Takes the same inputs as the _ForPSV variant above; the choice between the two
                // is made only by which method the caller invokes.
                return service.GetBomQueryForwardResult_ForPSVConvert(ctx, sourceData, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }

        }
        /// <summary>
        /// 获取BOM单反查查询结果
        /// </summary>
        /// <param name="ctx">BOS上下文</param>
        /// <param name="sourceData">BOM结构数据源</param>
        /// <param name="option">BOM查询选项</param>
        /// <returns>BOM动态实体数据集</returns>
        public static List<DynamicObject> GetBomQueryBackwardDatas(Context ctx, List<DynamicObject> sourceData, BomQueryOption option, string strComputeId)
        {
            IBomQueryService service = MFGServiceFactory.GetBomQueryService(ctx);
            try
            {
                // strComputeId is not described in the XML comment; it is handed to the service
                // unchanged, after sourceData and option.
                return service.GetBomQueryBackwardDatas(ctx, sourceData, option, strComputeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取BOM单反查查询结果
        /// </summary>
        /// <param name="ctx">BOS上下文</param>
        /// <param name="sourceData">BOM结构数据源</param>
        /// <param name="option">BOM查询选项</param>
        /// <returns>BOM动态实体数据集</returns>
        public static List<DynamicObject> GetBomQueryBackwardResult(Context ctx, List<DynamicObject> sourceData, BomQueryOption option)
        {
            IBomQueryService service = MFGServiceFactory.GetBomQueryService(ctx);
            try
            {
                // Differs from GetBomQueryBackwardDatas only by the absence of the compute id
                // argument and by the service operation it calls.
                return service.GetBomQueryBackwardResult(ctx, sourceData, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取BOM综合查询结果
        /// 缺省动态属性是否展开为"是"
        /// </summary>
        /// <param name="ctx">BOS上下文</param>
        /// <param name="sourceData">BOM结构数据源</param>
        /// <param name="option">BOM查询选项</param>
        /// <returns>BOM动态实体数据集</returns>
        public static List<DynamicObject> GetBomQueryIntegrationResult(Context ctx, List<DynamicObject> sourceData, BomQueryOption option)
        {
            IBomQueryService service = MFGServiceFactory.GetBomQueryService(ctx);
            try
            {
                // Binds to the service's BomQueryOption overload. Three overloads of this name
                // exist here, told apart by option type and by the extra cusParams dictionary.
                return service.GetBomQueryIntegrationResult(ctx, sourceData, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取BOM综合查询结果
        /// </summary>
        /// <param name="ctx">BOS上下文</param>
        /// <param name="sourceData">BOM结构数据源</param>
        /// <param name="option">BOM查询选项</param>
        /// <returns>BOM动态实体数据集</returns>
        public static List<DynamicObject> GetBomQueryIntegrationResult(Context ctx, List<DynamicObject> sourceData, MemBomExpandOption_ForPSV option)
        {
            IBomQueryService service = MFGServiceFactory.GetBomQueryService(ctx);
            try
            {
                // Binds to the MemBomExpandOption_ForPSV overload that takes no custom parameter
                // dictionary.
                return service.GetBomQueryIntegrationResult(ctx, sourceData, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取BOM综合查询结果-（完整BOM）
        /// 获取满足查询条件的所有数据，不受取BOM分页参数影响，返回子项数据不合并
        /// </summary>
        /// <param name="ctx">BOS上下文</param>
        /// <param name="sourceData">BOM结构数据源</param>
        /// <param name="option">BOM查询选项</param>
        /// <returns>BOM动态实体数据集</returns>
        public static List<DynamicObject> GetBomQueryIntegrationFullResult(Context ctx, List<DynamicObject> sourceData, MemBomExpandOption_ForPSV option)
        {
            IBomQueryService service = MFGServiceFactory.GetBomQueryService(ctx);
            try
            {
                // Takes exactly the same arguments as the MemBomExpandOption_ForPSV integration
                // overload, so switching to full results is only a change of method name.
                return service.GetBomQueryIntegrationFullResult(ctx, sourceData, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// Adds a string-keyed dictionary of extra parameters. The helper neither reads nor copies
        /// it and only passes the reference on, so any later change the caller makes to the
        /// dictionary is a change to the object the service received.
        /// </summary>
        public static List<DynamicObject> GetBomQueryIntegrationResult(Context ctx, List<DynamicObject> sourceData, MemBomExpandOption_ForPSV option, Dictionary<string,object> cusParams)
        {
            IBomQueryService service = MFGServiceFactory.GetBomQueryService(ctx);
            try
            {
                return service.GetBomQueryIntegrationResult(ctx, sourceData, option, cusParams);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取BOM综合查询结果-单层独立合并模式；这函数的填充数据结果 和  GetBomQueryIntegrationResult 类似。
        /// 挑出非替代项
        /// 普通项，包括禁用项；跳过项和主替代项
        /// 普通项自身及其替代成员是一个整体，如果合并，按照前面设置的数据规则合并
        /// </summary>
        public static List<DynamicObject> GetBomQuerySingleAndSkipResult(Context ctx, List<DynamicObject> sourceData, MemBomExpandOption_ForPSV option)
        {
            IBomQueryService service = MFGServiceFactory.GetBomQueryService(ctx);
            try
            {
                // Forwards to the single-level merge operation with the same argument set as the
                // integration overloads. The merge rules in the summary are applied by the
                // service, not here.
                return service.GetBomQuerySingleAndSkipResult(ctx, sourceData, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// Full counterpart of GetBomQuerySingleAndSkipResult with identical parameters; paging and
        /// merging are decided entirely by the service operation it calls.
        /// </summary>
        public static List<DynamicObject> GetBomQuerySingleAndSkipFullResult(Context ctx, List<DynamicObject> sourceData, MemBomExpandOption_ForPSV option)
        {
            IBomQueryService service = MFGServiceFactory.GetBomQueryService(ctx);
            try
            {
                return service.GetBomQuerySingleAndSkipFullResult(ctx, sourceData, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 清理BOM查询结果
        /// 若先前曾查询过BOM，则每次执行BOM查询前都需要进行此操作
        /// </summary>
        /// <param name="ctx">BOS上下文</param>
        /// <param name="option">BOM查询选项</param>
        public static void ClearBomQueryResult(Context ctx, BomQueryOption option)
        {
            IBomQueryService service = MFGServiceFactory.GetBomQueryService(ctx);
            try
            {
                // This is the only method here with no return value. It still acquires and closes
                // its own service, so a clear followed by a query goes through two separate
                // acquire and close cycles.
                service.ClearBomQueryResult(ctx, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据BOMID集合获取替代项BOM展开表数据
        /// </summary>
        /// <param name="ctx">BOS上下文</param>
        /// <param name="lstBomId">物料清单内码集合</param>
        /// <returns>替代清单表动态实体数据集</returns>
        public static List<DynamicObject> GetBomCobyData(Context ctx, List<Int64> lstBomId)
        {
            IBomQueryService service = MFGServiceFactory.GetBomQueryService(ctx);
            try
            {
                // The id list is forwarded without filtering, so an empty list or duplicate ids
                // reach the service unchanged.
                return service.GetBomCobyData(ctx, lstBomId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据BOMID集合获取替代项BOM展开表数据 -  包含替代说明
        /// </summary>
        /// <param name="ctx">BOS上下文</param>
        /// <param name="lstBomIds">BOM内码列表</param>
        /// <returns>替代清单</returns>
        public static List<DynamicObject> GetBomCobyDataContainNote(Kingdee.BOS.Context ctx, List<long> lstBomIds)
        {
            IBomQueryService service = MFGServiceFactory.GetBomQueryService(ctx);
            try
            {
                // Takes the same kind of id list as GetBomCobyData, since long and Int64 are the
                // same type; only the service operation differs.
                return service.GetBomCobyDataContainNote(ctx, lstBomIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        ///  根据BOMID集合获取替代项BOM展开表数据
        /// </summary>
        /// <param name="ctx">BOS上下文</param>
        /// <param name="lstBomId">物料清单内码集合</param>
        /// <param name="isBomCost">是否获取成本程式BOM</param>
        /// <returns>替代清单表动态实体数据集</returns>
        public static List<DynamicObject> GetBomCobyDataForQuery(Context ctx, List<long> lstBomId, bool isBomCost = false)
        {
            IBomQueryService service = MFGServiceFactory.GetBomQueryService(ctx);
            try
            {
                // isBomCost defaults to false, so two-argument calls request the non-cost data;
                // the flag is passed through explicitly in either case.
                return service.GetBomCobyDataForQuery(ctx, lstBomId, isBomCost);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据BOM替代清单内码获取BOM替代项数据
        /// </summary>
        /// <param name="ctx">BOS上下文</param>
        /// <param name="lstReplaceId">BOM替代清单内码列表</param>
        /// <returns>替代项动态实体数据集</returns>
        public static List<DynamicObject> GetBomSubStituteData(Context ctx, List<Int64> lstReplaceId)
        {
            IBomQueryService service = MFGServiceFactory.GetBomQueryService(ctx);
            try
            {
                // Keyed by substitution list ids, which are a different set of ids from the BOM
                // ids taken by the GetBomCobyData methods.
                return service.GetBomSubStituteData(ctx, lstReplaceId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取在线更新BOM树数据
        /// </summary>
        /// <param name="ctx">BOS上下文</param>
        /// <param name="option">BOM查询参数</param>
        /// <param name="lstBomSource">BOM数据源</param>
        /// <returns>BOM树数据</returns>
        [Obsolete("该方法已废弃。")]
        public static BomTreeMode GetBomTreeDataSoure(Context ctx, SqlBomExpandOption option, List<DynamicObject> lstBomSource)
        {
            IBomQueryService service = MFGServiceFactory.GetBomQueryService(ctx);
            try
            {
                // Returns a BomTreeMode rather than a list. The option, here a SqlBomExpandOption,
                // comes before the source list, the reverse of the argument order in the query
                // methods above.
                return service.GetBomTreeDataSoure(ctx, option, lstBomSource);
            }
            catch (Exception ex)
            {
                // The caught exception is thrown again, so the caller still sees the failure, and
                // the finally block below still closes the service.
                throw ex;
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 展开BOM数据
        /// </summary>
        /// <param name="ctx">BOS上下文</param>
        /// <param name="option">BOM查询参数</param>
        /// <param name="lstBomSource">BOM数据源</param>
        /// <returns>BOM结构数据（类似树形）</returns>
        [Obsolete("该方法已废弃。")]
        public static DynamicObject[] GetBomExpandData(Context ctx, SqlBomExpandOption option, List<DynamicObject> lstBomSource)
        {
            IBomQueryService service = MFGServiceFactory.GetBomQueryService(ctx);
            try
            {
                // Returns an array rather than a list, with the same option-first argument order
                // as GetBomTreeDataSoure.
                return service.GetBomExpandData(ctx, option, lstBomSource);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取物料辅助属性
        /// </summary>
        /// <param name="ctx">BOS上下文</param>
        /// <param name="mtrlId">物料内码</param>
        /// <returns>物料的辅助属性集合</returns>
        public static List<EnumItem> GetAuxPropCollection(Context ctx, long mtrlId)
        {
            IBomQueryService service = MFGServiceFactory.GetBomQueryService(ctx);
            try
            {
                // Takes a single material id. Each call acquires and closes its own service, so a
                // loop over many materials repeats that cycle once per material.
                return service.GetAuxPropCollection(ctx, mtrlId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
