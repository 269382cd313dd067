/*
 * Reads quality statistics and inspection-scheme links through IInspectCommonService: defect
 * counts by material, by supplier and by workshop over a time range, and the schemes tied to
 * materials or material groups. Each method opens its own service, forwards all arguments
 * unchanged in one call, and calls CloseService in a finally block even if the call throws. The
 * three defect queries share one shape and differ only in which id list goes with the organization
 * ids and the date range.
 */
using System;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts.QM;
using Kingdee.K3.MFG.Contracts;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.QM
{
    /// <summary>
    /// Has no instance members; all five methods are static.
    /// </summary>
    public class InspectCommonServiceHelper
    {
        /// <summary>
        /// 获取物料的缺陷统计
        /// </summary>
        public static DynamicObjectCollection GetMtrlDefectInfo(Context ctx, List<long> orgIds, List<long> materialIds, DateTime beginDateTime, DateTime EndDateTime)
        {
            IInspectCommonService service = MFGServiceFactory.GetService<IInspectCommonService>(ctx);

            try
            {
                // beginDateTime and EndDateTime are forwarded as given; this helper neither checks
                // that the start comes before the end nor trims time parts.
                return service.GetMtrlDefectInfo(ctx, orgIds, materialIds, beginDateTime, EndDateTime);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取供应商的缺陷统计
        /// </summary>
        public static DynamicObjectCollection GetSupplierDefectInfo(Context ctx, List<long> orgIds, List<long> supplierIds, DateTime beginDateTime, DateTime EndDateTime)
        {
            IInspectCommonService service = MFGServiceFactory.GetService<IInspectCommonService>(ctx);

            try
            {
                return service.GetSupplierDefectInfo(ctx, orgIds, supplierIds, beginDateTime, EndDateTime);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取车间的缺陷统计
        /// </summary>
        public static DynamicObjectCollection GetWorkShopDefectInfo(Context ctx, List<long> orgIds, List<long> workShopIds, DateTime beginDateTime, DateTime EndDateTime)
        {
            IInspectCommonService service = MFGServiceFactory.GetService<IInspectCommonService>(ctx);

            try
            {
                // orgIds and workShopIds are passed as separate lists, and any pairing between
                // them is left to the service.
                return service.GetWorkShopDefectInfo(ctx, orgIds, workShopIds, beginDateTime, EndDateTime);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据指定物料查询已关联对应物料检验方案
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="materialIds">物料内码集合</param>
        /// <param name="isShareType">共享类型</param>
        public static DynamicObjectCollection GetQcSchemeInfoByMaterial(Context ctx, List<long> materialIds, bool isShareType)
        {
            IInspectCommonService service = MFGServiceFactory.GetService<IInspectCommonService>(ctx);

            try
            {
                // isShareType is forwarded unchanged; this is the only scheme lookup here that
                // takes a flag.
                return service.GetQcSchemeInfoByMaterial(ctx, materialIds, isShareType);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据物料组查询已关联对应物料组检验方案
        /// </summary>
        public static DynamicObjectCollection GetQcSchemeInfoByMaterialGroup(Context ctx, List<long> materialGroupIds)
        {
            IInspectCommonService service = MFGServiceFactory.GetService<IInspectCommonService>(ctx);

            try
            {
                // Takes only group ids, with no share-type flag, and returns the service's
                // collection directly.
                return service.GetQcSchemeInfoByMaterialGroup(ctx, materialGroupIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
