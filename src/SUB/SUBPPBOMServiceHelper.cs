/*
 * Gives callers static entry points for subcontract BOM (委外BOM) data. Each method gets a service
 * object from MFGServiceFactory, passes its own arguments through unchanged and returns whatever
 * the service returns. Most methods get the service with GetSUBPPBOMService. SUBUpdateSupply uses
 * GetService<ISUBPPBOMService>, and GetPPBOMEntryIdesByPMFID and GetBillNoList get an
 * ISUBPrepareMtrlService instead. Every method follows the same order: acquire the service, make
 * exactly one call inside try, then close it in finally, so the service is released whether the
 * call returns or throws. No state is kept between calls, and no argument is checked here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using Kingdee.BOS.Orm;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SUB;
using Kingdee.BOS.Orm.Metadata;
using static Kingdee.K3.Core.MFG.EnumConst.Enums;
using Kingdee.K3.Core.MFG.PRD.PickedMtrl;

namespace Kingdee.K3.MFG.ServiceHelper.SUB
{
    /// <summary>
    /// The class has no fields, so concurrent callers share nothing through it and nothing here
    /// needs disposing. Null or empty arguments are not filtered before they reach the service, so
    /// how such input is handled is decided entirely by the service.
    /// </summary>
    public static class SUBPPBOMServiceHelper
    {
        #region 委外BOM由那个委外订单创建
        /// <summary>
        /// 委外BOM由那个委外订单创建
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lPPBOMId"></param>
        /// <returns></returns>
        public static DynamicObject GetSubInfoByPPBOMId(Context ctx, long lPPBOMId)
        {
            // The service is acquired before the try. If acquisition throws, there is nothing to
            // close and the exception goes straight to the caller. The try/finally only guards the
            // forwarded call.
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                // The return expression is evaluated before the finally block runs. The
                // DynamicObject is therefore already in hand when the service is closed.
                return serviceProvider.GetSubInfoByPPBOMId(ctx, lPPBOMId);
            }
            finally
            {
                // Runs on both the normal and the exception path. An exception from the call still
                // reaches the caller, after the service has been closed. Without this block, a
                // failing call would leave the service open.
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
        /// <summary>
        /// 委外BOM由那个委外订单创建
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstPPBOMId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSubInfoByPPBOMId(Context ctx, List<long> lstPPBOMId)
        {
            // List overload of the single-id lookup above. The helper makes one service call for
            // the whole list instead of one per id, so callers with many BOM ids should use this
            // overload rather than loop over the other one.
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                return serviceProvider.GetSubInfoByPPBOMId(ctx, lstPPBOMId);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
        #endregion

        #region 通过委外BOM获取工单状态：工单未审、未结、已结、未排产
        /// <summary>
        /// The id list is forwarded as one batch. The columns and row order of the returned
        /// collection come entirely from the service, so callers must read fields by the names that
        /// service emits.
        /// </summary>
        public static DynamicObjectCollection GetPPBomStatus(Context ctx, List<long> lMoEntryId)
        {
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                return serviceProvider.GetPPBomStatus(ctx, lMoEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }        
        }
        #endregion

        #region 通过委外BOM子Id，获取委外BOM数量、工单产量、没有优先替代物料的子项写的替代物料
        /// <summary>
        /// This lookup is keyed by BOM child entry ids, unlike GetPPBomStatus above, whose list is
        /// named for order entry ids.
        /// </summary>
        public static DynamicObjectCollection GetPPBOMEntryQty(Context ctx, List<long> lPPBomEntryId)
        {
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                return serviceProvider.GetPPBOMEntryQty(ctx, lPPBomEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            } 
        }
        #endregion

        #region 通过委外子条目ID或得委外BOM的主ID
        /// <summary>
        /// Forwards to the service method spelled GetPPBOMPKeyBySubEntryID, whose casing differs
        /// from this helper's name; keep that in mind when searching for the implementation. How a
        /// missing match is signalled in the returned long is decided by the service.
        /// </summary>
        public static long GetPPBOMPKeyBySUBEntryID(Context ctx, long lMoEntryId)
        {
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                return serviceProvider.GetPPBOMPKeyBySubEntryID(ctx, lMoEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            } 
        }
        #endregion

        #region 通过工单Id或得工单BOM的主ID集合
        /// <summary>
        /// The boolean is forwarded untouched and has no default, so every caller must choose it
        /// explicitly. Its meaning for lstMoEntryIds is defined by the service.
        /// </summary>
        public static List<long> GetPPBOMKeysByMO(Context ctx, List<long> lstMoEntryIds, bool isMoEntryId)
        {
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                return serviceProvider.GetPPBOMKeysByMO(ctx, lstMoEntryIds, isMoEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
        #endregion

        #region 通过委外条目Id，删除委外BOM
        /// <summary>
        /// Forwards to DeletePPBOMBySubEntryId, which is spelled differently from this helper. The
        /// int the service reports is returned as is. The helper neither checks it nor opens a
        /// transaction of its own, so a caller that cares how many rows were affected must inspect
        /// the value itself.
        /// </summary>
        public static int DeletePPBOMBySUBEntryId(Context ctx, List<long> lMoEntryId)
        {
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                return serviceProvider.DeletePPBOMBySubEntryId(ctx, lMoEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            } 
        }
        #endregion

        #region 通过委外BOM子条目，查询替代料组信息以及是否主料
        /// <summary>
        /// 通过委外BOM子条目，查询替代料组信息以及是否主料
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstMoEntryId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection PPBOMIsInputBom(Context ctx, List<long> lstMoEntryId, bool isRam = false)
        {
            // isRam defaults to false, so callers that omit it get the false case. The default
            // lives in this signature, so changing it here changes every caller that relies on it.
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                return serviceProvider.PPBOMIsInputBom(ctx, lstMoEntryId, isRam);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
        #endregion

        #region 通过委外子条目ID或得对应的委外BOM的主条目和子条目的数据
        /// <summary>
        /// 通过委外子条目ID或得对应的委外BOM的主条目和子条目的数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moDataes"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetPPBomDataBySubEntryId(Context ctx, List<DynamicObject> moDataes)
        {
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                // Takes whole DynamicObject rows rather than ids. The service decides which
                // properties of each row it reads, so callers must pass objects that carry those
                // fields.
                return serviceProvider.GetPPBomDataBySubEntryId(ctx, moDataes);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
        #endregion

        #region 通过委外订单ID集合得到委外BOM的子项ID列表
        /// <summary>
        /// 通过委外订单ID集合得到委外BOM的子项ID列表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstRoEntryId"></param>
        /// <returns></returns>
        public static List<long> GetPPBOMEntryIdesBySUBEntryID(Context ctx, List<long> lstRoEntryId, bool isRoeId = true)
        {
            // isRoeId defaults to true here. This differs from GetPPBOMKeysByMO, whose flag has no
            // default.
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                return serviceProvider.GetPPBOMEntryIdesBySUBEntryID(ctx, lstRoEntryId, isRoeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
        #endregion

        #region 根据委外BOM的ID得到具体的委外BOM的信息
        /// <summary>
        /// Takes a list of entry ids and returns a collection, despite the singular method name.
        /// </summary>
        public static DynamicObjectCollection GetPPBomEntity(Context ctx, List<long> lstPPBomEntryId)
        {
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                return serviceProvider.GetPPBomEntity(ctx, lstPPBomEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            } 
        }
        #endregion

        #region 通过物料查找委外子项条目id
        /// <summary>
        /// Takes a single material id but returns a list of entry ids, so one material can match
        /// several subcontract child entries.
        /// </summary>
        public static List<long> GetSubEntryIdByMtrl(Context ctx, long mtrlId)
        {
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                return serviceProvider.GetSubEntryIdByMtrl(ctx, mtrlId);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
        #endregion

        #region 调用这个接口会加载生成委外BOM数据集合的GC内存
        /// <summary>
        /// The IEnumerable is returned exactly as the service produced it. The finally block closes
        /// the service before the caller begins enumerating the sequence.
        /// </summary>
        public static IEnumerable LoadPPBomData(Context ctx, DynamicObjectType dt
            , long moBillEntryId)
        {
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                return serviceProvider.LoadPPBomData(ctx, dt, moBillEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
        #endregion

        #region 委外BOM获取生产订单编号

        /// <summary>
        /// isMoEntityKey defaults to true. Callers passing lstMoKey as anything other than what the
        /// true case expects must pass false explicitly.
        /// </summary>
        public static DynamicObjectCollection GetPPBomKeyNumber(Context ctx, List<long> lstMoKey
            , bool isMoEntityKey = true)
        {
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                return serviceProvider.GetPPBomKeyNumber(ctx, lstMoKey, isMoEntityKey);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }

        #endregion

        #region 通过委外BOM子条目，查询下推状态
        /// <summary>
        /// Keyed by BOM child entry ids. The returned rows are the service's, unchanged.
        /// </summary>
        public static DynamicObjectCollection GetPPBomStatusByPPBomEntryId(Context ctx, List<long> lPPBomEntryId)
        {
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                return serviceProvider.GetPPBomStatusByPPBomEntryId(ctx, lPPBomEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
        #endregion

        #region 获取委外BOM已领数量
        /// <summary>
        /// This overload set returns picked quantities either as a long-to-decimal dictionary or as
        /// PickedMtrlParam lists. Within each return type, the overloads differ by whether
        /// isSubPickQty is given. In the four overloads that use Enu_ROPMCtrlItem, CtrlItem
        /// defaults to ActualPickCtrl. A call such as GetBasePickedQty(ctx, ids) binds to this
        /// overload.
        /// </summary>
        public static Dictionary<long, decimal> GetBasePickedQty(Context ctx,
            List<long> lstRoEntryId, Enu_ROPMCtrlItem CtrlItem = Enu_ROPMCtrlItem.ActualPickCtrl)
        {
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                return serviceProvider.GetBasePickedQty(ctx, lstRoEntryId, CtrlItem);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }

        /// <summary>
        /// Adding a bool third argument, as in GetBasePickedQty(ctx, ids, true), selects this
        /// overload. isSubPickQty is forwarded before CtrlItem, in the service's own parameter
        /// order.
        /// </summary>
        public static Dictionary<long, decimal> GetBasePickedQty(Context ctx, List<long> lstRoEntryId,
            bool isSubPickQty, Enu_ROPMCtrlItem CtrlItem = Enu_ROPMCtrlItem.ActualPickCtrl)
        {
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                return serviceProvider.GetBasePickedQty(ctx, lstRoEntryId, isSubPickQty, CtrlItem);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }

        /// <summary>
        /// Same parameters as the bool GetBasePickedQty overload, but returns PickedMtrlParam items
        /// instead of a dictionary keyed by long.
        /// </summary>
        public static List<PickedMtrlParam> GetBasePickedPcs(Context ctx, List<long> lstRoEntryId,
            bool isSubPickQty, Enu_ROPMCtrlItem CtrlItem = Enu_ROPMCtrlItem.ActualPickCtrl)
        {
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                return serviceProvider.GetBasePickedPcs(ctx, lstRoEntryId, isSubPickQty, CtrlItem);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }

        /// <summary>
        /// Omits isSubPickQty and forwards only the id list and CtrlItem. The service chooses its
        /// own behaviour when no flag is given.
        /// </summary>
        public static List<PickedMtrlParam> GetBasePickedPcs(Context ctx,
            List<long> lstRoEntryId, Enu_ROPMCtrlItem CtrlItem = Enu_ROPMCtrlItem.ActualPickCtrl)
        {
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                return serviceProvider.GetBasePickedPcs(ctx, lstRoEntryId, CtrlItem);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
        #endregion

        #region 获取委外BOM的物料属性
        /// <summary>
        /// 根据委外bom子项Id获取委外BOM物料属性
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ppBomEntryId"></param>
        /// <returns></returns>
        public static Enu_BOMChildType GetMaterialType(Context ctx, long ppBomEntryId)
        {
            // Returns a single Enu_BOMChildType value for one child entry id. The value comes
            // straight from the service.
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                return serviceProvider.GetMaterialType(ctx, ppBomEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
        #endregion

        #region 委外申请更新委外BOM
        public static void SUBUpdateSupply(Context ctx, List<long> lstRoeId)
        {
            // Gets the service through the generic GetService<ISUBPPBOMService> rather than
            // GetSUBPPBOMService; closing still goes through CloseService. The method is void, so
            // failures reach the caller only as exceptions.
            var serviceProvider = MFGServiceFactory.GetService<ISUBPPBOMService>(ctx);
            try
            {
                serviceProvider.SUBUpdateSupply(ctx, lstRoeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
        #endregion

        #region 将委外申请的的物料，新增到委外bom的子项中
        /// <summary>
        /// isRet has no default and is forwarded with the request rows and ppbomEntry. The
        /// DynamicObject returned is whatever the service builds.
        /// </summary>
        public static DynamicObject AddExpandRToPPBOMEntrys(Context ctx, List<DynamicObject> lstsubReqDatas, DynamicObject ppbomEntry, bool isRet)
        {
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                return serviceProvider.AddExpandRToPPBOMEntrys(ctx, lstsubReqDatas, ppbomEntry, isRet);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
        #endregion

        #region 设置替代组的值
        /// <summary>
        /// Returns nothing, so any failure surfaces only as an exception, thrown after the finally
        /// block has closed the service.
        /// </summary>
        public static void SetReplaceGroupValue(Context ctx, List<DynamicObject> ppbomEntries)
        {
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                serviceProvider.SetReplaceGroupValue(ctx, ppbomEntries);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
        #endregion

        #region update fNoPickedQty
        /// <summary>
        /// Works from in-memory entry objects. UpdateNoPickedQtyInDB below is the companion that
        /// takes only entry ids.
        /// </summary>
        public static void UpdateNoPickedQty(Context ctx, List<DynamicObject> ppbomEntryDatas)
        {
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                serviceProvider.UpdateNoPickedQty(ctx, ppbomEntryDatas);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
        #endregion

        #region 更新PPBOM表的未领数量
        /// <summary>
        /// Id-based companion of UpdateNoPickedQty. Only the ids cross into the service.
        /// </summary>
        public static void UpdateNoPickedQtyInDB(Context ctx, List<long> ppbomEntryIds)
        {
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                serviceProvider.UpdateNoPickedQtyInDB(ctx, ppbomEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
        #endregion

        #region 校验PPBOM是否已下推
        /// <summary>
        /// metaData, entryKey and entryIds are forwarded in that order, matching the service
        /// signature. The returned id list is not compared with entryIds here.
        /// </summary>
        public static List<long> ValidatePpBomIsPush(Context ctx, FormMetadata metaData, string entryKey, List<long> entryIds)
        {
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                return serviceProvider.ValidatePpBomIsPush(ctx, metaData, entryKey, entryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
        #endregion

        #region 更新委外子项行上的领料关联委外BOM子项
        /// <summary>
        /// Returns the long-to-long dictionary built by the service from subEntryIds, without
        /// changing it.
        /// </summary>
        public static Dictionary<long, long> GetPpBomInfo(Context ctx, List<long> subEntryIds)
        {
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                return serviceProvider.GetPpBomInfo(ctx, subEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
        #endregion

        #region 通过委外BOM子条目，查询结果集适用于"成套领料分摊单(委外)"的序时簿的排序功能
        /// <summary>
        /// Takes the same kind of child entry id list as GetPPBomEntity but calls a separate
        /// service method. The two results therefore need not have the same columns.
        /// </summary>
        public static DynamicObjectCollection GetPPBomEntityForSort(Context ctx, List<long> lstPPBomEntryId)
        {
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                return serviceProvider.GetPPBomEntityForSort(ctx, lstPPBomEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
        #endregion

        #region 更新委外BOM信息
        /// <summary>
        /// Void call keyed by request entry ids. Any error comes back only as an exception.
        /// </summary>
        public static void UpdatePpBomInfo(Context ctx, List<long> subReqEntryIds)
        {
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                serviceProvider.UpdatePpBomInfo(ctx, subReqEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
        #endregion

        #region 根据委外BOM获取在制品参数信息
        /// <summary>
        /// Child entry ids in, a collection of rows out, both passed through unchanged.
        /// </summary>
        public static DynamicObjectCollection GetBaseWipInfo(Context ctx, List<long> lstPpbomEntryId)
        {
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                return serviceProvider.GetBaseWipInfo(ctx, lstPpbomEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
        #endregion

        #region 委外BOM的通用下推接口
        /// <summary>
        /// The IOperationResult from the service is returned without being inspected. The caller
        /// must check it for failures. selectedBillNos and option are forwarded as given.
        /// </summary>
        public static IOperationResult PushBill(Context ctx, string targetBillId
            , List<Tuple<string, int>> selectedBillNos, OperateOption option)
        {
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                return serviceProvider.PushBill(ctx, targetBillId, selectedBillNos, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
        #endregion

        #region 更新委外BOM库存
        /// <summary>
        /// Works on DynamicObject rows supplied by the caller. RefreshInvetoryDatasForBackFlush
        /// below takes ids instead and returns a list of objects.
        /// </summary>
        public static void RefreshInvetoryDatas(Context ctx, List<DynamicObject> ppBOMDatas)
        {
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                serviceProvider.RefreshInvetoryDatas(ctx, ppBOMDatas);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }

        /// <summary>
        /// Id-based variant. It returns the List&lt;DynamicObject&gt; produced by the service.
        /// </summary>
        public static List<DynamicObject> RefreshInvetoryDatasForBackFlush(Context ctx, List<long> ppbomEntryIds)
        {
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                return serviceProvider.RefreshInvetoryDatasForBackFlush(ctx, ppbomEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
        #endregion

        #region 获取委外BOM子项数据
        /// <summary>
        /// Forwards the dictionary and both id lists together in this order. Which of them the
        /// service actually uses is decided inside the service.
        /// </summary>
        public static DynamicObjectCollection GetPPBOMEntryDatas(Context ctx, Dictionary<long, List<long>> dicPPBOMIds, List<long> ppbomIds, List<long> ppbomEntryIds)
        {
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                return serviceProvider.GetPPBOMEntryDatas(ctx, dicPPBOMIds,ppbomIds,ppbomEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }

        /// <summary>
        /// Separate lookup for CH entry ids. These are not interchangeable with the ppbomEntryIds
        /// of GetPPBOMEntryDatas.
        /// </summary>
        public static DynamicObjectCollection GetPPBOMCHEntryDatas(Context ctx, List<long> ppbomCHEntryIds)
        {
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                return serviceProvider.GetPPBOMCHEntryDatas(ctx, ppbomCHEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
        #endregion

        #region 设置委外BOM的需求日期和缺料日期
        public static void UpdateNeedDate(Context ctx, List<DynamicObject> ppbomEntryDatas)
        {

            // Takes entry objects and returns nothing. Any update is made by the service on what
            // it is given.
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                serviceProvider.UpdateNeedDate(ctx, ppbomEntryDatas);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
        #endregion

        #region 委外BOM删除接口，仅在序时簿租户定制解决中使用
        public static IOperationResult DeleteWBPPBOMEntryData(Context ctx, List<long> ppbomEntryIds, String ppbomEntryType)
        {
            // ppbomEntryType is a plain string forwarded without checks. The IOperationResult is
            // returned uninspected.
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                return serviceProvider.DeleteWBPPBOMEntryData(ctx, ppbomEntryIds, ppbomEntryType);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
        #endregion
        #region 通过PMF的FID查询委外BOM的FENTRYID
        /// <summary>
        /// 通过PMF的FID查询委外BOM的FENTRYID
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstPMFIds"></param>
        /// <returns></returns>
        public static List<long> GetPPBOMEntryIdesByPMFID(Context ctx, List<long> lstPMFIds)
        {
            // Uses ISUBPrepareMtrlService instead of the BOM service used elsewhere in this class.
            // It is still closed through the same CloseService call.
            var serviceProvider = MFGServiceFactory.GetService<ISUBPrepareMtrlService>(ctx);
            try
            {
                return serviceProvider.GetPPBOMEntryIdesByPMFID(ctx, lstPMFIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
        #endregion 

        #region 通过ID获取单据编号列表
        public static List<string> GetBillNoList(Context ctx, List<long> lstPMFIds)
        {
            // Same service as the method above. The same kind of id list goes in, and a list of
            // bill numbers comes back.
            var serviceProvider = MFGServiceFactory.GetService<ISUBPrepareMtrlService>(ctx);
            try
            {
                return serviceProvider.GetBillNoList(ctx,lstPMFIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
        #endregion

        #region 获取委外BOM已领数量
        /// <summary>
        /// 获取委外BOM内部已领数量和投料控制策略
        /// </summary>
        /// <param name="entryIds"></param>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="ctrlItem"></param>
        /// <returns></returns>
        public static Dictionary<long, decimal> GetBasePickedQty(Context ctx,
            List<long> entryIds, DateTime beginDate, DateTime endDate, string ctrlItem)
        {
            // This overload adds a date range, and here ctrlItem is a plain string with no
            // default. It is the only GetBasePickedQty overload with DateTime parameters, so
            // passing dates selects it.
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                return serviceProvider.GetBasePickedQty(ctx, entryIds, beginDate, endDate, ctrlItem);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }

        /// <summary>
        /// 获取委外BOM内部最大已领数量和投料控制策略
        /// </summary>
        /// <param name="entryIds"></param>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="ctrlItem"></param>
        /// <returns></returns>
        public static Dictionary<long, decimal> GeMaxtBasePickedQty(Context ctx,
            List<long> entryIds, DateTime beginDate, DateTime endDate, string ctrlItem)
        {
            // Forwards to the service method GetMaxBasePickedQty, which is spelled differently
            // from this helper's name. Arguments go through in the same order as the date-range
            // GetBasePickedQty overload.
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                return serviceProvider.GetMaxBasePickedQty(ctx, entryIds, beginDate, endDate, ctrlItem);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
        #endregion

        #region 获取委外BOM【子项】信息
        public static List<DynamicObject> GetBomDatas(Context ctx, List<long> bomEntryIds)
        {
            // Returns a List<DynamicObject>, not a DynamicObjectCollection like the other row
            // lookups here.
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                return serviceProvider.GetBomDatas(ctx, bomEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
        #endregion

        #region update fActualPickedQty
        public static void UpdateActualPickedQty(Context ctx, List<DynamicObject> ppbomEntryDatas)
        {
            // Works from in-memory entry objects. UpdateActualPickedQtyInDB below is the id-based
            // companion.
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                serviceProvider.UpdateActualPickedQty(ctx, ppbomEntryDatas);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
        #endregion

        #region 更新PPBOM表的实领数量
        public static void UpdateActualPickedQtyInDB(Context ctx, List<long> ppbomEntryIds)
        {
            // Id-based companion of UpdateActualPickedQty. It returns nothing, and errors surface
            // only as exceptions.
            var serviceProvider = MFGServiceFactory.GetSUBPPBOMService(ctx);
            try
            {
                serviceProvider.UpdateActualPickedQtyInDB(ctx, ppbomEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
        #endregion
    }
}
