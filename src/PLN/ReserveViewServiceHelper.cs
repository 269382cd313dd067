/*
 * Forwards reserve-view requests to an IReserveViewService obtained from MFGServiceFactory. These
 * cover supply-organization lookup, validation of view and edit data, write-back of reserve types,
 * and collection of supply and demand bill ids for an MRP calculation bill. Each method resolves
 * the service, passes its arguments through unchanged and closes the service in a finally block,
 * so the service is released on both return and exception. No state is kept between calls.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.BusinessFlow.ReserveLogic;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm.DataEntity;
using static Kingdee.K3.Core.MFG.EnumConst.Enums;
using Kingdee.K3.Core.MFG.PLN.Reserved;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
    /// <summary>
    /// 预留视图服务类，针对预留视图进行数据处理
    /// </summary>
    public static class ReserveViewServiceHelper
    {
        /// <summary>
        /// 根据需求业务组织查询供应组织
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="lstDemandOrg">需求获取组织</param>
        /// <returns>供应业务组织对应数据</returns>
        public static Dictionary<long, List<long>> GetSupplyOrgByBizRelation(Context ctx, List<long> lstDemandOrg)
        {
            // Resolved before the try, so a failed lookup never reaches CloseService. The returned
            // dictionary is whatever the service builds for the given demand organizations.
            var service = MFGServiceFactory.GetService<IReserveViewService>(ctx);
            try
            {
                return service.GetSupplyOrgByBizRelation(ctx, lstDemandOrg);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 预留视图数据校验
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="lstViewData">视图数据</param>
        /// <returns>预留校验操作结果</returns>
        public static IOperationResult ReserveViewDataValidation(Context ctx, List<DynamicObject> lstViewData)
        {
            var service = MFGServiceFactory.GetService<IReserveViewService>(ctx);
            try
            {
                // The validation outcome comes back as an IOperationResult, so callers inspect the
                // returned result rather than relying on an exception to learn it.
                return service.ReserveViewDataValidation(ctx, lstViewData);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 预留编辑页面数据校验
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="lstEditData">编辑数据</param>
        /// <returns>操作结果</returns>
        public static IOperationResult ReserveEditDataValidation(Context ctx, List<DynamicObject> lstEditData)
        {
            var service = MFGServiceFactory.GetService<IReserveViewService>(ctx);
            try
            {
                // Edit-page data has its own validation entry point, separate from the view-data
                // validation above.
                return service.ReserveEditDataValidation(ctx, lstEditData);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 预留操作回写表体预留类型
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="businessinfo">需要回写的元数据表</param>
        /// <param name="reserveTypeField">预留类型字段</param>
        /// <param name="lstBillInfo">数据集合</param>
        /// <param name="reserveTypeVlue">回写的预留类型</param>
        public static void WriteBackReserveTypeFild(Context ctx, BusinessInfo businessinfo, string reserveTypeField, List<OriBillInfo> lstBillInfo, PLN_ReserveModel.Enu_ReserveType reserveTypeVlue)
        {
            var service = MFGServiceFactory.GetService<IReserveViewService>(ctx);
            try
            {
                // Void call: a failed write-back surfaces only as an exception, which propagates
                // after the finally block closes the service.
                service.WriteBackReserveTypeFild(ctx, businessinfo, reserveTypeField, lstBillInfo, reserveTypeVlue);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 根据指定的键值修改对单据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="businessinfo">需要回写的元数据表</param>
        /// <param name="materialKey">物料字段键值</param>
        /// <param name="reserveTypeKey">预留类型键值</param>
        /// <param name="releaseRowInfos">需要修改的集合</param>
        public static void WriteBackReserveTypeByMtrl(Context ctx, BusinessInfo businessinfo, string materialKey, string reserveTypeKey, List<ReleaseRowInfo> releaseRowInfos)
        {
            var service = MFGServiceFactory.GetService<IReserveViewService>(ctx);
            try
            {
                // Unlike WriteBackReserveTypeFild, this takes a material field key and
                // ReleaseRowInfo rows instead of OriBillInfo rows and a fixed enum value.
                service.WriteBackReserveTypeByMtrl(ctx, businessinfo, materialKey, reserveTypeKey, releaseRowInfos);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 下推计算单获取计划供需单据内码信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="mrpCalBill">MRP计算单</param>
        /// <returns>单据信息</returns>
        public static Dictionary<string, Dictionary<string, string>> GetSupplyDemBillInfo(Context ctx, DynamicObject mrpCalBill)
        {
            var service = MFGServiceFactory.GetService<IReserveViewService>(ctx);
            try
            {
                // The nested dictionary is returned as the service builds it. This helper neither
                // fills gaps nor checks keys.
                return service.GetSupplyDemBillInfo(ctx, mrpCalBill);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
