/*
 * Entry points for the reservation steps: reading supply data and production material-list data,
 * finding reservation links, converting units, recalculating quantities from an order quantity,
 * updating the reserve type and finding supplier-side data. Every method follows one pattern. It
 * gets an ISubReqOrderReserveService for the context from MFGServiceFactory and passes its
 * arguments to the service method of the same name. It then closes the service in finally, so the
 * service is released even when the call throws. No state is held here between calls.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.BD;
using Kingdee.K3.Core.MFG.SUB.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SUB;

namespace Kingdee.K3.MFG.ServiceHelper.SUB
{
    /// <summary>
    /// 预留
    /// </summary>
    public class SubReqOrderReserveServiceHelper
    {
        /// <summary>
        /// [2.3.1]获取委外物料供应数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="queryOption">查询条件</param>
        /// <returns></returns>
        public static IOperationResult GetSubDatas(Context ctx, SubReserveOption queryOption)
        {
            // The two queries driven by SubReserveOption return the service's IOperationResult
            // rather than a plain collection, so callers unpack the data from that result.
            ISubReqOrderReserveService service = MFGServiceFactory.GetSubReqOrderReserveService(ctx);
            try
            {
                return service.GetSubDatas(ctx, queryOption);
            }
            finally
            {
                // Because the close is in finally, an exception from GetSubDatas still releases
                // the service before it reaches the caller.
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// [2.3.2]获取生产用料清单数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="queryOption">查询条件</param>
        /// <returns></returns>
        public static IOperationResult GetPPBomDatas(Context ctx, SubReserveOption queryOption)
        {
            ISubReqOrderReserveService service = MFGServiceFactory.GetSubReqOrderReserveService(ctx);
            try
            {
                // This takes the same SubReserveOption type as GetSubDatas, so one option object
                // can drive both the supply query and the material-list query.
                return service.GetPPBomDatas(ctx, queryOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// [2.3.3.1]通过生产用料清单获取预留信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="ppbomEntryIds">生产用料清单的ID集合</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetReserveLinkDatas(Context ctx, List<string> ppbomEntryIds)
        {
            ISubReqOrderReserveService service = MFGServiceFactory.GetSubReqOrderReserveService(ctx);
            try
            {
                // The IDs are strings here, while GetPPBomEntryDatas and UpdatePPBomReserveType
                // take long IDs, so callers must convert between the two forms.
                return service.GetReserveLinkDatas(ctx, ppbomEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// [2.3.3.2]通过供应数据获取预留信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="supplyDatas">供应数据（物料最小管理明细）</param>
        /// <returns></returns>
        public static List<DynamicObject> GetReserveLinkDatasBySupplyData(Context ctx, List<DynamicObject> supplyDatas)
        {
            ISubReqOrderReserveService service = MFGServiceFactory.GetSubReqOrderReserveService(ctx);
            try
            {
                // This overload sends only the supply data to the service; the overload below also
                // passes on ppbomDatas.
                return service.GetReserveLinkDatasBySupplyData(ctx, supplyDatas);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// [2.3.3.2]通过供应数据获取预留信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="supplyDatas">供应数据（物料最小管理明细）</param>
        /// <param name="ppbomDatas">生产用料清单明细</param>
        /// <returns></returns>
        public static List<DynamicObject> GetReserveLinkDatasBySupplyData(Context ctx, List<DynamicObject> supplyDatas, List<DynamicObject> ppbomDatas)
        {
            ISubReqOrderReserveService service = MFGServiceFactory.GetSubReqOrderReserveService(ctx);
            try
            {
                // The method name matches the single-argument overload, but the compiler picks the
                // service's three-argument form here from the extra ppbomDatas parameter.
                return service.GetReserveLinkDatasBySupplyData(ctx, supplyDatas, ppbomDatas);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// [2.3.4]通过供应数据获取预留数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="supplyDatas">供应数据</param>
        /// <returns></returns>
        public static List<DynamicObject> GetNeedDatasBySupplyData(Context ctx, List<DynamicObject> supplyDatas)
        {
            ISubReqOrderReserveService service = MFGServiceFactory.GetSubReqOrderReserveService(ctx);
            try
            {
                // This takes the same kind of supply-data list as GetReserveLinkDatasBySupplyData
                // but calls a different service method, and it returns that method's list
                // unchanged.
                return service.GetNeedDatasBySupplyData(ctx, supplyDatas);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// [2.3.5]取生产用料清单的单位换算关系
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="ppbomDatas">生产用料清单数据</param>
        /// <param name="isForward">是否是正向换算关系（true：生产用料清单到物料基本计量单位，false：生产用料清单到库存单位）</param>
        /// <returns></returns>
        public static Dictionary<long, UnitConvert> GetPPUnitConvertRateList(Context ctx, List<DynamicObject> ppbomDatas, bool isForward)
        {
            ISubReqOrderReserveService service = MFGServiceFactory.GetSubReqOrderReserveService(ctx);
            try
            {
                // isForward is passed through untouched. The returned dictionary is keyed by long,
                // and the service decides which ID serves as the key.
                return service.GetPPUnitConvertRateList(ctx, ppbomDatas, isForward);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// [2.3.6.1]查询生产用料清单表体数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="ppbomEntryIds">表体ID</param>
        /// <returns></returns>
        public static List<DynamicObject> GetPPBomEntryDatas(Context ctx, List<long> ppbomEntryIds)
        {
            ISubReqOrderReserveService service = MFGServiceFactory.GetSubReqOrderReserveService(ctx);
            try
            {
                // Each row in the result has the DynamicObject type that CalNeedQty, CalStdQty and
                // CalMustQty accept as their material-list argument.
                return service.GetPPBomEntryDatas(ctx, ppbomEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// [2.3.6.2]通过委外订单数量重新计算需求数量
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="ppbomData">生产用料清单单据数据包</param>
        /// <param name="reqQty">委外订单数量</param>
        /// <returns></returns>
        public static decimal CalNeedQty(Context ctx, DynamicObject ppbomData, decimal reqQty)
        {
            ISubReqOrderReserveService service = MFGServiceFactory.GetSubReqOrderReserveService(ctx);
            try
            {
                // reqQty is passed on as given, and a zero or negative quantity is not rejected
                // here, so the result for it depends entirely on the service. Each of the three
                // Cal methods gets its own service, so recalculating all three quantities for one
                // row opens and closes three services in turn.
                return service.CalNeedQty(ctx, ppbomData, reqQty);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// [2.3.6.3]通过委外订单数量重新计算标准数量
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="ppbomData">生产用料清单单据数据包</param>
        /// <param name="reqQty">委外订单数量</param>
        /// <returns></returns>
        public static decimal CalStdQty(Context ctx, DynamicObject ppbomData, decimal reqQty)
        {
            ISubReqOrderReserveService service = MFGServiceFactory.GetSubReqOrderReserveService(ctx);
            try
            {
                // The inputs are the same as for CalNeedQty; only the service method that computes
                // the figure is different.
                return service.CalStdQty(ctx, ppbomData, reqQty);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// [2.3.6.4]通过委外订单数量重新计算必备数量
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="ppbomData">生产用料清单单据数据包</param>
        /// <param name="reqQty">委外订单数量</param>
        /// <returns></returns>
        public static decimal CalMustQty(Context ctx, DynamicObject ppbomData, decimal reqQty)
        {
            ISubReqOrderReserveService service = MFGServiceFactory.GetSubReqOrderReserveService(ctx);
            try
            {
                // The inputs are again the same as for CalNeedQty and CalStdQty, and the decimal
                // comes back as the service computed it.
                return service.CalMustQty(ctx, ppbomData, reqQty);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// [2.3.7.1]将生产用料清单的预留类型设为根据量预留
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="ppbomEntryIds">生产用料清单的ID集合</param>
        public static void UpdatePPBomReserveType(Context ctx, List<long> ppbomEntryIds)
        {
            ISubReqOrderReserveService service = MFGServiceFactory.GetSubReqOrderReserveService(ctx);
            try
            {
                // There is no return value. Success shows only as the absence of an exception, and
                // any exception still passes through the finally block below before reaching the
                // caller.
                service.UpdatePPBomReserveType(ctx, ppbomEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// [2.3.8.1]通过生产用料清单数据包找到其来料的投料明细项数据，来料指向供应商来料
        /// </summary>
        /// <param name="ppbomDatas">生产用料清单数据包</param>
        /// <param name="ctx">上下文</param>
        /// <returns></returns>
        public static List<DynamicObject> GetSupWipStkDatas(Context ctx, List<DynamicObject> ppbomDatas)
        {
            ISubReqOrderReserveService service = MFGServiceFactory.GetSubReqOrderReserveService(ctx);
            try
            {
                return service.GetSupWipStkDatas(ctx, ppbomDatas);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// [2.3.8.2]通过生产用料清单数据包找到对应的供应商
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="ppbomIds">生产用料清单ID集合</param>
        /// <returns></returns>
        public static List<long> GetSupplierIds(Context ctx, List<long> ppbomIds)
        {
            ISubReqOrderReserveService service = MFGServiceFactory.GetSubReqOrderReserveService(ctx);
            try
            {
                // This takes material-list IDs as longs and returns supplier IDs as longs; the
                // order and any duplicates in the result are whatever the service produces.
                return service.GetSupplierIds(ctx, ppbomIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// [2.3.9]通过生产用料清单信息获取生产用料清单数据包
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="ppbomDatas">生产bom数据包</param>
        /// <returns></returns>
        public static List<DynamicObject> GetMrpPPBomDatas(Context ctx, List<DynamicObject> ppbomDatas)
        {
            ISubReqOrderReserveService service = MFGServiceFactory.GetSubReqOrderReserveService(ctx);
            try
            {
                // The returned list is the service's result, handed back without change.
                return service.GetMrpPPBomDatas(ctx, ppbomDatas);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
