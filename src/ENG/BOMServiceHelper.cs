/*
 * Exposes BOM operations as static methods that each ask MFGServiceFactory for an IBOMService
 * bound to the given Context, forward their arguments to the service method of the same name, and
 * return that result unchanged. Every method closes the service in a finally block, whether the
 * call returns or throws. The class has no fields, so calls share no state and each call requests
 * and closes its own service. Only the single-material GetDefCfgBoms and GetDefCfgBomsId overloads
 * do any work of their own, wrapping their arguments in a one-item dictionary or tuple list for
 * the batch call. Many overloads differ only by parameter type, so C# overload resolution decides
 * which one a call binds to.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using static Kingdee.K3.Core.MFG.EnumConst.Enums;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
    /// <summary>
    /// BOMServiceHelper
    /// </summary>
    public static class BOMServiceHelper
    {
        /// <summary>
        /// 获取存货明细对象
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="selFields">字段</param>
        /// <param name="oFilter">过滤条件</param>
        /// <returns>结果集</returns>
        public static List<DynamicObject> GetBOM(Context ctx, List<SelectorItemInfo> selFields, OQLFilter oFilter)
        {
            // The service is requested for each call with the caller's context. It is fetched
            // before the try, so the finally only ever closes a service that was actually
            // obtained; if this line throws, the exception propagates and no close is attempted.
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // selFields and oFilter reach the service untouched. The helper adds no null or
                // empty checks, so how a null filter or an empty selector list behaves is decided
                // by the service.
                return service.GetBOM(ctx, selFields, oFilter);
            }
            finally
            {
                // C# evaluates the return expression first, then runs this finally, then hands the
                // list back. If the service call throws, the close still runs and the exception
                // reaches the caller unchanged, because nothing here catches it.
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取物料的可视化配置BOM
        /// </summary> 
        /// <param name="ctx">ctx</param>
        /// <param name="materialId">主物料</param>
        /// <returns>可视化配置BOM集合</returns>
        public static DynamicObjectCollection GetConfigBomForConfigTreeView(Context ctx, long materialId)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // The material id is forwarded as is. A 0 id is not rejected here, so whatever
                // collection the service produces, including an empty one, reaches the caller
                // without inspection.
                return service.GetConfigBomForConfigTreeView(ctx, materialId);
            }
            finally
            {
                // Closing in finally ties the service's lifetime to this one call, including the
                // path where the tree view query throws.
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 物料关联生产订单分录上的单位
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="materialID">物料</param>
        /// <returns></returns>
        public static DynamicObject GetMoEntryBillUnitid(Context ctx, long materialID)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);
            try
            {
                // Returns a single DynamicObject whose fields the helper never reads. Callers must
                // check the returned object themselves before reading the unit from it.
                return service.GetMoEntryBillUnitid(ctx, materialID);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 返回某些物料的父项BOM
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="childMaterialId">子项物料ID</param>
        /// <param name="childBomId">子项BomID</param>
        /// <returns>父项BOM</returns>
        public static DynamicObjectCollection GetChildParentBom(Context ctx, List<long> childMaterialId, List<long> childBomId)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // Both id lists are passed to the service as the caller's own list objects.
                // Nothing checks that they are non-null, non-empty or of equal length, so any
                // pairing between positions in childMaterialId and childBomId is left to the
                // service.
                return service.GetChildParentBom(ctx, childMaterialId, childBomId);
            }
            finally
            {
                // The collection has already been produced when this close runs, so closing cannot
                // alter the parent BOMs the caller receives.
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判断当前用户当前表单对当前物料是否具有某项操作权限。
        /// </summary>
        /// <param name="ctx">登录上下文</param>
        /// <param name="FormIdConst">业务表单ID常量</param>
        /// <param name="SystemId">物料分配所用到的系统表（系统类别）类型ID</param>
        /// <param name="OperationItemId">表单业务功能操作项（表单操作/界面操作类型）类型ID</param>
        /// <returns>true/false</returns>
        public static bool PermissionOperation(Context ctx, string FormIdConst, string SystemId, string OperationItemId)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);
            try
            {
                // All three ids are strings, so the compiler will not catch a swap.
                // PermissionOperation(ctx, form, op, sys) compiles, yet it sends the operation id
                // in the system id position. Keep the order FormIdConst, SystemId,
                // OperationItemId.
                return service.PermissionOperation(ctx, FormIdConst, SystemId, OperationItemId);
            }
            finally
            {
                // The bool answer is fixed before the close runs, and an exception from the check
                // propagates instead of being turned into false.
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 物料关联生产订单分录上的供应组织
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="mtrlId">物料ID</param>
        /// <returns></returns>
        public static DynamicObject GetMoEntryBillSupplyorg(Context ctx, long mtrlId)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);
            try
            {
                // Follows the same pattern as the unit lookup above, but returns the supply
                // organization. mtrlId is a long, so an int material id converts implicitly at the
                // call site.
                return service.GetMoEntryBillSupplyorg(ctx, mtrlId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取指定物料使用组织范围中，优先级最高的BOM的evId（根据BOM单的修改日期、修改时间排序）
        /// 管控模式增加遍历子组织（此子组织指物料使用组织至创建组织全部子组织）,按组织层级最下层优先
        /// 同价优先级纯数字物料为2级BOM>1级BOM>标准BOM>配置BOM
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="masterId">物料ID</param>
        /// <param name="lOrgId">物料使用组织ID</param>
        /// <param name="firstBomUse">优先级最高的BOM用途</param>
        /// <returns>物料使用组织最新的已审核且未失效的主BOM，为0则未找到</returns>
        [Obsolete("己停用，由于BOM表头增加了辅助属性，请调用同名重载方法传入辅助属性，以获得精确的默认BOM，该方法默认以没有辅助属性调用同名重载方法")]
        public static long GetDefaultBomKey(Context ctx, long masterId, long lOrgId, Enu_BOMUse firstBomUse)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // Obsolete is applied without its error flag, so callers get a compiler warning
                // rather than an error. A call with two long ids and an Enu_BOMUse value binds
                // here; putting a long aux property before the use value selects the next overload
                // instead.
                return service.GetDefaultBomKey(ctx, masterId, lOrgId, firstBomUse);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取指定物料使用组织范围中，优先级最高的BOM的evId（根据BOM单的修改日期、修改时间排序）
        /// 管控模式增加遍历子组织（此子组织指物料使用组织至创建组织全部子组织）,按组织层级最下层优先
        /// 同价优先级纯数字物料为2级BOM>1级BOM>标准BOM>配置BOM
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="masterId">物料ID</param>
        /// <param name="lOrgId">物料使用组织ID</param>
        /// <param name="auxpropId">指定辅助属性</param>
        /// <param name="firstBomUse">优先级最高的BOM用途</param>
        /// <returns>物料使用组织最新的已审核且未失效的主BOM，为0则未找到</returns>
        public static long GetDefaultBomKey(Context ctx, long masterId, long lOrgId, long auxpropId, Enu_BOMUse firstBomUse)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // Arguments keep their positions: masterId, lOrgId, auxpropId, then firstBomUse. A
                // literal 0 as the fifth argument does not reach this overload. It binds to the
                // returnTag overload further down, because int is an exact match while the enum
                // needs the constant-zero conversion. Pass an Enu_BOMUse member to land here.
                return service.GetDefaultBomKey(ctx, masterId, lOrgId, auxpropId, firstBomUse);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取指定物料使用组织范围中，优先级最高的BOM的evId（根据BOM单的修改日期、修改时间排序）
        /// 管控模式增加遍历子组织（此子组织指物料使用组织至创建组织全部子组织）,按组织层级最下层优先
        /// 同价优先级纯数字物料为2级BOM>1级BOM>标准BOM>配置BOM
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="masterId">物料ID</param>
        /// <param name="lOrgId">物料使用组织ID</param>
        /// <param name="auxpropId">指定辅助属性</param>
        /// <param name="bomUses">优先级最高的BOM用途</param>
        /// <param name="bomCategorys">检索的BOM类型</param>
        /// <returns>物料使用组织最新的已审核且未失效的主BOM，为0则未找到</returns>
        public static long GetDefaultBomKey(Context ctx, long masterId, long lOrgId, long auxpropId, List<Enu_BOMUse> bomUses, List<Enu_BOMCateGory> bomCategorys)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // bomUses and bomCategorys are handed over as the caller's own list objects. The
                // helper makes no copy, so the service sees exactly those instances.
                return service.GetDefaultBomKey(ctx, masterId, lOrgId, auxpropId, bomUses, bomCategorys);
            }
            finally
            {
                // The long key has already been computed when the service is closed here.
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取指定物料使用组织范围中，优先级最高的BOM的evId（按辅助属性对象）
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="masterId">物料ID</param>
        /// <param name="lOrgId">物料使用组织ID</param>
        /// <param name="auxpropObject">辅助属性对象</param>
        /// <param name="firstBomUse">优先级最高的BOM用途</param>
        /// <returns>物料使用组织最新的已审核且未失效的主BOM，为0则未找到</returns>
        public static long GetDefaultBomKey(Context ctx, long masterId, long lOrgId, DynamicObject auxpropObject, Enu_BOMUse firstBomUse)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // Passing null as the fourth argument binds here, because a long parameter cannot
                // take null. For example, GetDefaultBomKey(ctx, 10, 20, null, use) resolves to
                // this DynamicObject overload.
                return service.GetDefaultBomKey(ctx, masterId, lOrgId, auxpropObject, firstBomUse);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取默认BOM的evId
        /// (获取指定物料使用组织范围中，优先级最高的BOM的evId（根据BOM单的修改日期、修改时间排序）
        /// 管控模式增加遍历子组织（此子组织指物料使用组织至创建组织全部子组织）,按组织层级最下层优先
        /// 同价优先级：标准BOM>已审核未引用的配置BOM>未审核未引用的配置BOM
        /// 同价优先级纯数字物料为：2级BOM>1级BOM
        /// 2019-4-25 增加制造用途视为BOM类型筛选，若不存在则降级处理，查非制造用途的已审核的标准BOM或配置BOM（有一个标准属性值为空则按非标准处理）
        /// 2018-07-04 增加BOM类型二级过滤，若优先级最高的BOM用途下不存在标准BOM，则进行二次筛选
        /// 
        /// 高版本组织依次规则查找
        /// BOM 优先级：
        /// 1.标准BOM >已审核+未引用的配置BOM>未审核+未引用的配置BOM
        /// 2.已审核， 未失效
        /// 3.最新的修改日期及时间
        /// 配置BOM：激活，默认
        /// 制造用途BOM取值特定规则：1）有一个配置属性值为空则按非标准处理；2）选择日期和非纯数字部分最大的一个且先于指定日期（月单日期+1）；3）指定日期下选择日期和修改时间最近的一个且先于指定日期（月单日期+1），指定日期如果先于1）处理的日期，则按1）的日期处理
        /// 非制造用途BOM 已审核+未失效BOM ，选择修改日期+时间最晚的一个的主键</returns>
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="masterId">ID</param>
        /// <param name="lOrgId">物料使用组织</param>
        /// <param name="returnTag">BOM选择规则，默认0 为 制造用途单据BOM特定规则，1 为非制造用途规则</param>
        /// <returns>物料使用组织最新的已审核且未失效的主BOM，为0则未找到</returns>
        [Obsolete("己停用，由于BOM表头增加了辅助属性，请调用同名重载方法传入辅助属性，以获得精确的默认BOM，该方法默认以没有辅助属性调用同名重载方法")]
        public static DynamicObject GetDefaultBom(Context ctx, long masterId, long lOrgId, int returnTag = 0)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);
            try
            {
                // returnTag defaults to 0 at the call site of this helper and is then passed on
                // explicitly, so GetDefaultBom(ctx, m, o) sends 0 to the service. The Obsolete
                // marker only warns, so existing callers still compile.
                return service.GetDefaultBom(ctx, masterId, lOrgId, returnTag);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取默认BOM的evId
        /// (获取指定物料使用组织范围中，优先级最高的BOM的evId（根据BOM单的修改日期、修改时间排序）
        /// 管控模式增加遍历子组织（此子组织指物料使用组织至创建组织全部子组织）,按组织层级最下层优先
        /// 同价优先级：标准BOM>已审核未引用的配置BOM>未审核未引用的配置BOM
        /// 同价优先级纯数字物料为：2级BOM>1级BOM
        /// 2019-4-25 增加制造用途视为BOM类型筛选，若不存在则降级处理，查非制造用途的已审核的标准BOM或配置BOM（有一个标准属性值为空则按非标准处理）
        /// 2018-07-04 增加BOM类型二级过滤，若优先级最高的BOM用途下不存在标准BOM，则进行二次筛选
        /// 
        /// 高版本组织依次规则查找
        /// BOM 优先级：
        /// 1.标准BOM >已审核+未引用的配置BOM>未审核+未引用的配置BOM
        /// 2.已审核， 未失效
        /// 3.最新的修改日期及时间
        /// 配置BOM：激活，默认
        /// 制造用途BOM取值特定规则：1）有一个配置属性值为空则按非标准处理；2）选择日期和非纯数字部分最大的一个且先于指定日期（月单日期+1）；3）指定日期下选择日期和修改时间最近的一个且先于指定日期（月单日期+1），指定日期如果先于1）处理的日期，则按1）的日期处理
        /// 非制造用途BOM 已审核+未失效BOM ，选择修改日期+时间最晚的一个的主键</returns>
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="masterId">ID</param>
        /// <param name="lOrgId">物料使用组织</param>
        /// <param name="auxpropId">辅助属性</param>
        /// <param name="returnTag">BOM选择规则，默认0 为 制造用途单据BOM特定规则，1 为非制造用途规则</param>
        /// <returns>物料使用组织最新的已审核且未失效的主BOM，为0则未找到</returns>
        public static DynamicObject GetDefaultBom(Context ctx, long masterId, long lOrgId, long auxpropId, int returnTag = 0)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);
            try
            {
                // The type of the fourth argument decides the overload. With long aux = 7,
                // GetDefaultBom(ctx, m, o, aux) lands here. With int aux = 7 it lands on the
                // obsolete overload above, because int to int is an exact match while int to long
                // needs a conversion, and the 7 is then sent as returnTag.
                return service.GetDefaultBom(ctx, masterId, lOrgId, auxpropId, returnTag);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取默认BOM的evId
        /// (获取指定物料使用组织范围中，优先级最高的BOM的evId（根据BOM单的修改日期、修改时间排序）
        /// 管控模式增加遍历子组织（此子组织指物料使用组织至创建组织全部子组织）,按组织层级最下层优先
        /// 同价优先级：标准BOM>已审核未引用的配置BOM>未审核未引用的配置BOM
        /// 同价优先级纯数字物料为：2级BOM>1级BOM
        /// 2019-4-25 增加制造用途视为BOM类型筛选，若不存在则降级处理，查非制造用途的已审核的标准BOM或配置BOM（有一个标准属性值为空则按非标准处理）
        /// 2018-07-04 增加BOM类型二级过滤，若优先级最高的BOM用途下不存在，则降级查询 </returns>
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="materialObj">物料对象</param>
        /// <param name="lOrgId">物料使用组织</param>
        /// <param name="returnTag">BOM选择规则，默认0为制造用途单据BOM特定规则，1为非制造用途规则</param>
        /// <returns>物料使用组织最新的已审核且未失效的主BOM，为0则未找到</returns>
        [Obsolete("己停用，由于BOM表头增加了辅助属性，请调用同名重载方法传入辅助属性，以获得精确的默认BOM，该方法默认以没有辅助属性调用同名重载方法")]
        public static long GetDefaultBomKey(Context ctx, DynamicObject materialObj, long lOrgId, int returnTag = 0)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);
            try
            {
                // materialObj is forwarded without a null check. GetDefaultBomKey(ctx, mat, org,
                // 1) with the literal 1 binds here and sends 1 as returnTag. A long third value
                // such as 1L cannot convert to int, so it moves the call to the aux property
                // overload below.
                return service.GetDefaultBomKey(ctx, materialObj, lOrgId, returnTag);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// 获取默认BOM的evId
        /// (获取指定物料使用组织范围中，优先级最高的BOM的evId（根据BOM单的修改日期、修改时间排序）
        /// 管控模式增加遍历子组织（此子组织指物料使用组织至创建组织全部子组织）,按组织层级最下层优先
        /// 同价优先级：标准BOM>已审核未引用的配置BOM>未审核未引用的配置BOM
        /// 同价优先级纯数字物料为：2级BOM>1级BOM
        /// 2019-4-25 增加制造用途视为BOM类型筛选，若不存在则降级处理，查非制造用途的已审核的标准BOM或配置BOM（有一个标准属性值为空则按非标准处理）
        /// 2018-07-04 增加BOM类型二级过滤，若优先级最高的BOM用途下不存在，则降级查询 </returns>
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="materialObj">物料对象</param>
        /// <param name="lOrgId">物料使用组织</param>
        /// <param name="auxpropId">辅助属性</param>
        /// <param name="returnTag">BOM选择规则，默认0为制造用途单据BOM特定规则，1为非制造用途规则</param>
        /// <returns>物料使用组织最新的已审核且未失效的主BOM，为0则未找到</returns>
        public static long GetDefaultBomKey(Context ctx, DynamicObject materialObj, long lOrgId, long auxpropId, int returnTag = 0)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);
            try
            {
                // Reached when the value after lOrgId is typed long. An omitted returnTag arrives
                // at the service as 0.
                return service.GetDefaultBomKey(ctx, materialObj, lOrgId, auxpropId, returnTag);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取默认BOM的evId
        /// (获取指定物料使用组织范围中，优先级最高的BOM的evId（根据BOM单的修改日期、修改时间排序）
        /// 管控模式增加遍历子组织（此子组织指物料使用组织至创建组织全部子组织）,按组织层级最下层优先
        /// 同价优先级：标准BOM>已审核未引用的配置BOM>未审核未引用的配置BOM
        /// 同价优先级纯数字物料为：2级BOM>1级BOM
        /// 2019-4-25 增加制造用途视为BOM类型筛选，若不存在则降级处理，查非制造用途的已审核的标准BOM或配置BOM（有一个标准属性值为空则按非标准处理）
        /// 2018-07-04 增加BOM类型二级过滤，若优先级最高的BOM用途下不存在，则降级查询 </returns>
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="masterId">物料主键</param>
        /// <param name="lOrgId">物料使用组织</param>
        /// <param name="returnTag">BOM选择规则，默认0 为 制造用途单据BOM特定规则，1 为非制造用途规则</param>
        /// <returns>物料使用组织最新的已审核且未失效的主BOM，为0则未找到</returns>
        [Obsolete("己停用，由于BOM表头增加了辅助属性，请调用同名重载方法传入辅助属性，以获得精确的默认BOM，该方法默认以没有辅助属性调用同名重载方法")]
        public static long GetDefaultBomKey(Context ctx, long masterId, long lOrgId, int returnTag = 0)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);
            try
            {
                // The three-argument form GetDefaultBomKey(ctx, m, o) binds here, since no other
                // overload taking a long material id accepts just two longs. Its returnTag is then
                // 0.
                return service.GetDefaultBomKey(ctx, masterId, lOrgId, returnTag);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取默认BOM的evId
        /// (获取指定物料使用组织范围中，优先级最高的BOM的evId（根据BOM单的修改日期、修改时间排序）
        /// 管控模式增加遍历子组织（此子组织指物料使用组织至创建组织全部子组织）,按组织层级最下层优先
        /// 同价优先级：标准BOM>已审核未引用的配置BOM>未审核未引用的配置BOM
        /// 同价优先级纯数字物料为：2级BOM>1级BOM
        /// 2019-4-25 增加制造用途视为BOM类型筛选，若不存在则降级处理，查非制造用途的已审核的标准BOM或配置BOM（有一个标准属性值为空则按非标准处理）
        /// 2018-07-04 增加BOM类型二级过滤，若优先级最高的BOM用途下不存在，则降级查询 </returns>
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="masterId">物料主键</param>
        /// <param name="lOrgId">物料使用组织</param>
        /// <param name="auxpropId">辅助属性</param>
        /// <param name="returnTag">BOM选择规则，默认0 为 制造用途单据BOM特定规则，1 为非制造用途规则</param>
        /// <returns>物料使用组织最新的已审核且未失效的主BOM，为0则未找到</returns>
        public static long GetDefaultBomKey(Context ctx, long masterId, long lOrgId, long auxpropId, int returnTag = 0)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);
            try
            {
                // A fourth argument given as an int literal, as in GetDefaultBomKey(ctx, m, o, 5),
                // still prefers the obsolete returnTag overload above. Only a long-typed fourth
                // argument such as 5L, or the presence of a fifth argument, reaches this one.
                return service.GetDefaultBomKey(ctx, masterId, lOrgId, auxpropId, returnTag);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取指定物料使用范围规则下适用版本最高的已审核BOM的EvId
        /// 管控模式增加遍历子组织（此子组织指物料使用组织至创建组织全部子组织）,按组织层级最下层优先
        /// （以用途最优的同版本的BOM根据修改日期最新的为准）
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="masterId">物料ID</param>
        /// <param name="lOrgId">物料使用组织id</param>
        /// <returns>物料使用组织最新的已审核且未失效的主BOM，为0则未找到</returns>
        [Obsolete("己停用，由于BOM表头增加了辅助属性，请调用同名重载方法传入辅助属性，以获得精确的默认BOM，该方法默认以没有辅助属性调用同名重载方法")]
        public static long GetHightVersionBomKey(Context ctx, long masterId, long lOrgId)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // Both ids are longs with nothing to tell them apart, so passing lOrgId first and
                // masterId second compiles and asks about a different material.
                return service.GetHightVersionBomKey(ctx, masterId, lOrgId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取指定物料使用范围规则下适用版本最高的已审核BOM的EvId
        /// 管控模式增加遍历子组织（此子组织指物料使用组织至创建组织全部子组织）,按组织层级最下层优先
        /// （以用途最优的同版本的BOM根据修改日期最新的为准）
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="masterId">物料ID</param>
        /// <param name="lOrgId">物料使用组织id</param>
        /// <param name="auxpropId">辅助属性</param>
        /// <returns>物料使用组织最新的已审核且未失效的主BOM，为0则未找到</returns>
        public static long GetHightVersionBomKey(Context ctx, long masterId, long lOrgId, long auxpropId)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // A third long selects this overload. All three parameters share one type, so
                // masterId, lOrgId and auxpropId must be given in exactly this order.
                return service.GetHightVersionBomKey(ctx, masterId, lOrgId, auxpropId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取指定物料使用范围规则下适用版本最高的已审核BOM
        /// 管控模式增加遍历子组织（此子组织指物料使用组织至创建组织全部子组织）,按组织层级最下层优先
        /// （以用途最优的同版本的BOM根据修改日期最新的为准）
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="masterId">物料ID</param>
        /// <param name="lOrgId">物料使用组织id</param>
        /// <returns>物料使用组织最新的已审核且未失效的主BOM，为0则未找到</returns>
        [Obsolete("己停用，由于BOM表头增加了辅助属性，请调用同名重载方法传入辅助属性，以获得精确的默认BOM，该方法默认以没有辅助属性调用同名重载方法")]
        public static DynamicObject GetHightVersionBom(Context ctx, long masterId, long lOrgId)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);
            try
            {
                // Returns the BOM object rather than its key. The helper neither reads nor copies
                // the object, so the caller receives the reference the service returned.
                return service.GetHightVersionBom(ctx, masterId, lOrgId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取指定物料使用范围规则下适用版本最高的已审核BOM
        /// 管控模式增加遍历子组织（此子组织指物料使用组织至创建组织全部子组织）,按组织层级最下层优先
        /// （以用途最优的同版本的BOM根据修改日期最新的为准）
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="masterId">物料ID</param>
        /// <param name="lOrgId">物料使用组织id</param>
        /// <param name="auxpropId">辅助属性</param>
        /// <returns>物料使用组织最新的已审核且未失效的主BOM，为0则未找到</returns>
        public static DynamicObject GetHightVersionBom(Context ctx, long masterId, long lOrgId, long auxpropId)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // Performs the same lookup as the aux-property key variant but returns the whole
                // object. With three long arguments it cannot be confused with the batch
                // overloads, which take a dictionary or tuple list.
                return service.GetHightVersionBom(ctx, masterId, lOrgId, auxpropId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 不考虑组织关系，获取物料的最新的已审核的BOM
        /// (以修改日期最新的为准）
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="masterId">物料ID</param>
        /// <param name="lOrgId">ID</param>
        /// <returns>物料使用组织最新的已审核且未失效的主BOM，为0则未找到</returns>
        [Obsolete("己停用，由于BOM表头增加了辅助属性，请调用同名重载方法传入辅助属性，以获得精确的默认BOM，该方法默认以没有辅助属性调用同名重载方法")]
        public static DynamicObject GetSimpleHighVersionBom(Context ctx, long masterId, long lOrgId)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // lOrgId is forwarded like the other ids; whether it narrows the search is up to
                // the service method.
                return service.GetSimpleHighVersionBom(ctx, masterId, lOrgId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 不考虑组织关系，获取物料的最新的已审核的BOM
        /// (以修改日期最新的为准）
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="masterId">物料ID</param>
        /// <param name="lOrgId">ID</param>
        /// <param name="auxpropId">辅助属性</param>
        /// <returns>物料使用组织最新的已审核且未失效的主BOM，为0则未找到</returns>
        public static DynamicObject GetSimpleHighVersionBom(Context ctx, long masterId, long lOrgId, long auxpropId)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // Adding auxpropId as a third long picks this overload over the obsolete one
                // above.
                return service.GetSimpleHighVersionBom(ctx, masterId, lOrgId, auxpropId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取指定物料使用范围规则下适用版本最高的已审核BOM（批量）
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="masterOrgIds">key：物料ID ，value：物料使用组织id</param>
        /// <param name="dynamicObjectType">BOM类</param>
        /// <returns>物料使用组织最新的已审核且未失效的主BOM</returns>
        [Obsolete("己停用，由于BOM表头增加了辅助属性，请调用同名重载方法传入辅助属性，以获得精确的默认BOM，该方法默认以没有辅助属性调用同名重载方法")]
        public static IEnumerable<DynamicObject> GetHightVersionBom(Context ctx, Dictionary<long, long> masterOrgIds, DynamicObjectType dynamicObjectType)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // A Dictionary<long, long> holds one organization per material id, so requesting
                // the same material in two organizations needs the tuple-list overload below.
                // dynamicObjectType is passed through for the service to use when building its
                // results.
                return service.GetHightVersionBom(ctx, masterOrgIds, dynamicObjectType);
            }
            finally
            {
                // The sequence is returned only after CloseService has run, so any enumeration the
                // caller does happens with the service already closed.
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取指定物料使用范围规则下适用版本最高的已审核BOM（批量）
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="masterOrgIds">item1：物料ID ，item2：物料使用组织id，item3：辅助属性</param>
        /// <param name="dynamicObjectType">BOM类</param>
        /// <returns>物料使用组织最新的已审核且未失效的主BOM</returns>
        public static IEnumerable<DynamicObject> GetHightVersionBom(Context ctx, List<Tuple<long, long, long>> masterOrgIds, DynamicObjectType dynamicObjectType)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // Each tuple is read as Item1 material id, Item2 use organization and Item3 aux
                // property, as the parameter docs state. Unlike the dictionary form, one material
                // may appear several times with different organizations or aux properties.
                return service.GetHightVersionBom(ctx, masterOrgIds, dynamicObjectType);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取指定物料使用范围规则下适用版本最高的已审核BOM（批量）
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="lstMasterOrgId">key：物料ID ，value：物料使用组织id</param>
        /// <returns>物料使用组织最新的已审核且未失效的主BOM</returns>
        [Obsolete("己停用，由于BOM表头增加了辅助属性，请调用同名重载方法传入辅助属性，以获得精确的默认BOM，该方法默认以没有辅助属性调用同名重载方法")]
        public static IEnumerable<DynamicObject> GetHightVersionBom(Context ctx, Dictionary<long, long> lstMasterOrgId)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // Without dynamicObjectType the call uses the service's two-argument form. A bare
                // null does not compile here: null converts to both Dictionary and List, so
                // GetHightVersionBom(ctx, null) is ambiguous. Cast the null to choose an overload.
                return service.GetHightVersionBom(ctx, lstMasterOrgId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取指定物料使用范围规则下适用版本最高的已审核BOM（批量）
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="lstMasterOrgId">item1：物料ID ，item2：物料使用组织id，item3：辅助属性</param>
        /// <returns>物料使用组织最新的已审核且未失效的主BOM</returns>
        public static IEnumerable<DynamicObject> GetHightVersionBom(Context ctx, List<Tuple<long, long, long>> lstMasterOrgId)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // The caller's tuple list is forwarded as is; the helper adds no entries and
                // removes no duplicates.
                return service.GetHightVersionBom(ctx, lstMasterOrgId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取指定物料使用范围规则下已审核未使用最新的可视化配置BOM（批量）
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="masterOrgIds">物料信息</param>
        [Obsolete("己停用，由于BOM表头增加了辅助属性，请调用同名重载方法传入辅助属性，以获得精确的默认BOM，该方法默认以没有辅助属性调用同名重载方法")]
        public static IEnumerable<DynamicObject> GetDefCfgBoms(Context ctx, Dictionary<long, long> masterOrgIds)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // The caller's dictionary is forwarded as the batch key set, and the helper adds
                // nothing to it.
                return service.GetDefCfgBoms(ctx, masterOrgIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取指定物料使用范围规则下已审核未使用最新的可视化配置BOM（批量）
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="masterOrgIds">物料信息</param>
        public static IEnumerable<DynamicObject> GetDefCfgBoms(Context ctx, List<Tuple<long, long, long>> masterOrgIds)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // Receives the same tuple layout as the other tuple-list overloads and passes it
                // on untouched.
                return service.GetDefCfgBoms(ctx, masterOrgIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取指定物料使用范围规则下已审核未使用最新的可视化配置BOM（批量）
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="masterId">物料ID</param>
        /// <param name="lOrgId">物料使用组织</param>
        [Obsolete("己停用，由于BOM表头增加了辅助属性，请调用同名重载方法传入辅助属性，以获得精确的默认BOM，该方法默认以没有辅助属性调用同名重载方法")]
        public static IEnumerable<DynamicObject> GetDefCfgBoms(Context ctx, long masterId, long lOrgId)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // Turns the single-material call into the batch form by building a one-entry
                // dictionary. The dictionary is created inside the try, so CloseService still runs
                // if this setup throws.
                var dic = new Dictionary<long, long>();
                // Add on a fresh dictionary cannot hit a duplicate key, because it holds only this
                // one entry. masterId becomes the key and lOrgId the value, matching the key and
                // value roles of the batch overload.
                dic.Add(masterId, lOrgId);
                // The batch result comes back as a whole; the helper does not narrow it to a
                // single BOM.
                return service.GetDefCfgBoms(ctx, dic);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取指定物料使用范围规则下已审核未使用最新的可视化配置BOM（批量）
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="masterId">物料ID</param>
        /// <param name="lOrgId">物料使用组织</param>
        /// <param name="auxpropId">辅助属性</param>
        public static IEnumerable<DynamicObject> GetDefCfgBoms(Context ctx, long masterId, long lOrgId, long auxpropId)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // Wraps the single request in the tuple list the batch overload takes. The list is
                // built inside the try, like the dictionary above.
                List<Tuple<long, long, long>> masterOrgIds = new List<Tuple<long, long, long>>();
                // The tuple order must stay masterId, lOrgId, auxpropId, matching the material,
                // organization, aux property layout that the tuple-list parameters in this class
                // document. All three are long, so a swap would still compile.
                masterOrgIds.Add(new Tuple<long, long, long>(masterId, lOrgId, auxpropId));
                return service.GetDefCfgBoms(ctx, masterOrgIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取指定物料使用范围规则下已审核未使用最新的可视化配置BOM主键
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="masterId">物料ID</param>
        /// <param name="lOrgId">物料使用组织</param>
        [Obsolete("己停用，由于BOM表头增加了辅助属性，请调用同名重载方法传入辅助属性，以获得精确的默认BOM，该方法默认以没有辅助属性调用同名重载方法")]
        public static IEnumerable<DynamicObject> GetDefCfgBomsId(Context ctx, long masterId, long lOrgId)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // Uses the same one-entry dictionary wrapping as GetDefCfgBoms, but sends it to
                // the service's id lookup.
                var dic = new Dictionary<long, long>();
                // The dictionary holds one key, so this Add cannot throw for a duplicate.
                dic.Add(masterId, lOrgId);
                // The sequence of DynamicObjects from the service is returned unchanged.
                return service.GetDefCfgBomsId(ctx, dic);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取指定物料使用范围规则下已审核未使用最新的可视化配置BOM主键
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="masterId">物料ID</param>
        /// <param name="lOrgId">物料使用组织</param>
        /// <param name="auxpropId">辅助属性</param>
        public static IEnumerable<DynamicObject> GetDefCfgBomsId(Context ctx, long masterId, long lOrgId, long auxpropId)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // Builds a one-item tuple list inside the try, so the service is closed even if
                // the setup fails.
                List<Tuple<long, long, long>> masterOrgIds = new List<Tuple<long, long, long>>();
                // Item1 is the material, Item2 the organization and Item3 the aux property. Keep
                // this order when editing, because the compiler cannot catch a swap between longs.
                masterOrgIds.Add(new Tuple<long, long, long>(masterId, lOrgId, auxpropId));
                return service.GetDefCfgBomsId(ctx, masterOrgIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取对应的配置bom
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="bomId">标准bom分录组件对应bom的内码</param>
        /// <param name="standBom">配置bom对应的标准Bom信息</param>
        /// <returns>BOM</returns>
        public static DynamicObject GetConfigBom(Context ctx, long bomId, out DynamicObject standBom)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // standBom is passed straight through as an out argument, which satisfies the C#
                // rule that an out parameter is assigned before a normal return. If the service
                // throws, the finally still closes the service and the caller gets the exception
                // instead of a usable standBom.
                return service.GetConfigBom(ctx, bomId, out standBom);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据指定使用组织获取物料对应的BOM
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="lMaterialId">物料内码</param>
        /// <param name="lOrgId">使用组织内码</param>
        /// <param name="auxpropid">辅助属性</param>
        /// <returns>BOM内码列表</returns>
        public static List<long> GetApprovedBomIdByOrgId(Context ctx, long lMaterialMasterId, long lOrgId, long auxpropid)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // auxpropid is a long here; a DynamicObject aux property picks the overload below.
                // A null literal as the fourth argument also binds there, because a long cannot be
                // null.
                return service.GetApprovedBomIdByOrgId(ctx, lMaterialMasterId, lOrgId, auxpropid);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据指定使用组织获取物料对应的BOM
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="lMaterialId">物料内码</param>
        /// <param name="lOrgId">使用组织内码</param>
        /// <param name="auxpropObject">辅助属性BASE</param>
        /// <returns>BOM内码列表</returns>
        public static List<long> GetApprovedBomIdByOrgId(Context ctx, long lMaterialMasterId, long lOrgId, DynamicObject auxpropData)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // auxpropData is forwarded as a reference. The helper does not read the aux
                // property object, so only the service interprets its contents.
                return service.GetApprovedBomIdByOrgId(ctx, lMaterialMasterId, lOrgId, auxpropData);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据指定使用组织获取物料对应的所有BOM
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="lMaterialId">物料内码</param>
        /// <param name="lOrgId">使用组织内码</param>
        /// <param name="auxpropid">辅助属性</param>
        /// <param name="isShowApproved">是否仅显示已审核</param>
        /// <param name="isShowUsed">是否包含已被引用的配置BOM</param>
        /// <returns>BOM内码列表</returns>
        public static List<long> GetAllBomIdByAuxProp(Context ctx, long lMaterialMasterId, long lOrgId, long auxpropid, bool isShowApproved, bool isShowUsed)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // isShowApproved and isShowUsed are both bool and positional, so swapping them
                // compiles but sends each flag with the other's meaning. Keep the order approved
                // first, used second.
                return service.GetAllBomIdByAuxProp(ctx, lMaterialMasterId, lOrgId, auxpropid, isShowApproved, isShowUsed);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据指定使用组织获取物料对应的所有BOM
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="lMaterialId">物料内码</param>
        /// <param name="lOrgId">使用组织内码</param>
        /// <param name="auxpropObject">辅助属性BASE</param>
        /// <param name="isShowApproved">是否仅显示已审核</param>
        /// <param name="isShowUsed">是否包含已被引用的配置BOM</param>
        /// <returns>BOM内码列表</returns>
        public static List<long> GetAllBomIdByAuxProp(Context ctx, long lMaterialMasterId, long lOrgId, DynamicObject auxpropData, bool isShowApproved, bool isShowUsed)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // Matches the long overload above, with the aux property given as an object. The
                // two flags follow the same positional rule.
                return service.GetAllBomIdByAuxProp(ctx, lMaterialMasterId, lOrgId, auxpropData, isShowApproved, isShowUsed);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 按照指定的 标准Bom内码或者物料清单标准bom参考内码，查询Bom单分录数据
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="lstKeyId">标准Bom内码列表或者   物料清单标准bom参考内码列表 </param>
        /// <param name="isByEntityId">是否按照物料清单分录内码查询，true是分录内码，false是bom内码</param>
        /// <returns>是所有分录内码为Key，分录数据为Value</returns>
        public static IEnumerable<DynamicObject> GetBomEntryDatas(Context ctx, List<long> lstKeyId, bool isByEntityId = false)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // isByEntityId is resolved at the call site of this helper, false when omitted,
                // and is then passed on explicitly. The service therefore never applies a default
                // of its own to it.
                return service.GetBomEntryDatas(ctx, lstKeyId, isByEntityId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据配置BOM的分录数据，生成标准BOM，同产品下添加标准Bom的属性统一引用。（已审核的标准BOM和已审核的导入配置BOM直接生成新的BOMId不保存数据库。未审核的标准BOM和未审核的导入配置BOM直接取DataObject做生成）
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="lstCfgBomEntitys">配置BOM分录数据</param>
        /// <param name="option">操作参数</param>
        /// <param name="isSave">是否保存数据（默认保存）false时不保存、不回单</param>
        /// <returns>IOperationResult</returns>
        public static IOperationResult SaveStandBomsByCfg(Context ctx, DynamicObjectCollection lstCfgBomEntitys, OperateOption option = null, bool isSave = true)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // option defaults to null and isSave to true, and both are passed on explicitly,
                // so SaveStandBomsByCfg(ctx, entries) sends null and true. The IOperationResult
                // comes back untouched, so callers must inspect it for failures themselves.
                return service.SaveStandBomsByCfg(ctx, lstCfgBomEntitys, option, isSave);
            }
            finally
            {
                // The save result has already been produced when the service is closed. An
                // exception raised while saving passes through after the close.
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 分配BOM
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="bomMeta">bomMeta</param>
        /// <param name="bomId">bomId</param>
        /// <param name="tgtOrgId">tgtOrgId</param>
        /// <param name="createOrgId">createOrgId</param>
        /// <param name="strTgtOrg">strTgtOrg</param>
        /// <returns>是否成功</returns>
        public static IOperationResult Allocate(Context ctx, FormMetadata bomMeta, long bomId, long tgtOrgId, long createOrgId, string strTgtOrg)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // bomId, tgtOrgId and createOrgId are all long and positional, so their order must
                // match exactly. strTgtOrg travels alongside tgtOrgId as a separate string, and
                // the helper does not check that the two agree.
                return service.Allocate(ctx, bomMeta, bomId, tgtOrgId, createOrgId, strTgtOrg);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过BOM获取BOM单分录数据
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="bomIds">bomId集合</param>
        /// <returns>返回Bom单分录数据</returns>
        public static DynamicObjectCollection GetBomEntryDatasByIds(Context ctx, List<long> bomIds)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // bomIds is passed as the caller's list. An empty list is forwarded rather than
                // short-circuited, so the service decides what an empty request yields.
                return service.GetBomEntryDatasByIds(ctx, bomIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 计算物料累计提前期
        /// </summary>
        /// <param name="ctx">ctx</param>
        public static void CalMtrlAccuLeadTime(Context ctx)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // No value comes back, so callers learn of problems only through exceptions, which
                // pass through the finally unchanged once the service is closed.
                service.CalMtrlAccuLeadTime(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据使用组织ID获取其高版本的规则配置主键信息
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="useOrgIds">使用组织ID集合</param>
        /// <param name="onlyAudit">只获取已审核的</param>
        /// <returns>返回对应的规则配置的高版本BOM的集合</returns>
        public static List<long> GetHightVersionBomIdsByOrgIds(Context ctx, List<long> useOrgIds, bool onlyAudit)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // onlyAudit has no default, so every caller must choose it explicitly. The use
                // organization list is forwarded without null or emptiness checks.
                return service.GetHightVersionBomIdsByOrgIds(ctx, useOrgIds, onlyAudit);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取BomId对应的被引用的变更单号
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="bomIds">bom信息</param>
        /// <returns>被引用的BomId</returns>
        public static List<long> GetEcnIdByBomId(Context ctx, IEnumerable<long> bomIds)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // bomIds is accepted as any IEnumerable<long> and is not materialized here. If it
                // is a deferred query, any enumeration the service performs runs before
                // CloseService, while the service is still open.
                return service.GetEcnIdByBomId(ctx, bomIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据物料主键获取EBP平台物料名称，规格型号等信息
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="fMasterId">fMasterId</param>
        /// <returns>平台物料信息</returns>
        public static DynamicObjectCollection GetPlmMaterial(Context ctx, long fMasterId)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // fMasterId is the only input besides the context, and the collection is returned
                // exactly as the service built it.
                return service.GetPlmMaterial(ctx, fMasterId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据物料主键获取EBP平台BOM 版本等信息
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="fMasterId">fMasterId</param>
        /// <returns>BOM信息</returns>
        public static DynamicObjectCollection GetPlmBom(Context ctx, long fMasterId)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // Has the same shape as the material lookup above, but returns BOM rows for the
                // same kind of key.
                return service.GetPlmBom(ctx, fMasterId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取物料表BOM分录中的物料Id
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="bomEntryIds">bomEntryIds</param>
        /// <returns>物料Id</returns>
        public static DynamicObjectCollection GetMtrlMster(Context ctx, IEnumerable<long> bomEntryIds)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);
            try
            {
                // bomEntryIds is forwarded without being copied into a list, so a deferred
                // sequence is evaluated by the service inside this try.
                return service.GetMtrlMster(ctx, bomEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取BOM大批量修改中可见使用组织（规则字段设置）
        /// </summary>
        /// <param name="ctx">ctx</param> 
        /// <returns>使用组织列表集合</returns>
        public static DynamicObjectCollection GetBomBatchEditOrgs(Context ctx)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // The context is the only input passed, so the organizations returned depend only
                // on what the context carries into the service.
                return service.GetBomBatchEditOrgs(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据物料ID生成新的BOM视图
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="materialId">新增物料ID</param>
        /// <returns>生成的BOM视图信息</returns>
        public static DynamicObject CreateBomViewByMaterialId(Context ctx, long materialId)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // Passes the new material's id and returns the generated view object. The helper
                // does not save or cache the result.
                return service.CreateBomViewByMaterialId(ctx, materialId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取BOM分录新增字段属性名称
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <returns>属性名称列表</returns>
        public static List<string> GetExtensionFieldPropNames(Context ctx)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // The property names are fetched again on every call, because the helper keeps no
                // copy between calls.
                return service.GetExtensionFieldPropNames(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取规则设置中不同步的使用组织
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <returns>不同步的使用组织</returns>
        public static List<long> GetNoSynsUseOrgIds(Context ctx)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // Like the other ctx-only lookups, this does no caching here; each call opens a
                // service and closes it again.
                return service.GetNoSynsUseOrgIds(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取被替代的BOM分录
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="useOrgIds">使用组织列表</param>
        /// <returns>被替代的BOM分录合集</returns>
        public static List<DynamicObject> GetReplaceBomDatas(Context ctx, List<long> useOrgIds)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // The use organization list is handed to the service unchanged. An empty or null
                // list is not intercepted.
                return service.GetReplaceBomDatas(ctx, useOrgIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据创建组织和使用组织判断当前是否满足了下发条件
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="createOrgId">创建组织ID</param>
        /// <param name="useOrgId">使用组织ID</param>
        /// <returns>满足锁控条件的BOM 和组织信息</returns>
        public static List<DynamicObject> GetIsBaseCtrlLock(Context ctx, long createOrgId, long useOrgId)
        {
            IBOMService service = MFGServiceFactory.GetService<IBOMService>(ctx);

            try
            {
                // createOrgId and useOrgId are both long, so their order must be kept. The list of
                // DynamicObjects is returned as is.
                return service.GetIsBaseCtrlLock(ctx, createOrgId, useOrgId);
            }
            finally
            {
                // The close follows the same lifetime rule as every method here: it runs after the
                // result is computed and before the caller sees it.
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
