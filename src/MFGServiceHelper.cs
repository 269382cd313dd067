/*
 * Gives callers one static call for each operation of the manufacturing common service, plus one
 * view-loading call and one composed organization query. Each method gets a service instance from
 * a factory before its try block, forwards its arguments unchanged, and releases that instance in
 * a finally block, so the instance is closed whether the call returns or throws. The class has no
 * fields, so calls share no state here and need no particular order. GetPermtedOrgList is the only
 * method that does its own work: it runs an organization query and a permission lookup on one
 * instance and keeps the ids found by both.
 */
using Kingdee.BOS;
using Kingdee.BOS.Contracts;
using Kingdee.BOS.Core;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Enums;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.ConvertElement;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.Core.Metadata.FormElement;
using Kingdee.BOS.Core.NetworkCtrl;
using Kingdee.BOS.Core.Permission;
using Kingdee.BOS.Core.SqlBuilder;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using Kingdee.BOS.Util;
using Kingdee.K3.Core.BD;
using Kingdee.K3.MFG.Contracts;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper
{
    /// <summary>
    /// 方便取到MFGServiceFactory帮助类
    /// 功能说明：方便取到MFGServiceFactory帮助类
    /// </summary>
    public static class MFGServiceHelper
    {
        #region 公共服务接口封装
        /// <summary>
        /// 获取当前系统时间
        /// </summary>
        public static DateTime GetSysDate(Context ctx)
        {
            // The instance is requested before the try block. If getting it throws, there is
            // nothing to close and the exception goes straight to the caller. Once the instance
            // exists, the finally block releases it even when the forwarded call throws.
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetSysDate(ctx);
            }
            finally
            {
                // The finally block runs after the return value has been computed, so the caller
                // still receives the service's result. Without it, this instance would not be
                // released on either the normal or the exception path.
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取用户的人员信息，如BOS职员、生产工人、来料质检员等
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static List<DynamicObject> GetUserLinkInfo(Context ctx, long userId)
        {
            // Gets the instance through GetCommonService rather than the generic
            // GetService<ICommonService>. Both give an ICommonService and are released the same
            // way through CloseService, a mix that recurs across this class.
            ICommonService service = MFGServiceFactory.GetCommonService(ctx);
            try
            {
                // The userId travels separately from ctx, so the caller chooses which user is
                // looked up; it is not taken from the context here.
                return service.GetUserLinkInfo(ctx, userId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返回查询到的对应实体的数据，查询不到返回null
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="BillIdentity">业务模块</param>
        /// <param name="selFields">查询字段SelectorItemInfo</param>
        /// <param name="strFilter">查询过滤条件</param>
        /// <returns></returns>
        public static List<DynamicObject> GetBaseBillInfo(Context ctx, string BillIdentity, 
            List<SelectorItemInfo> selFields, string strFilter, string entityKey = "")
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // entityKey defaults to an empty string. The selector list and strFilter reach the
                // service exactly as given, with no checks or quoting in this method, so strFilter
                // must already be a complete filter expression.
                return service.GetBaseBillInfo(ctx, BillIdentity, selFields, strFilter, entityKey);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 满足查询条件的记录、单据体字段、序列字段
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="para">查询参数</param>
        /// <param name="paramList">查询的参数字典</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetDynamicObjectCollection(Context ctx, QueryBuilderParemeter para,
            List<SqlParam> paramList = null)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // paramList defaults to null and is forwarded as null when omitted.
                // GetPermtedOrgList below calls the service's own GetDynamicObjectCollection with
                // the same kind of QueryBuilderParemeter and a null list.
                return service.GetDynamicObjectCollection(ctx, para, paramList);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取系统参数，支持多种类型。
        /// 需要提供违法则的返回值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ctx"></param>
        /// <param name="OrgId"></param>
        /// <param name="Category"></param>
        /// <param name="Key"></param>
        /// <param name="DefValue"></param>
        /// <returns></returns>
        public static T GetSystemProfile<T>(Context ctx, long OrgId, string Category, string Key, T DefValue = default)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // T is inferred from DefValue when the caller passes one: GetSystemProfile(ctx,
                // orgId, cat, key, false) yields bool. When DefValue is omitted, T must be written
                // explicitly and the default becomes default(T), such as 0 for long or null for
                // string.
                return service.GetSystemProfile(ctx, OrgId, Category, Key, DefValue);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取指定的功能拥有的授权组织
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="bizObject"></param>
        /// <param name="permissionId"></param>
        /// <returns></returns>
        public static List<long> GetPermissionOrg(Context ctx, BusinessObject bizObject, string permissionId)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns the organization ids for the given business object and permission.
                // GetPermtedOrgList calls this same service method to filter its query rows.
                return service.GetPermissionOrg(ctx, bizObject, permissionId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 联动、策略相关
        /// <summary>
        /// 联动
        /// </summary>
        /// <param name="sourceFormId"></param>
        /// <param name="targetFormId"></param>
        public static ConvertRuleElement GetConvertRule(IDynamicFormView view, string sourceFormId, string targetFormId)
        {
            // The service is resolved from view.Context, so view must be non-null. A null view
            // throws before the try block, at a point where no instance exists yet to close.
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(view.Context);
            try
            {
                // The whole view is forwarded, not only its context, and the two form ids keep
                // their source-then-target order.
                return service.GetConvertRule(view, sourceFormId, targetFormId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        ///  下推，返回匹配策略后的数据的DynamicObjectCollection
        ///  匹配策略返回 lstLockFieldMaps
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="srcFormId"></param>
        /// <param name="curFormId"></param>
        /// <param name="lstSrcEntityRowId"></param>
        /// <param name="lstlockFieldKey"></param>
        /// <param name="lstLockFieldMaps"></param>
        public static DynamicObjectCollection GetSourceDataByPolicy(Context ctx, string srcFormId, string curFormId,
            List<long> lstSrcEntityRowId, List<string> lstlockFieldKey,
            out List<FieldMapElement> lstLockFieldMaps, LotField lockLotField = null)
        {
            ICommonService service = MFGServiceFactory.GetCommonService(ctx);
            try
            {
                // lstLockFieldMaps is assigned only by this service call. If the service throws,
                // the finally block still closes the instance and the exception propagates, so the
                // caller never reads the out value. lockLotField defaults to null.
                return service.GetSourceDataByPolicy(ctx, srcFormId, curFormId, lstSrcEntityRowId,
                    lstlockFieldKey, out lstLockFieldMaps, lockLotField);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        ///  下推，返回匹配策略后的辅助属性数据的DynamicObjectCollection
        ///  匹配策略返回 lstLockFieldMaps
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="srcFormId"></param>
        /// <param name="curFormId"></param>
        /// <param name="lstSrcEntityRowId"></param>
        /// <param name="lstLockFieldMaps"></param>
        public static DynamicObjectCollection GetSourceAuxDataByPolicy(Context ctx, string srcFormId, 
            string curFormId, List<long> lstSrcEntityRowId, RelatedFlexGroupField flexField, 
            out List<FieldMapElement> lstLockFieldMaps)
        {
            ICommonService service = MFGServiceFactory.GetCommonService(ctx);
            try
            {
                // Same acquire, forward and close shape as GetSourceDataByPolicy, but this call
                // passes a RelatedFlexGroupField where that method passes a list of lock field
                // keys. The out list is filled only by the service call.
                return service.GetSourceAuxDataByPolicy(ctx, srcFormId, curFormId, 
                    lstSrcEntityRowId, flexField, out lstLockFieldMaps);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据业务组织获取本位币，有核算体系则需要匹配核算体系，否则使用主账簿
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="subOrgId">业务组织ID</param>
        /// <param name="acctSystemId">核算系统ID</param>
        /// <returns>本位币ID,0则尚未匹配</returns>
        public static long GetDefCurrencyAndExchangeTypeByBizOrgID(Context ctx, long subOrgId,
            long acctSystemId = 0)
        {
            ICommonService service = MFGServiceFactory.GetCommonService(ctx);
            try
            {
                // The method adds no fallback of its own. The acctSystemId default of 0 goes to
                // the service as is, and whatever id comes back, including 0, reaches the caller
                // unchanged.
                return service.GetDefCurrencyAndExchangeTypeByBizOrgID(ctx, subOrgId, acctSystemId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        ///  CloneData
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="dataEntities"></param>
        /// <param name="crateNew"></param>
        /// <returns></returns>
        public static IEnumerable<DynamicObject> CloneData(Context ctx,IEnumerable<DynamicObject> dataEntities,bool crateNew = true)
        {
            ICommonService service = MFGServiceFactory.GetCommonService(ctx);
            try
            {
                // crateNew defaults to true. Because finally runs before the caller receives the
                // sequence, any enumeration the caller does happens after this instance has been
                // closed.
                return service.CloneData(ctx, dataEntities, crateNew);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 字段映射

        /// <summary>
        ///  库存相关数据查询
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgIds"></param>
        /// <returns></returns>
        public static List<DynamicObject> GetStockInfo(Context ctx, List<long> orgIds)
        {
            ICommonService service = MFGServiceFactory.GetCommonService(ctx);
            try
            {
                // orgIds is forwarded as one list, so a single service call covers every requested
                // organization.
                return service.GetStockInfo(ctx, orgIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取可用仓库
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId"></param>
        /// <param name="brTypePk"></param>
        /// <param name="isPositive"></param>
        /// <returns></returns>
        public static List<DynamicObject> GetStockInfosByBizOrgRel(Context ctx, long orgId,
    long brTypePk, bool isPositive)
        {
            ICommonService service = MFGServiceFactory.GetCommonService(ctx);
            try
            {
                // orgId, brTypePk and isPositive are passed on as given; this wrapper applies no
                // defaults or checks to them.
                return service.GetStockInfosByBizOrgRel(ctx, orgId, brTypePk, isPositive);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        ///  计划维
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="curMaterialName">物料标识名称</param>
        /// <param name="curAuxPtyName">辅助属性标识名称</param>
        /// <param name="bomName">BOM标识名称</param>
        /// <param name="strMtoNoName">销售订单号标识名称</param>
        /// <param name="rowData">集合（标识对应的值应当为bojo类）</param>
        /// <returns></returns>
        public static Dictionary<DynamicObject, string> GetPlanDimensionString(Context ctx, string curMaterialName,
        string curAuxPtyName, string bomName, string strMtoNoName, List<DynamicObject> rowData)
        {
            ICommonService service = MFGServiceFactory.GetCommonService(ctx);
            try
            {
                // The five data arguments go through in their declared order. Swapping two of the
                // name strings at this call would change which field the service reads as which,
                // and no error would be raised.
                return service.GetPlanDimensionString(ctx, curMaterialName, curAuxPtyName, bomName, strMtoNoName, rowData);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        ///  获取字段映射关系信息数据包
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="mappingName">映射关系唯一标识</param>
        /// <returns></returns>
        public static DynamicObject GetFieldMapping(Context ctx, string mappingName)
        {
            ICommonService service = MFGServiceFactory.GetCommonService(ctx);
            try
            {
                // Fetches a mapping package by its unique name. It pairs with DoFieldMapping,
                // whose first data argument is a mapping package of this kind.
                return service.GetFieldMapping(ctx, mappingName);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        ///  映射 返回数据包
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="billLinkDataEntity">映射关系数据包</param>
        /// <param name="sourceDataEntity">映射前数据包</param>
        /// <param name="targetDataEntity">被映射对象数据包</param>
        /// <returns></returns>
        public static DynamicObject DoFieldMapping(Context ctx, DynamicObject billLinkDataEntity,
            DynamicObject sourceDataEntity, DynamicObject targetDataEntity)
        {
            ICommonService service = MFGServiceFactory.GetCommonService(ctx);
            try
            {
                // The mapping, source and target packages are forwarded in that order. The service
                // decides which object is returned; this wrapper only hands it back.
                return service.DoFieldMapping(ctx, billLinkDataEntity, sourceDataEntity, targetDataEntity);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        ///  最大公约数
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="dec1"></param>
        /// <param name="dec2"></param>
        /// <param name="num1"></param>
        /// <param name="num2"></param>
        public static void GetDecimalGcb(Context ctx, decimal dec1, decimal dec2, out long num1, out long num2)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // ctx is used only to get the service, because the service's GetDecimalGcb takes
                // just the two decimals and the two out longs. Both out values are set only if
                // that call returns normally.
                service.GetDecimalGcb(dec1, dec2, out num1, out num2);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 缓存操作

        /// <summary>
        /// 清楚生产管理的缓存
        /// </summary>
        /// <param name="ctx"></param>
        public static void ClearMFGCacheData(Context ctx)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // The class keeps no cache of its own, so clearing happens entirely through the
                // service call.
                service.ClearMFGCacheData(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 清除系统参数缓存
        /// </summary>
        /// <param name="ctx"></param>
        public static void ClearSystemProfileCacheData(Context ctx)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // This is separate from ClearMFGCacheData. A caller that needs both caches cleared
                // calls both methods, and each one gets and closes its own instance.
                service.ClearSystemProfileCacheData(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        #endregion

        #region 基础资料管控
        /// <summary>
        /// 获取基础资料管控模式
        /// </summary>
        /// <param name="formId">要获取的实体表单</param>
        public static BOSEnums.Enu_BaseDataPolicyType GetBaseDataPolicyType(Context ctx, string formId)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // formId names the entity form whose policy type is read, and the enum value is
                // returned unchanged.
                return service.GetBaseDataPolicyType(ctx, formId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 业务伙伴关系

        /// <summary>
        /// 通过业务伙伴关系查询组织集合
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="sourceOrgId">当前组织</param>
        /// <param name="bizRelationshipTypeIds">业务关系(BD_BizPartnerRelationshipTypes)表:关系Id，非编码字段</param>
        /// <returns>满足条件的组织Id集合</returns>
        public static List<long> GetOrgByBizRelationOrgs(Context ctx, long sourceOrgId, List<long> bizRelationshipTypeIds)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // The type id list is passed on as is, whether it is empty or null; how the
                // service treats such a list is not decided here.
                return service.GetOrgByBizRelationOrgs(ctx, sourceOrgId, bizRelationshipTypeIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 物料属性参与计划

        /// <summary>
        /// 物料属性参与计划，生产上会使用，根据不同的物料属性做不同的逻辑处理
        /// </summary>
        /// <param name="ctx">用户上下文</param>
        /// <param name="masteriId">主库存组织内码</param>
        /// <param name="InvptyId">物料内码</param>
        /// <param name="useOrgId">当前使用组织内码</param>
        /// <param name="materialId">物料FModelID</param>
        /// <returns></returns>
        public static bool IsMaterialInvptyAffectPlan(Context ctx, long masteriId, long useOrgId, long InvptyId, long materialId = 0)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // The signature's order is masteriId, useOrgId, InvptyId, materialId, which
                // differs from the order of the parameter docs. The values are forwarded in
                // exactly the signature's order, and materialId defaults to 0.
                return service.IsMaterialInvptyAffectPlan(ctx, masteriId, useOrgId, InvptyId, materialId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 视图
        /// <summary>
        /// 加载动态数据包（支持缓存）
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="pkArray">主键数组, 只能是一种数据库类型</param>
        /// <param name="dt">动态业务对象类型</param>
        /// <param name="loadReferenceData">true: 补齐完整的动态业务对象; false: 只返回平台表单设计者设计的动态业务对象字段</param>
        /// <param name="option">数据操作参数（可支持使用了Named Option的动态业务对象， 需要提前加载NamedOptions 插件）</param>
        /// <returns></returns>
        public static DynamicObject[] LoadWithCache(Context ctx, object[] pkArray, DynamicObjectType dt, bool loadReferenceData = false, OperateOption option = null)
        {
            // Uses the platform ServiceFactory and IViewService instead of MFGServiceFactory. The
            // finally block closes the instance through the same ServiceFactory, so getting and
            // releasing stay on one factory.
            IViewService service = ServiceFactory.GetService<IViewService>(ctx);
            try
            {
                // All of pkArray is loaded in one call, which returns an array of DynamicObject
                // built for dt. loadReferenceData defaults to false and option defaults to null.
                return service.LoadWithCache(ctx, pkArray, dt, loadReferenceData, option);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 多属性

        /// <summary>
        ///  检查指定输入的数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="curMaterialName">当前物料标识名称</param>
        /// <param name="curAuxPtyName">当前辅助属性标识名称</param>
        /// <param name="curIsCheckAffectPlan">检查参与计划属性</param>
        /// <param name="item">数据包</param>
        /// <param name="dictAuxPropId">多属性结构Dictionary</param>
        /// <param name="flexBussiness">多属性结构businessInfo</param>
        /// <returns></returns>
        public static List<string> CheckInputFlexColumn(Context ctx, string curMaterialName, string curAuxPtyName, bool curIsCheckAffectPlan,
            DynamicObject item, Dictionary<long, string> dictAuxPropId, BusinessInfo flexBussiness)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // ctx only gets the service. The check itself receives the two field names, the
                // flag, the row, the aux-property dictionary and flexBussiness, but not the
                // context.
                return service.CheckInputFlexColumn(curMaterialName, curAuxPtyName, curIsCheckAffectPlan, item, dictAuxPropId, flexBussiness);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 物料
        /// <summary>
        /// 获取物料主体
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstMaterialId"></param>
        /// <returns></returns>
        public static Dictionary<long, long> GetMaterialMasterid(Context ctx, List<long> lstMaterialId)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns a dictionary built by the service from the requested material ids. Its
                // keys come from the service's answer, so a caller should check for a key before
                // indexing rather than assume every id in lstMaterialId is present.
                return service.GetMaterialMasterid(ctx, lstMaterialId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 客户        
        /// <summary>
        /// 根据主体ID，获取客户集合
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="custMasterIds">主体Id</param>
        /// <returns>客户IDs</returns>
        public static List<long> GetCustIdsByCustMasterIds(Context ctx, List<long> custMasterIds)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // The master ids go through as one list, so a single service call covers all of
                // them.
                return service.GetCustIdsByCustMasterIds(ctx, custMasterIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion


        #region 领域服务

        /// <summary>
        /// Asks the service to refresh its data map objects. It returns nothing, so a failure
        /// reaches the caller only as an exception after the instance has been closed.
        /// </summary>
        public static void RefreshDataMapObject(Context ctx)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                service.RefreshDataMapObject(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        #endregion

        #region 组织

        /// <summary>
        /// 获取有指定功能与权限的组织
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="formId">界面标识</param>
        /// <param name="permItem">权限标识BD_OrgPermission</param>
        /// <param name="orgFunctions">组织功能org_orgtype</param>
        public static List<long> GetPermtedOrgList(Context ctx, string formId, string permItem, string orgFunctions)
        {
            // Unlike the other wrappers, this one makes two service calls on one instance. The
            // instance is held until both calls and the filtering loop have finished.
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // result starts empty, so when no organization passes both checks the caller gets
                // an empty list, not null.
                List<long> result = new List<long>();
                List<SelectorItemInfo> sic = new List<SelectorItemInfo>();
                // Only FORGID is selected, because that is the only column the loop below reads
                // from each row.
                sic.Add(new SelectorItemInfo("FORGID"));
                // A null orgFunctions becomes empty, and each single quote is doubled so the value
                // stays inside the quoted LIKE pattern. For example, a'b gives FORGFUNCTIONS LIKE
                // '%a''b%'. An empty value gives LIKE '%%', which does not narrow the rows by
                // function.
                string filterString = string.Format(" FDOCUMENTSTATUS = 'C' AND FFORBIDSTATUS = 'A' AND FORGFUNCTIONS LIKE '%{0}%' ", (orgFunctions ?? string.Empty).Replace("'", "''"));
                QueryBuilderParemeter builder = new QueryBuilderParemeter();
                // Queries the ORG_Organizations form directly, so the candidates are all
                // organizations that meet the status and function filter.
                builder.FormId = "ORG_Organizations";
                builder.SelectItems = sic;
                builder.FilterClauseWihtKey = filterString;
                // Data permission is turned off for this query. Permission is applied afterwards
                // instead, by keeping only ids that also appear in GetPermissionOrg's list.
                builder.RequiresDataPermission = false;
                // paramList is null because the filter string already carries its value inline.
                DynamicObjectCollection dyOrgCol = service.GetDynamicObjectCollection(ctx, builder, null);

                // 获取有功能权限的组织集合
                List<long> permitedOrgIdLst = service.GetPermissionOrg(ctx, new BusinessObject() { Id = formId }, permItem);
                // The result keeps the order of the query rows. Each row whose FORGID is in the
                // permitted list is added, so an id returned twice by the query would be added
                // twice. For example, rows 100, 101 and 102 with permitted ids 101, 102 and 200
                // give 101, 102.
                foreach (DynamicObject fOrgId in dyOrgCol)
                {
                    // Convert.ToInt64 turns the boxed column value into a long, so Contains
                    // compares by value against the long list. List.Contains scans the permitted
                    // list once for each row.
                    if (permitedOrgIdLst.Contains(Convert.ToInt64(fOrgId["FORGID"])))
                    {
                        result.Add(Convert.ToInt64(fOrgId["FORGID"]));
                    }
                }
                // The return value is computed before finally runs, and finally still closes the
                // instance before control reaches the caller.
                return result;
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 单据类型

        /// <summary>
        /// 获取当前界面的单据类型
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="fIds"></param>
        /// <param name="formId"></param>
        /// <returns></returns>
        public static Dictionary<long, string> GetBillType(Context ctx, List<long> fIds, string formId)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // fIds and formId are passed on together, and the dictionary from bill id to
                // string comes back exactly as the service builds it.
                return service.GetBillType(ctx, fIds, formId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 组织相关

        /// <summary>
        /// 获取组织Id和名称对应的dictionary
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgIds"></param>
        /// <returns></returns>
        public static Dictionary<long, string> GetOrgName(Context ctx, List<long> orgIds)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns the service's dictionary from organization id to name for the requested
                // ids, with nothing added or removed here.
                return service.GetOrgName(ctx, orgIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        #endregion

        #region 网控操作

        /// <summary>
        /// 提交审核网控
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="businessInfo"></param>
        /// <param name="lstBillIdNum"></param>
        /// <returns></returns>
        public static List<NetworkCtrlResult> DoStartNetworkCtrl(Context ctx, BusinessInfo businessInfo, Dictionary<object, string> lstBillIdNum)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // lstBillIdNum maps bill ids, typed as object, to strings. The list of
                // NetworkCtrlResult is returned unchanged, so the caller must inspect those
                // results itself.
                return service.DoStartNetworkCtrl(ctx, businessInfo, lstBillIdNum);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 全级联动网控
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="businessInfo"></param>
        /// <param name="lstBillIdNum"></param>
        /// <returns></returns>
        public static List<NetworkCtrlResult> DoStartNetworkCtrlAll(Context ctx, BusinessInfo businessInfo, FormOperation operation, Dictionary<object, string> lstBillIdNum)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Same as DoStartNetworkCtrl, but it also forwards the FormOperation, which sits
                // between businessInfo and the bill dictionary in both signatures.
                return service.DoStartNetworkCtrlAll(ctx, businessInfo, operation, lstBillIdNum);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        #endregion

        #region 单位换算相关

        /// <summary>
        /// 批量获取单位换算
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="lstRateKeys">单位换算数据集</param>
        /// <returns>Key-单位换算数据集</returns>
        public static Dictionary<string, UnitConvert> GetUnitConvertRates(Context ctx, List<string> lstRateKeys)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // All rate keys are sent in one call, and the answer comes back keyed by strings
                // of the same kind.
                return service.GetUnitConvertRates(ctx, lstRateKeys);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 生成订单跟踪树-服务封装
        /// <summary>
        /// 生成订单跟踪树节点的DynamicObject
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="billType"></param>
        /// <param name="rootBillEntryId"></param>
        /// <param name="billNo"></param>
        /// <param name="seq"></param>
        /// <returns></returns>
        public static List<DynamicObject> GenerateOrderChartDataObject(Context ctx, string billType, string rootBillEntryId, string billNo, int seq)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // rootBillEntryId is a string here, although most entry ids elsewhere in this
                // class are long, so a caller holding a numeric id converts it before calling. seq
                // is an int and goes through unchanged.
                return service.GenerateOrderChartDataObject(ctx, billType, rootBillEntryId, billNo, seq);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 网控审核操作
        /// <summary>
        /// 获取网控
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="billIds">单据Id</param>
        /// <param name="netCtrlId">网控内码</param>
        /// <returns></returns>
        public static List<string> GetNetworkCtrl(Context ctx, List<string> billIds, string netCtrlId)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // billIds are strings, and the result is the service's list of strings for those
                // ids and the given control id.
                return service.GetNetworkCtrl(ctx, billIds, netCtrlId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据销售订单的明细ID，获取相关MO的Id
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="soEntryId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSaleOrderRootMOInfo(Context ctx, long soEntryId)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Takes a single sales order entry id and returns a collection, so one entry can
                // yield several rows.
                return service.GetSaleOrderRootMOInfo(ctx, soEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        #endregion

        #region
        /// <summary>
        /// 获取附件到前台
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="attID"></param>
        public static void ExecuteTempFile(Context ctx, List<string> attID, bool downLoad = true, string token = "")
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // This overload has no subPath and goes to the service's four-argument
                // ExecuteTempFile. downLoad defaults to true and token to an empty string.
                service.ExecuteTempFile(ctx, attID, downLoad, token);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 上传附件到前台
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="attId"></param>
        /// <param name="subPath"></param>
        /// <param name="downLoad"></param>
        /// <param name="token"></param>
        public static void ExecuteTempFile(Context ctx, List<string> attID, string subPath, bool downLoad = true, string token = "")
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // The compiler picks this version when a string comes third. A call such as
                // ExecuteTempFile(ctx, ids, false) still binds to the overload above, because
                // false is not a string.
                service.ExecuteTempFile(ctx, attID, subPath, downLoad, token);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 上传附件到前台
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="fileId"></param>
        /// <param name="subPath"></param>
        /// <param name="downLoad"></param>
        /// <param name="token"></param>
        public static void ExecuteTempFileByFileId(Context ctx, string fileId, string subPath, bool downLoad = true, string token = "")
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Takes one fileId string instead of a list of attachment ids, with the same
                // subPath, downLoad and token arguments and defaults as the list overload.
                service.ExecuteTempFileByFileId(ctx, fileId, subPath, downLoad, token);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 生产管理参数
        /// <summary>
        /// 获取生产管理的参数集
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="OptionId"></param>
        /// <param name="papamName"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetMFGOptionParam(Context ctx, long OptionId, string papamName)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // OptionId and papamName go through unchanged, and the parameters come back as a
                // collection of rows.
                return service.GetMFGOptionParam(ctx, OptionId, papamName);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 文件下载

        /// <summary>
        /// Reads a download status flag for a token through the service. It pairs with
        /// RemoveDownloadStatusDic, which takes the same token.
        /// </summary>
        public static bool GetDownloadStatus(Context ctx, string token)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetDownloadStatus(ctx, token);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Removes the status entry for a token. Each download-status call gets and closes its own
        /// instance, so the two calls share nothing on this side.
        /// </summary>
        public static void RemoveDownloadStatusDic(Context ctx, string token)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                service.RemoveDownloadStatusDic(ctx, token);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        #endregion

        #region 冲突数据查询
        /// <summary>
        /// Passes the bills to be saved with the conflict form id and that form's metadata, and
        /// returns the conflicting rows the service finds.
        /// </summary>
        public static List<DynamicObject> GetConflictData(Context ctx, List<DynamicObject> saveBills, string confilctFormId, FormMetadata conflictMetaData)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetConflictData(ctx, saveBills, confilctFormId, conflictMetaData);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Deletes conflict rows by entry id for one conflict form. It returns nothing, so success
        /// is signalled only by the absence of an exception.
        /// </summary>
        public static void DeleteConflictData(Context ctx, List<long> confilctEntryIds, string confilctFormId)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                service.DeleteConflictData(ctx, confilctEntryIds, confilctFormId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 删除基础服务平台Temp下的文件
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="fileNameLst"></param>
        public static void DeleteTempFile(Context ctx, List<string> fileNameLst)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // The file name list is forwarded whole, so all names are handled in a single
                // service call.
                service.DeleteTempFile(ctx, fileNameLst);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        #endregion

        #region 冲突数据查询 by key to all industry
        /// <summary>
        /// Returns a long-to-long dictionary for the given organizations directly from the service;
        /// this method builds nothing itself.
        /// </summary>
        public static Dictionary<long, long> GetAcctSysInfoByOrg(Context ctx, List<long> orgs)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetAcctSysInfoByOrg(ctx, orgs);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 根据冲突规则类型删除和业务ID以及冲突规则类型相同的数据，如果冲突规则查询的该类型的状态为：不在判断
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="confilctEntryIds">查询出实体的Id集合</param>
        /// <param name="confilctFormId">冲突实体的FormId</param>
        /// <param name="srcBillType">业务单据类型(例如：MPS1,表示冲突规则类型)</param>
        public static void DeleteBusinessConflictData(Context ctx, List<long> confilctEntryIds, string confilctFormId,
            string srcBillType)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // The entry ids, the conflict form id and the rule type string go to the service
                // in that order.
                service.DeleteBusinessConflictData(ctx, confilctEntryIds, confilctFormId, srcBillType);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据冲突规则类型删除和全部组织Id以及冲突规则类型相同的数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="confilctFormId">冲突实体的FormId</param>
        /// <param name="srcBillType">业务单据类型(例如：MPS1,表示冲突规则类型)</param>
        public static void DeleteAllBusinessConflictData(Context ctx, string confilctFormId,
            string srcBillType)
        {
            // This overload takes no user id and calls the service's three-argument version.
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                service.DeleteAllBusinessConflictData(ctx, confilctFormId, srcBillType);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据冲突规则类型删除和全部组织Id以及冲突规则类型相同的数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="confilctFormId">冲突实体的FormId</param>
        /// <param name="srcBillType">业务单据类型(例如：MPS1,表示冲突规则类型)</param>
        public static void DeleteAllBusinessConflictData(Context ctx, string confilctFormId,
            string srcBillType, long userId)
        {
            // Adds userId and calls the four-argument service version. Choose this overload when a
            // user must be passed explicitly.
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                service.DeleteAllBusinessConflictData(ctx, confilctFormId, srcBillType, userId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Reads conflict settings by business bill type and source bill type, with no organization
        /// filter passed.
        /// </summary>
        public static DynamicObjectCollection GetMFGBusinessConflict(Context ctx, string bizBillType, string srcBillType)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetMFGBusinessConflict(ctx, bizBillType, srcBillType);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// The same lookup, narrowed by a list of organization ids and forwarded to the matching
        /// service overload.
        /// </summary>
        public static DynamicObjectCollection GetMFGBusinessConflict(Context ctx, string bizBillType, string srcBillType, List<long> orgIds)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetMFGBusinessConflict(ctx, bizBillType, srcBillType, orgIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region BomCache
        /// <summary>
        /// Returns the service's BOM cache: a dictionary whose values are ConcurrentDictionary maps
        /// from strings to lists of ids. The object is handed back after the instance has been
        /// closed, and callers use it after that.
        /// </summary>
        public static Dictionary<string, System.Collections.Concurrent.ConcurrentDictionary<string, List<long>>>
            GetBOMCache(Context ctx)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetBOMCache(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 重置Bom的缓存
        /// </summary>
        /// <param name="ctx"></param>
        public static void ResetBomCache(Context ctx)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // ResetBomCache and RefreshBomCache each use their own instance, so calling one
                // after the other takes two separate service calls.
                service.ResetBomCache(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 添加Bom的缓存
        /// </summary>
        /// <param name="ctx"></param>
        public static void RefreshBomCache(Context ctx)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Like the reset call, this returns nothing; any later reading of the cache goes
                // through GetBOMCache and a new instance.
                service.RefreshBomCache(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region AP库存服务

        /// <summary>
        /// 获取生产仓安全库存量
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="materialId">物料ID</param>
        /// <returns>物料属性对象</returns>
        public static DynamicObject GetMaterialStockFromProduce(Context ctx, long useOrgId, long materialId)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            // result starts as null, is assigned inside try and is returned after finally. If the
            // service throws, the exception propagates and this null is never returned, so the
            // behaviour matches the return-inside-try style used elsewhere.
            DynamicObject result = null;
            try
            {
                result = service.GetMaterialStockFromProduce(ctx, useOrgId, materialId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 获取组织的库存基本信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="materialId">物料ID</param>
        /// <returns>物料属性对象</returns>
        public static DynamicObject GetMaterialStockFromStock(Context ctx, long useOrgId, long materialId)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            // Same shape as GetMaterialStockFromProduce but calls GetMaterialStockFromStock. A
            // null result from this method can come only from the service itself.
            DynamicObject result = null;
            try
            {
                result = service.GetMaterialStockFromStock(ctx, useOrgId, materialId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }
        #endregion


        #region
        /// <summary>
        /// 插入业务冲突表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="savaData"></param>
        public static void InsertBusinessConflictData(Context ctx, List<DynamicObject> savaData)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // The rows in savaData are passed to the service as the same list object, without
                // any copying or checking in this method.
                service.InsertBusinessConflictData(ctx, savaData);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region
        /// <summary>
        /// 根据网控单据的名称
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="formId"></param>
        /// <returns></returns>
        public static List<string> GetNetWorkCtrlrecordsByFormId(Context ctx, string formId)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns the records for one form id as a list of strings, directly from the
                // service.
                return service.GetNetWorkCtrlrecordsByFormId(ctx, formId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 通用参数
        /// <summary>
        /// 获取通用参数
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="formId"></param>
        /// <param name="paramSetKey"></param>
        /// <param name="paramName"></param>
        /// <returns></returns>
        public static T GetMfgCommonParamByMeta<T>(Context ctx, string formId, string paramSetKey,
    string paramName, T defValue = default)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // T is passed explicitly to the service call. defValue defaults to default(T), for
                // example false for bool or null for string, when the caller omits it.
                return service.GetMfgCommonParamByMeta<T>(ctx, formId, paramSetKey, paramName, defValue);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 是否启用禁用组织查询
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static bool IsEnabledForbidOrgQuery(Context ctx)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Returns the service's flag directly with no caching here, so every call gets and
                // closes a new instance.
                return service.IsEnabledForbidOrgQuery(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 分批入库相关
        /// <summary>
        /// 分批入库-通过源单单号和明细内码获取来源分批入库单实体
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="srcBillNo"></param>
        /// <param name="srcEntryId"></param>
        /// <returns></returns>
        public static string GetSrcSplitBillFormId(Context ctx, string srcBillNo, long srcEntryId)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Looks up by source bill number and source entry id together and returns a form
                // id string.
                return service.GetSrcSplitBillFormId(ctx, srcBillNo, srcEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 分批下达减少积压半成品数量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="DctMoeIdBillTypeIds"></param>
        public static void UpdateConsumeAndNoInStockQty(Context ctx, Dictionary<long, string> DctMoeIdBillTypeIds)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // The whole dictionary goes in one call. The method returns nothing, so the caller
                // learns of a failure only through an exception.
                service.UpdateConsumeAndNoInStockQty(ctx, DctMoeIdBillTypeIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region  权限相关
        /// <summary>
        /// 获取权限项列表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="permissionItemIds"></param>
        /// <returns></returns>
        public static List<DynamicObject> GetPerMissionItem(Context ctx, List<string> permissionItemIds)
        {
            ICommonService service = MFGServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                // Permission item ids go in as one list of strings and come back as DynamicObject
                // rows from the service.
                return service.GetPerMissionItem(ctx, permissionItemIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion
    }
}
