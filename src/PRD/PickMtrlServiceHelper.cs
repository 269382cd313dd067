/*
 * Forwards pick-material queries and inventory-refresh requests to an IPickMtrlService obtained
 * from MFGServiceFactory. Each method follows the same shape: it fetches a service for the given
 * context, makes one call with its arguments unchanged, and calls CloseService in a finally block
 * so that step runs whether the call returns or throws. No state is shared between calls, because
 * every method obtains and closes its own service, so the methods can be called in any order.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Contracts;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Enums;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using Kingdee.K3.Core.MFG.EnumConst;
using Kingdee.K3.Core.MFG.PRD;
using Kingdee.K3.Core.MFG.PRD.ParamOption;
using Kingdee.K3.MFG.Contracts.PRD;
using Kingdee.K3.MFG.Contracts;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    /// <summary>
    /// 领料单
    /// </summary>
    public static class PickMtrlServiceHelper
    {
        /// <summary>
        /// 获取分录信息
        /// </summary>
        public static DynamicObjectCollection GetPickMtrlEntryData(Context ctx, long pmId)
        {
            // The service is fetched before the try, so if the factory itself throws there is no
            // service to close and the finally block never runs.
            IPickMtrlService service = MFGServiceFactory.GetPickMtrlService(ctx);

            try
            {
                // The return expression is evaluated before the finally block runs, so the
                // collection is obtained while the service is still open and handed back only
                // after CloseService has run.
                return service.GetPickMtrlEntryData(ctx, pmId);
            }
            finally
            {
                // Runs on both normal return and exception; every method in this class ends with
                // this same step.
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 领料申请单分录状态
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="lsKeyId">领料单内码集合</param>
        /// <param name="allowDocStatus">单据状态控制
        ///     默认情况下只允许已审核，已关闭的领料单查询</param>
        public static DynamicObjectCollection GetPickDocStatus(Context ctx, List<long> lsKeyId,
            List<BOSEnums.Enu_BillStatus> allowDocStatus = null)
        {
            IPickMtrlService service = MFGServiceFactory.GetPickMtrlService(ctx);

            try
            {
                // allowDocStatus is forwarded as given, including null, so which statuses a null
                // list admits is decided by the service, not by this helper.
                return service.GetPickDocStatus(ctx, lsKeyId, allowDocStatus);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据生产用料清单FID，查询物料需求单子单据体和领料子表数据
        /// </summary>
        public static DynamicObjectCollection GetPickEntryIdsByPMFID(Context ctx, List<string> prepareMtrlFIDLst)
        {
            IPickMtrlService service = MFGServiceFactory.GetPickMtrlService(ctx);

            try
            {
                return service.GetPickEntryIdsByPMFID(ctx, prepareMtrlFIDLst);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据源业务表ID列表GetPickEntryIdsBySrcBizEntryID
        /// </summary>
        /// <returns>领料单子单据体内码</returns>
        public static List<long> GetPickEntryIdsBySrcBizEntryID(Context ctx, List<long> srcBizEntryIds)
        {
            IPickMtrlService service = MFGServiceFactory.GetPickMtrlService(ctx);

            try
            {
                // Returns whatever list the service builds; this helper does no filtering or
                // de-duplication of srcBizEntryIds.
                return service.GetPickEntryIdsBySrcBizEntryID(ctx, srcBizEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据生产分录内码，查询领料单子单据体和领料子表数据
        /// </summary>
        public static DynamicObjectCollection GetPickEntryIdsByPrdEntryIdsForTransfer(Context ctx, List<long> prdEntryIds)
        {
            IPickMtrlService service = MFGServiceFactory.GetPickMtrlService(ctx);

            try
            {
                return service.GetPickEntryIdsByPrdEntryIdsForTransfer(ctx, prdEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// 根据领料单获取仓库物料库存的数据
        /// 根据当前的单据数据
        /// </summary>
        public static void RefreshInvetoryDatas(Context ctx, List<DynamicObject> pickMtrlDatas)
        {
            IPickMtrlService service = MFGServiceFactory.GetPickMtrlService(ctx);

            try
            {
                // Returns nothing; the caller's list is passed to the service as is, and any
                // effect of the refresh is left to the service.
                service.RefreshInvetoryDatas(ctx, pickMtrlDatas);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 库存数据刷新数据
        /// </summary>
        public static DynamicObjectCollection GetInvDatas(Context ctx, PickMtrlInventoryRefreashOption queryOption)
        {
            IPickMtrlService service = MFGServiceFactory.GetPickMtrlService(ctx);

            try
            {
                // queryOption carries all of the query conditions and is passed through untouched.
                return service.GetInvDatas(ctx, queryOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据领料单获取仓库物料库存的数据
        /// 未保存时的数据
        /// 根据当前的单据数据
        /// </summary>
        public static DynamicObject RefreshInvetoryDatasForUnSave(Context ctx, DynamicObject pickMtrlData)
        {
            IPickMtrlService service = MFGServiceFactory.GetPickMtrlService(ctx);

            try
            {
                // Unlike RefreshInvetoryDatas, which takes a list and returns nothing, this takes
                // a single unsaved bill object and returns the object the service hands back.
                return service.RefreshInvetoryDatasForUnSave(ctx, pickMtrlData);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据MO的变化单分录内码查询MO单据数据包
        /// </summary>
        /// <param name="rowIds">MO关联关系rowids</param>
        public static DynamicObjectCollection GetDatasByMOSendRowIds(Context ctx, List<string> rowIds)
        {
            IPickMtrlService service = MFGServiceFactory.GetPickMtrlService(ctx);

            try
            {
                // rowIds are strings, unlike the long ids used by most other lookups here, and
                // they go to the service unchanged.
                return service.GetDatasByMOSendRowIds(ctx, rowIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
