/*
 * Forwards substitution-group operations to the service returned by
 * MFGServiceFactory.GetSubStituteService: duplicate checks, BOM entry lookups, adding and removing
 * substitute BOM entries, group-number and material-list queries, and PPBOM replace-group setting.
 * Each method takes a new service, passes its arguments through unchanged and closes the service
 * in a finally block. The whole class is marked Obsolete, so every use compiles with a warning,
 * and three of the lookups carry their own Obsolete attribute as well. Nothing is stored between
 * calls.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;
  
namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
    /// <summary>
    /// 替代组管理
    /// </summary>
    [System.Obsolete("已作废，建议使用SubStituteViewServiceHelper替代")]
    public static class SubStituteServiceHelper
    {
        /// <summary>
        /// 替代组增加行时，判断是否有重复的
        /// </summary>
        /// <param name="ctx">The CTX</param>
        /// <param name="billInfo">替代组单据</param>
        /// <returns>
        ///   <c>true</c> if the specified CTX is sub ste replace is exsit; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsExcludeBomHasExists(Context ctx, DynamicObject billInfo)
        {
            // Acquisition sits outside the try, so CloseService is reached only after
            // GetSubStituteService has returned.
            ISubStituteService service = MFGServiceFactory.GetSubStituteService(ctx);
            try
            {
                // The whole bill DynamicObject goes to the service, which decides what counts as a
                // duplicate; the helper only returns its bool.
                return service.IsExcludeBomHasExists(ctx, billInfo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }

        }

        /// <summary>
        /// [作废]获取BOM行信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="entryIDs">PPBOM行ID集合</param>
        /// <param name="orderBy">自定义排序字段</param>
        /// <returns>返回结果集</returns>
        [System.Obsolete("作废")]
        public static DynamicObjectCollection GetBomInfo(Context ctx, string entryIDs, string orderBy = " ORDER BY FID,FENTRYID ")
        {
            ISubStituteService service = MFGServiceFactory.GetSubStituteService(ctx);
            try
            {
                // orderBy defaults to an ORDER BY fragment on FID and FENTRYID; any string the
                // caller passes replaces it entirely and is forwarded without checks.
                return service.GetBomInfo(ctx, entryIDs, orderBy);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// [作废]根据物料Id集合、使用组织和适用工厂、返回PPBOM行Id集合
        /// </summary>
        /// <param name="ctx">上下文 </param>
        /// <param name="materialIds">物料ID多个用逗号隔开，比如1,2,3注意返回；结果匹配的条件：必须所有的物料都存在</param>
        /// <param name="useOrgID">物料使用组织</param>
        /// <param name="applicableBom">适用工厂（物料清单的使用组织）</param>
        /// <returns>PPBOM行Id集合</returns>
        [System.Obsolete("作废")]
        public static DynamicObjectCollection GetBomChildEntryIDS(Context ctx, string materialIds, long useOrgID, long applicableBom)
        {
            ISubStituteService service = MFGServiceFactory.GetSubStituteService(ctx);
            try
            {
                // materialIds is one comma-separated string rather than a list, and the helper
                // forwards it without splitting or validating it.
                return service.GetBomChildEntryIDS(ctx, materialIds, useOrgID, applicableBom);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// [作废]根据物料Id集合、PPBOM行Id集合、返回对应的物料清单
        /// </summary>
        /// <param name="ctx">上下文环境信息</param>
        /// <param name="materialIDs">物料ID多个用逗号隔开，比如1,2,3</param>
        /// <param name="entryIDs">PPBOM行ID多个用逗号隔开，比如1,2,3</param>
        /// <param name="materialCount">物料个数</param>
        /// <param name="distinctItemCount">materialIDs集合元素个数</param>
        /// <returns>物料清单集合</returns>
        [System.Obsolete("作废")]
        public static DynamicObjectCollection GetSuitableBomIDS(Context ctx, string materialIDs, string entryIDs, int materialCount, int distinctItemCount)
        {
            ISubStituteService service = MFGServiceFactory.GetSubStituteService(ctx);
            try
            {
                // materialCount and distinctItemCount are forwarded as given and are not derived
                // from materialIDs here, so the caller must keep them consistent with the two id
                // strings.
                return service.GetSuitableBomIDS(ctx, materialIDs, entryIDs, materialCount, distinctItemCount);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 维护替代BOM的子项
        /// </summary>
        /// <param name="ctx">上下文环境信息</param>
        /// <param name="replaceId">子项替代组ID</param>
        /// <param name="groupNo">替代组子项内码</param>
        /// <param name="entryIds">需要维护的BOM子项ID集合</param>
        /// <param name="keyEntryIds">替换子项的健值</param>
        public static void AddBomEntryItem(Context ctx, long replaceId, long groupNo, List<long> entryIds, List<long> keyEntryIds)
        {
            ISubStituteService service = MFGServiceFactory.GetSubStituteService(ctx);
            try
            {
                // This overload takes ids and id lists, while the one below takes BOM entry
                // objects; the compiler picks between them by argument types.
                service.AddBomEntryItem(ctx, replaceId, groupNo, entryIds, keyEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 替代子项变更时，需要维护对方的替代组子项信息
        /// </summary>
        /// <param name="ctx">The CTX</param>
        /// <param name="bomEntryData">需替代的BOM行数据</param>
        public static void AddBomEntryItem(Context ctx, List<DynamicObject> bomEntryData)
        {
            ISubStituteService service = MFGServiceFactory.GetSubStituteService(ctx);
            try
            {
                // The list of entry objects is passed as the same instance; no copy is made here.
                service.AddBomEntryItem(ctx, bomEntryData);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 删除替代组BOM行时，对方替代组子项也相应删除
        /// </summary>
        /// <param name="ctx">Context</param>
        /// <param name="bomEntryData">BOM行对象数据包</param>
        public static void RemoveBomEntryItem(Context ctx, List<DynamicObject> bomEntryData)
        {
            ISubStituteService service = MFGServiceFactory.GetSubStituteService(ctx);
            try
            {
                // Counterpart of the object-based AddBomEntryItem, forwarding the same kind of
                // list to RemoveBomEntryItem.
                service.RemoveBomEntryItem(ctx, bomEntryData);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取替代组列表最大组号
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="replaceId">替代组ID</param>
        /// <returns></returns>
        public static long GetBomListMaxGroupNo(Context ctx, long replaceId)
        {
            ISubStituteService service = MFGServiceFactory.GetSubStituteService(ctx);
            try
            {
                // replaceId is forwarded as a long, whereas the list lookups below take the group
                // id as the string BillPKId.
                return service.GetBomListMaxGroupNo(ctx, replaceId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据替代组获取主项物料列表数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <returns>返回数据集</returns>
        public static DynamicObjectCollection GetMainItemMaterialListData(Context ctx)
        {
            ISubStituteService service = MFGServiceFactory.GetSubStituteService(ctx);
            try
            {
                // Only the context is passed, so the service decides from ctx alone which data
                // comes back.
                return service.GetMainItemMaterialListData(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据替代组获取子项物料列表数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="BillPKId">替代组ID</param>
        /// <returns>返回数据集</returns>
        public static DynamicObjectCollection GetSubItemMaterialListData(Context ctx, string BillPKId)
        {
            ISubStituteService service = MFGServiceFactory.GetSubStituteService(ctx);
            try
            {
                // BillPKId is forwarded as text without parsing, so an empty or malformed id
                // reaches the service as is.
                return service.GetSubItemMaterialListData(ctx, BillPKId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取替代组列表中物料列表数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="BillPKId">替代组ID</param>
        /// <returns>返回数据集</returns>
        public static DynamicObjectCollection GetBOMListMaterialListData(Context ctx, string BillPKId)
        {
            ISubStituteService service = MFGServiceFactory.GetSubStituteService(ctx);
            try
            {
                // Same parameter as GetSubItemMaterialListData; only the service method called
                // differs.
                return service.GetBOMListMaterialListData(ctx, BillPKId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过替代组ID获取替代组对象
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="BillPKId">替代组ID</param>
        /// <returns></returns>
        public static DynamicObject GetSubStituteByFid(Context ctx, string BillPKId)
        {
            ISubStituteService service = MFGServiceFactory.GetSubStituteService(ctx);
            try
            {
                // The service's DynamicObject is returned directly, with no null check in this
                // helper.
                return service.GetSubStituteByFid(ctx, BillPKId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 设置PPBOM替代组值
        /// </summary>
        /// <param name="ctx">The CTX</param>
        /// <param name="ppbomEntries">PPBOM行数据列表</param>
        /// <returns>TABLE格式的PPBOM子项群组信息</returns>
        public static DynamicObjectCollection SetReplaceGroupValue(Context ctx, DynamicObjectCollection ppbomEntries)
        {
            ISubStituteService service = MFGServiceFactory.GetSubStituteService(ctx);
            try
            {
                // This overload is chosen when a single DynamicObjectCollection is passed, and its
                // result is handed back exactly as the service produced it.
                return service.SetReplaceGroupValue(ctx, ppbomEntries);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 设置PPBOM替代组值
        /// </summary>
        /// <param name="ctx">The CTX</param>
        /// <param name="ppbomEntries">PPBOM行数据列表</param>
        public static void SetReplaceGroupValue(Context ctx, IEnumerable<DynamicObjectCollection> ppbomEntries)
        {
            ISubStituteService service = MFGServiceFactory.GetSubStituteService(ctx);
            try
            {
                // Takes a sequence of collections and returns nothing; the sequence is forwarded
                // without being enumerated here, so a deferred sequence is evaluated, if at all,
                // inside the service.
                service.SetReplaceGroupValue(ctx, ppbomEntries);
            }
            finally
            {
                // Runs once the void call completes or throws.
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
