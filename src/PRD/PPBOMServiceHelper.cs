/*
 * Gives other modules static access to PPBOM service operations. Every method gets an
 * IPPBOMService from MFGServiceFactory with the caller's Context, passes its arguments through
 * unchanged, and closes the service in a finally block. The class has no fields or static state,
 * so calls share nothing here and can be made in any order. Each call acquires and releases its
 * service within that one call. Results come straight back from the service, and any exception it
 * raises reaches the caller after CloseService has run.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using Kingdee.K3.Core.MFG.PRD.ParamOption;
using Kingdee.K3.Core.MFG.PRD.PickedMtrl;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PRD;
using System;
using System.Collections;
using System.Collections.Generic;
using Enu_BillStatus = Kingdee.BOS.Core.Enums.BOSEnums.Enu_BillStatus;
using Enu_BOMChildType = Kingdee.K3.Core.MFG.EnumConst.Enums.Enu_BOMChildType;
using Enu_MOPMCtrlItem = Kingdee.K3.Core.MFG.EnumConst.Enums.Enu_MOPMCtrlItem;
using ScrapQtyVO = Kingdee.K3.Core.MFG.SFC.SFCStruct.ScrapQtyVO;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    /// <summary>
    /// 生产领料单服务
    /// </summary>
	public static class PPBOMServiceHelper
	{
		/// <summary>
		/// 获取PPBOM上设置的生产订单信息
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="lPPBOMId">PPBOM内码</param> 
		public static DynamicObject GetMoInfoByPPBOMId(Context ctx, long lPPBOMId)
		{
			// The service is acquired outside the try. If GetPPBOMService throws, the finally
			// block is never entered, so CloseService runs only for a service that was actually
			// obtained. Every method below follows this same acquire, call and close pattern.
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				// The return expression is fully evaluated before the finally block runs, so the
				// service is closed only after the result has been obtained from it.
				return ppbomservice.GetMoInfoByPPBOMId(ctx, lPPBOMId);
			}
			finally
			{
				// This runs on both a normal return and an exception. Under C# finally semantics,
				// if CloseService itself throws, that exception replaces any exception raised by
				// the call above.
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
		/// <summary>
		/// 获取PPBOM上设置的生产订单信息
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="lstPPBOMId">PPBOM内码集合</param> 
		public static DynamicObjectCollection GetMoInfoByPPBOMId(Context ctx, List<long> lstPPBOMId)
		{
			// This overloads the single-id version above. Passing a List<long> selects it, and the
			// result is a DynamicObjectCollection instead of one DynamicObject.
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				return ppbomservice.GetMoInfoByPPBOMId(ctx, lstPPBOMId);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
		/// <summary>
		/// 根据生产订单分录ID获取PPBOM备料清单分录状态
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="lMoEntryId">生产订单分录Id List集合</param>
		public static DynamicObjectCollection GetPPBomStatus(Context ctx, List<long> lMoEntryId)
		{
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				// The id list is forwarded as is, so an empty or null list reaches the service
				// unchanged and the service decides how to handle it. The same holds for every
				// list argument in this class.
				return ppbomservice.GetPPBomStatus(ctx, lMoEntryId);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
		/// <summary>
		/// 根据生产订单分录Id/工序计划单Id获取PPBOM备料清单单据状态 
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="lsKeyId">要查询的Fid</param>
		/// <param name="IsMoEntityId">key是否是生产订单分录Id</param>
		/// <param name="allowDocStatus"> 只取指定单据状态的数据</param>
		public static DynamicObjectCollection GetPPBomDocStatus(Context ctx, bool IsMoEntityId, List<long> lsKeyId, List<Enu_BillStatus> allowDocStatus = null)
		{
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				// The boolean comes before the id list here, unlike the neighbouring methods, so
				// positional callers must put the flag second. When allowDocStatus is omitted it
				// is passed through as null.
				return ppbomservice.GetPPBomDocStatus(ctx, IsMoEntityId, lsKeyId, allowDocStatus);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
		/// <summary>
		/// 根据PPBOM分录ID获取PPBOM备料清单分录 分子分母 数量
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="lPPBomEntryId">PPBOM备料清单分录Id List集合</param>
		public static DynamicObjectCollection GetPPBOMEntryQty(Context ctx, List<long> lPPBomEntryId)
		{
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				return ppbomservice.GetPPBOMEntryQty(ctx, lPPBomEntryId);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
		/// <summary>
		/// 通过生产订单分录ID获取PPBOM表头ID
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="lMoEntryId">生产订单分录Id</param>
		public static long GetPPBOMPKeyByMOEntryID(Context ctx, long lMoEntryId)
		{
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				// One order entry id yields a single long. What value comes back when no PPBOM
				// matches is decided by the service, not by this wrapper.
				return ppbomservice.GetPPBOMPKeyByMOEntryID(ctx, lMoEntryId);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
		/// <summary>
		/// 通过MO分录ID获取BOM子表ID
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="lstMoEntryId">MO分录标识</param>
		/// <param name="isMoeId">主键查询(true)否则相关分录</param>
		public static List<long> GetPPBOMEntryIdesByMOEntryID(Context ctx, List<long> lstMoEntryId, bool isMoeId = true)
		{ 
            IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				// The compiler places optional defaults such as isMoeId = true into each calling
				// assembly. A changed default here therefore affects a caller only after that
				// caller is rebuilt.
				return ppbomservice.GetPPBOMEntryIdesByMOEntryID(ctx, lstMoEntryId, isMoeId);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
		/// <summary>
		/// 获取分批加工发料备料清单分录Id
		/// </summary>
		/// <param name="ctx">环境变量</param>
		/// <param name="lstPMFID">生产投料单id</param>
		public static List<long> GetPPBOMEntryIdesByPMFID(Context ctx, List<long> lstPMFID)
		{
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				return ppbomservice.GetPPBOMEntryIdesByPMFID(ctx, lstPMFID);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
		/// <summary>
		/// 通过MO分录ID获取BOM表头ID
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="lstMoEntryIds">MO分录标识</param>
		/// <param name="isMoEntryId">主键查询(true)否则相关分录</param>
		public static List<long> GetPPBOMKeysByMO(Context ctx, List<long> lstMoEntryIds, bool isMoEntryId)
		{
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				// Unlike GetPPBOMEntryIdesByMOEntryID, isMoEntryId has no default here, so every
				// caller must state which kind of key the list holds.
				return ppbomservice.GetPPBOMKeysByMO(ctx, lstMoEntryIds, isMoEntryId);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
		/// <summary>
		/// 按生产订单分录Id删除PPBom备料清单
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="lMoEntryId">生产订单分录Id集合</param>
		public static int DeletePPBOMByMOEntryId(Context ctx, List<long> lMoEntryId)
		{
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				// The int from the service is returned unchanged. This wrapper opens no
				// transaction of its own around the delete, so any rollback handling comes from
				// the service or the caller.
				return ppbomservice.DeletePPBOMByMOEntryId(ctx, lMoEntryId);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
		/// <summary>
		/// 根据生产订单分录Id获取是否已下推生产领料单
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="lstMoEntryId">生产订单内码</param>
		public static DynamicObjectCollection PPBOMIsInputBom(Context ctx, List<long> lstMoEntryId, bool isRam = false)
		{ 
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				// isRam defaults to false and is forwarded as is, together with the order entry
				// ids.
				return ppbomservice.PPBOMIsInputBom(ctx, lstMoEntryId, isRam);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}

        /// <summary>
        /// 根据生产订单上数据，查询PPBOM上的数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="moDataes">生产订单对象</param>
        public static DynamicObjectCollection GetPPBomDataByMoEntryId(Context ctx, List<DynamicObject> moDataes)
        {
            IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
            try
            {
                // This method takes order data objects instead of ids. The List<DynamicObject> is
                // handed over by reference, as with every reference-type argument in this class.
                return ppbomservice.GetPPBomDataByMoEntryId(ctx, moDataes);
            }
            finally
            {
                MFGServiceFactory.CloseService(ppbomservice);
            }
        }
	
		/// <summary>
		/// 根据备料分录查询备料单信息
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="lstPPBomEntryId">备料分录集合</param>
		public static DynamicObjectCollection GetPPBomEntity(Context ctx, List<long> lstPPBomEntryId)
		{ 
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				return ppbomservice.GetPPBomEntity(ctx, lstPPBomEntryId);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}

		/// <summary>
		/// This overload takes a DynamicObjectType and one order entry id and returns a non-generic
		/// IEnumerable, so callers must cast its elements themselves. The List&lt;long&gt; overload
		/// further down returns List&lt;DynamicObject&gt; instead.
		/// </summary>
		public static IEnumerable LoadPPBomData(Context ctx, DynamicObjectType dt, long moBillEntryId)
        {
            IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
            try
            {
				return ppbomservice.LoadPPBomData(ctx, dt, moBillEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(ppbomservice);
            }
        }
		/// <summary>
		/// 根据生产订单Key获取PPBOMKeyNumber对象
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="lstMoKey">生产订单Key集合</param>
		/// <param name="isMoEntityKey">是否是生产订单分录主键</param>
		public static DynamicObjectCollection GetPPBomKeyNumber(Context ctx, List<long> lstMoKey, bool isMoEntityKey = true)
        { 
            IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
            try
            {
                // isMoEntityKey defaults to true and is forwarded unchanged alongside the key
                // list.
                return ppbomservice.GetPPBomKeyNumber(ctx, lstMoKey, isMoEntityKey);
            }
            finally
            {
                MFGServiceFactory.CloseService(ppbomservice);
            }
		}
		/// <summary>
		/// 根据生产订单分录获取PPBomData
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="moBillEntryIds">生产订单分录</param>
		public static List<DynamicObject> LoadPPBomData(Context ctx, List<long> moBillEntryIds)
        {
            IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
            try
            {
                // A list of entry ids selects this overload over the three-argument LoadPPBomData
                // above, because the compiler chooses between them by argument types.
                return ppbomservice.LoadPPBomData(ctx, moBillEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(ppbomservice);
            }
        }
		/// <summary>
		/// 根据备料分录查询备料清单分录状态
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="lPPBomEntryId">备料分录</param>
		public static DynamicObjectCollection GetPPBomStatusByPPBomEntryId(Context ctx, List<long> lPPBomEntryId)
        {    
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				return ppbomservice.GetPPBomStatusByPPBomEntryId(ctx, lPPBomEntryId);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
		/// <summary>
		/// 获取为完全领取的生产单的信息(返回取退料数量已抵押)
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="lstMoEntryId">生产订单分录ID</param>
		public static DynamicObjectCollection GetMtrlNotOverPick(Context ctx, List<long> lstMoEntryId)
        {
            IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
            try
            {
                // The order entry ids go straight to the service, and the collection it builds is
                // returned without filtering.
                return ppbomservice.GetMtrlNotOverPick(ctx, lstMoEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(ppbomservice);
            }
        }
		/// <summary>
		/// 设置生产领料已领用量
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="lstMoEntryId">生产订单分录ID</param>
		/// <param name="isMoPickQty">是否已入库数量</param>
		/// <param name="CtrlItem">领料控制维度</param>
		public static Dictionary<long, decimal> GetBasePickedQty(Context ctx, List<long> lstMoEntryId, bool isMoPickQty, Enu_MOPMCtrlItem CtrlItem = Enu_MOPMCtrlItem.BIL)
		{
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				// Overload choice follows the shape of the arguments. GetBasePickedQty(ctx, ids)
				// binds to the two-argument version further down. (ctx, ids, true) binds here.
				// (ctx, ids, true, true) binds to the nested-dictionary version. A Dictionary
				// first argument selects the ScrapQtyVO version, and two DateTime values select
				// the date-range version.
				return ppbomservice.GetBasePickedQty(ctx, lstMoEntryId, isMoPickQty, CtrlItem);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
		/// <summary>
		/// 设置生产领料已领用量(考虑按照工序领取多次刷新)
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="lstMoEntryId">生产订单分录ID</param>
		/// <param name="isMoPickQty">是否已入库数量</param>
		/// <param name="isGroupByProcess">是否分组处理需要返回的报工已领用量按工序汇总</param>
		/// <param name="ctrlItem">领料控制维度</param>
		public static Dictionary<long, Dictionary<long, decimal>> GetBasePickedQty(Context ctx, List<long> lstMoEntryId, bool isMoPickQty, bool isGroupByProcess, Enu_MOPMCtrlItem ctrlItem = Enu_MOPMCtrlItem.BIL)
        {
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				// The result is an outer dictionary keyed by long whose values are inner
				// dictionaries. isGroupByProcess is forwarded, so the service decides how the
				// inner keys are formed.
				return ppbomservice.GetBasePickedQty(ctx, lstMoEntryId, isMoPickQty, isGroupByProcess ,ctrlItem);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
		/// <summary>
		/// 获取已领料量数据
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="lstMoEntryId">生产订单分录id、完工报告单分录id集合</param>
		/// <param name="excludeOptRptIds">完工报告单内码</param>
		/// <param name="ctrlItem">领料控制维度  MPP 计划工单 MPPSCHEDULE是否在平台体现到直接按计划工单直接过滤</param>
		public static Dictionary<long, Dictionary<long, decimal>> GetBasePickedQty(Context ctx, Dictionary<long, Dictionary<long, ScrapQtyVO>> lstMoEntryId, List<long> excludeOptRptIds, Enu_MOPMCtrlItem ctrlItem = Enu_MOPMCtrlItem.BIL)
        { 
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				// excludeOptRptIds is forwarded unchanged together with the nested ScrapQtyVO map.
				// The only other option on this overload is ctrlItem.
				return ppbomservice.GetBasePickedQty(ctx, lstMoEntryId, excludeOptRptIds, ctrlItem);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
		/// <summary>
		/// 获取已领料量数据
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="lstMoEntryId">生产订单分录id、完工报告单分录id集合</param>
		/// <param name="excludeOptRptIds">完工报告单内码</param>
		/// <param name="lstPmp">已领退量</param>
		/// <param name="ctrlItem">领料控制维度  MPP 计划工单 MPPSCHEDULE是否在平台体现到直接按计划工单直接过滤</param>
		/// <param name="isValidatOpt">校验工序</param>
		public static Dictionary<long, Dictionary<long, decimal>> GetBasePickedQtyGetlstPmp(Context ctx, Dictionary<long, Dictionary<long, ScrapQtyVO>> lstMoEntryId, List<long> excludeOptRptIds, ref List<PickedMtrlParam> lstPmp, Enu_MOPMCtrlItem ctrlItem = Enu_MOPMCtrlItem.BIL, bool isValidatOpt = false)
        {
            // lstPmp is passed by ref, so the caller's variable may point at a different list
            // after the call, and the picked and returned parameters are read from it afterwards.
            // The service is held in a local and closed once the call completes.
            IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
            try
            {
                // ref writes go straight to the caller's variable. If the service assigns lstPmp
                // and then throws, the caller still sees that assignment after the exception has
                // propagated through the finally block.
                return ppbomservice.GetBasePickedQtyGetlstPmp(ctx, lstMoEntryId, excludeOptRptIds, ref lstPmp, ctrlItem, isValidatOpt);
            }
            finally
            {
                MFGServiceFactory.CloseService(ppbomservice);
            }
        }
		/// <summary>
		/// 设置生产领料已领用量
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="lstMoEntryId">生产订单分录ID</param>
		/// <param name="CtrlItem">领料控制维度</param>
		public static Dictionary<long, decimal> GetBasePickedQty(Context ctx, List<long> lstMoEntryId, Enu_MOPMCtrlItem CtrlItem = Enu_MOPMCtrlItem.BIL)
		{
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				// Calls with only a context and an id list land here. CtrlItem defaults to
				// Enu_MOPMCtrlItem.BIL, as on the other enum-typed picked-quantity overloads.
				return ppbomservice.GetBasePickedQty(ctx, lstMoEntryId, CtrlItem);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
		/// <summary>
		/// 获取此生产订单已领料量
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="lstMoEntryId">生产订单分录ID</param>
		/// <param name="isMoPickQty">是否已入库数量</param>
		/// <param name="CtrlItem">领料控制维度</param>
		public static List<PickedMtrlParam> GetBasePickedPcs(Context ctx, List<long> lstMoEntryId, bool isMoPickQty, Enu_MOPMCtrlItem CtrlItem = Enu_MOPMCtrlItem.BIL)
		{
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				// GetBasePickedPcs comes in the same two shapes. With the boolean argument a call
				// binds here, and without it the call binds to the next overload.
				return ppbomservice.GetBasePickedPcs(ctx, lstMoEntryId, isMoPickQty, CtrlItem);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
		/// <summary>
		/// 获取此生产订单已领料量
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="lstMoEntryId">生产订单分录ID</param>
		/// <param name="CtrlItem">领料控制维度</param>
		public static List<PickedMtrlParam> GetBasePickedPcs(Context ctx, List<long> lstMoEntryId, Enu_MOPMCtrlItem CtrlItem = Enu_MOPMCtrlItem.BIL)
        {
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				// Both GetBasePickedPcs overloads return the service's List<PickedMtrlParam> as
				// is.
				return ppbomservice.GetBasePickedPcs(ctx, lstMoEntryId, CtrlItem);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
		/// <summary>
		/// 根据PPBOMEntryId获取料品类型
		/// </summary>
		public static Enu_BOMChildType GetMaterialType(Context ctx, long ppBomEntryId)
        { 
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				// One entry id yields one Enu_BOMChildType. The value returned for an unknown id
				// is decided by the service.
				return ppbomservice.GetMaterialType(ctx, ppBomEntryId);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
		/// <summary>
		/// 默认人工投料组用拆分后的备料清单分录关键字段进行分类（料品、工序、仓库、仓位、批号），
		/// 使分类结果与重分类结果一致，为日后实现新的分类服务做准备
		/// </summary>
		/// <param name="ctx">上下文环境</param>
		/// <param name="lstMoDatas">生产订单</param>
		/// <param name="ppbomEntry">PPBOM分录</param>
		/// <param name="isRet">是否退料</param>
		public static DynamicObject AddExpandRToPPBOMEntrys(Context ctx, List<DynamicObject> lstMoDatas, DynamicObject ppbomEntry, bool isRet)
		{ 
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				// The DynamicObject comes back from the service. Whether it is the same instance
				// as ppbomEntry is not settled by this wrapper.
				return ppbomservice.AddExpandRToPPBOMEntrys(ctx, lstMoDatas, ppbomEntry, isRet);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
		/// <summary>
		/// 根据替代料设置替代组值
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="ppbomEntries">PPBOM备料清单</param>
		public static void SetReplaceGroupValue(Context ctx, List<DynamicObject> ppbomEntries)
        {
            IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
            try
            {
                // This call returns nothing. The caller sees the outcome only through the passed
                // entry objects or through stored data.
                ppbomservice.SetReplaceGroupValue(ctx, ppbomEntries);
            }
            finally
            {
                MFGServiceFactory.CloseService(ppbomservice);
            }
        }
		/// <summary>
		/// 根据需求数量-实领数量-累计退料-暂估数量 
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="ppbomEntryDatas">PPBOM备料清单分录</param>
		public static void UpdateNoPickedQty(Context ctx, List<DynamicObject> ppbomEntryDatas)
        {
            IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
            try
            {
                // This works on entry objects that are already loaded. UpdateNoPickedQtyInDB below
                // takes only entry ids instead.
                ppbomservice.UpdateNoPickedQty(ctx, ppbomEntryDatas);
            }
            finally
            {
                MFGServiceFactory.CloseService(ppbomservice);
            }
        }
		/// <summary>
		/// 按BOM分录ID更新BOM未领料数量
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="ppbomEntryIds">BOM分录ID集合</param>
		public static void UpdateNoPickedQtyInDB(Context ctx, List<long> ppbomEntryIds)
		{
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				// Only ids are passed here, so this wrapper reads or writes no entry objects
				// itself.
				ppbomservice.UpdateNoPickedQtyInDB(ctx, ppbomEntryIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
		/// <summary>
		/// 根据下游业务类型的列表插件，校验所选【领料备料清单】单据是否已被下推，如已下推，则返回提示，终止后续操作
		/// </summary> 
		public static List<long> ValidatePpBomIsPush(Context ctx, FormMetadata metaData, string entryKey, List<long> entryIds)
		{
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				// The form metadata and entry key are forwarded together with the entry ids, and
				// the service's List<long> is returned unchanged.
				return ppbomservice.ValidatePpBomIsPush(ctx, metaData, entryKey, entryIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
		/// <summary>
		/// 根据工单id查找对应的ppBom
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="moEntryIds">生产订单分录Id</param>
		public static Dictionary<long, long> GetPpBomInfo(Context ctx, List<long> moEntryIds)
        {
            IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
            try
            {
                // For any id the service leaves out, reading the returned Dictionary<long, long>
                // with the indexer throws KeyNotFoundException. Callers can use TryGetValue to
                // avoid that.
                return ppbomservice.GetPpBomInfo(ctx, moEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(ppbomservice);
            }
		}
		/// <summary>
		/// 根据PPbom分录查询
		/// </summary>
		public static DynamicObjectCollection GetPPBomEntityForSort(Context ctx, List<long> lstPPBomEntryId)
		{
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				// The lookup is by PPBOM entry ids, like GetPPBomEntity, and the service's
				// collection is returned unchanged.
				return ppbomservice.GetPPBomEntityForSort(ctx, lstPPBomEntryId);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
		/// <summary>
		/// 获取PPBOM备料清单上的基本在制信息
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="lstPpbomEntryId">生产订单分录标识</param>
		public static DynamicObjectCollection GetBaseWipInfo(Context ctx, List<long> lstPpbomEntryId)
		{
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				// The entry id list goes to the service unchanged.
				return ppbomservice.GetBaseWipInfo(ctx, lstPpbomEntryId);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
		/// <summary>
		/// 生产领料单下推
		/// </summary>
		public static IOperationResult PushBill(Context ctx, string targetBillId, List<Tuple<string, int>> selectedBillNos, OperateOption option)
        {
            IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
            try
            {
                // targetBillId, the list of string and int pairs, and option all pass straight
                // through. The IOperationResult is the service's own object.
                return ppbomservice.PushBill(ctx, targetBillId, selectedBillNos, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(ppbomservice);
            }
		}

		/// <summary>
		/// Three id sources are forwarded unchanged: a map from long to id lists, a header id list
		/// and an entry id list. This wrapper does not decide how the service combines them.
		/// </summary>
		public static DynamicObjectCollection GetPPBOMEntryDatas(Context ctx, Dictionary<long, List<long>> dicPPBOMIds, List<long> ppbomIds, List<long> ppbomEntryIds)
		{
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				return ppbomservice.GetPPBOMEntryDatas(ctx, dicPPBOMIds, ppbomIds, ppbomEntryIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
		/// <summary>
		/// 根据BOM子节点分录Id获取BOM子节点分录对象
		/// </summary>
		public static DynamicObjectCollection GetPPBOMCHEntryDatas(Context ctx, List<long> ppbomCHEntryIds)
        {
            IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
            try
            {
                // The child entry ids are forwarded as is, and the collection is returned
                // unchanged.
                return ppbomservice.GetPPBOMCHEntryDatas(ctx, ppbomCHEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(ppbomservice);
            }
		}
		/// <summary>
		/// 刷新库存更新，适用于保存后刷新和从生产订单拉取备料时库存可用量更新和库存管理明细的更新
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="ppBOMDatas">BOM对象</param>
		public static void RefreshInvetoryDatas(Context ctx, List<DynamicObject> ppBOMDatas)
		{
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				// This call returns nothing. Its effect shows only in the passed PPBOM objects or
				// in stored data.
				ppbomservice.RefreshInvetoryDatas(ctx, ppBOMDatas);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
		/// <summary>
		/// This is a companion to RefreshInvetoryDatas. It takes entry ids instead of loaded
		/// objects and returns the service's List&lt;DynamicObject&gt;.
		/// </summary>
		public static List<DynamicObject> RefreshInvetoryDatasForBackFlush(Context ctx, List<long> ppbomEntryIds)
		{
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				return ppbomservice.RefreshInvetoryDatasForBackFlush(ctx, ppbomEntryIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
		/// <summary>
		/// This is a void call on loaded entry objects, which are forwarded as is with nothing
		/// returned.
		/// </summary>
		public static void UpdateNeedDate(Context ctx, List<DynamicObject> ppbomEntryDatas)
		{
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				ppbomservice.UpdateNeedDate(ctx, ppbomEntryDatas);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
		/// <summary>
		/// 删除SCM阶段需要删除的分录（外购完全可配置备料分录）
		/// </summary>
		public static IOperationResult DeleteWBPPBOMEntryData(Context ctx, List<long> ppbomEntryIds, string ppbomEntryType)
		{
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				// The string ppbomEntryType is forwarded untouched, and the outcome comes back as
				// the service's IOperationResult.
				return ppbomservice.DeleteWBPPBOMEntryData(ctx, ppbomEntryIds, ppbomEntryType);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
		/// <summary>
		/// 根据单据类型拿对应的状态
		/// </summary>
		public static List<long> GetStatusId(Context ctx, List<string> type)
        {
            IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
            try
            {
                // The list of type strings is forwarded unchanged, and the List<long> is returned
                // as received.
                return ppbomservice.GetStatusId(ctx, type);
            }
            finally
            {
                MFGServiceFactory.CloseService(ppbomservice);
            }
		}
		/// <summary>
		/// 查询获取备料清单分录已领用量 有时间范围的
		/// </summary>
		public static Dictionary<long, decimal> GetBasePickedQty(Context ctx, List<long> entryIds, DateTime beginDate, DateTime endDate, string ctrlItem)
		{
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				// Unlike the enum-typed overloads, ctrlItem is a string here and has no default.
				// It must always be supplied along with both dates.
				return ppbomservice.GetBasePickedQty(ctx, entryIds, beginDate, endDate, ctrlItem);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
		/// <summary>
		/// 查询获取备料清单分录已领用量 
		/// 都有时间范围(都没有时间范围只卡控时间是否再有效期内)取最大的领用量
		/// </summary>
		public static Dictionary<long, decimal> GeMaxtBasePickedQty(Context ctx, List<long> entryIds, DateTime beginDate, DateTime endDate, string ctrlItem)
		{
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				// This forwards to the service's GetMaxBasePickedQty with the same five arguments
				// in the same order.
				return ppbomservice.GetMaxBasePickedQty(ctx, entryIds, beginDate, endDate, ctrlItem);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
		/// <summary>
		/// This takes BOM entry ids and returns the service's List&lt;DynamicObject&gt; unchanged.
		/// </summary>
		public static List<DynamicObject> GetBomDatas(Context ctx, List<long> bomEntryIds)
		{
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				return ppbomservice.GetBomDatas(ctx, bomEntryIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
		/// <summary>
		/// 根据备料分录领料和分录维度，更新实领数量
		/// </summary>
		public static void UpdateActualPickedQty(Context ctx, List<DynamicObject> ppbomEntryDatas)
        {
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				// This works on loaded entry objects. UpdateActualPickedQtyInDB below does the
				// same by entry id.
				ppbomservice.UpdateActualPickedQty(ctx, ppbomEntryDatas);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
		/// <summary>
		/// 根据备料分录领料和分录维度，更新实领数量
		/// </summary>
		public static void UpdateActualPickedQtyInDB(Context ctx, List<long> ppbomEntryIds)
        {
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
                // Only entry ids are passed here, so no entry objects are touched by this wrapper.
                ppbomservice.UpdateActualPickedQtyInDB(ctx, ppbomEntryIds);
			}
			finally
			{
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
		/// <summary>
		/// 根据BOM配置重算PPBOM数量
		/// </summary>
		public static void RecomputePPBOMQty(Context ctx, RecomputeQtyOption option, IOperationResult result)
        {
			IPPBOMService ppbomservice = MFGServiceFactory.GetPPBOMService(ctx);
			try
			{
				// Nothing is returned. Apart from exceptions, the caller can only learn the
				// outcome from what the service writes into the passed option and result objects
				// or into stored data.
				ppbomservice.RecomputePPBOMQty(ctx, option, result);
			}
			finally
			{
				// This is the last use of the close-in-finally pattern. The service is released
				// even when RecomputePPBOMQty throws.
				MFGServiceFactory.CloseService(ppbomservice);
			}
		}
	}
}
