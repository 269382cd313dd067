/*
 * Forwards production reservation queries, quantity calculations and a reserve-type write-back to
 * an IMoReserveService from MFGServiceFactory. Each method opens a fresh service instance, calls
 * the member of the same name with its arguments unchanged, and closes the instance in finally, so
 * it is released on both return and exception. Nothing is cached between calls. As a result, each
 * quantity calculation opens and closes its own service, even when several are called back to back
 * on the same data.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PRD;
using Kingdee.K3.Core.BD;
using Kingdee.K3.Core.MFG.PRD.ParamOption;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    /// <summary>
    /// No fields and only static members; every method stands alone and can be called in any order.
    /// </summary>
    public class MoReserveServiceHelper
    {
        /// <summary>
        ///获取生产订单单据体数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="queryOption"></param>
        public static IOperationResult GetMoDatas(Context ctx, PrdReserveOption queryOption)
        {
            IMoReserveService service = MFGServiceFactory.GetMoReserveService(ctx);

            try
            {
                // The operation result comes from the service; the helper builds none and adds
                // nothing to it.
                return service.GetMoDatas(ctx, queryOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        ///获取生产用料清单数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="queryOption"></param>
        public static IOperationResult GetPPBomDatas(Context ctx, PrdReserveOption queryOption)
        {
            IMoReserveService service = MFGServiceFactory.GetMoReserveService(ctx);

            try
            {
                // Takes the same PrdReserveOption type as GetMoDatas; the two methods differ only
                // in the service member they call.
                return service.GetPPBomDatas(ctx, queryOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取预留关系数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ppbomEntryIds"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetReserveLinkDatas(Context ctx, List<string> ppbomEntryIds)
        {
            IMoReserveService service = MFGServiceFactory.GetMoReserveService(ctx);

            try
            {
                // ppbomEntryIds are strings here, while GetPPBomEntryDatas takes its entry ids as
                // longs; each list is forwarded in the type given.
                return service.GetReserveLinkDatas(ctx, ppbomEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据供应数据获取预留数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="supplyDatas"></param>
        /// <returns></returns>
        public static List<DynamicObject> GetReserveLinkDatasBySupplyData(Context ctx, List<DynamicObject> supplyDatas)
        {
            IMoReserveService service = MFGServiceFactory.GetMoReserveService(ctx);

            try
            {
                // This overload forwards only the supply rows. The three-argument overload below
                // also passes ppbomDatas, and each one calls the service overload with matching
                // parameters.
                return service.GetReserveLinkDatasBySupplyData(ctx, supplyDatas);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据供应数据获取预留数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="supplyDatas"></param>
        /// <param name="ppbomDatas"></param>
        /// <returns></returns>
        public static List<DynamicObject> GetReserveLinkDatasBySupplyData(Context ctx, List<DynamicObject> supplyDatas, List<DynamicObject> ppbomDatas)
        {
            IMoReserveService service = MFGServiceFactory.GetMoReserveService(ctx);

            try
            {
                // ppbomDatas is forwarded as given, even when null; the helper does not fall back
                // to the single-list overload.
                return service.GetReserveLinkDatasBySupplyData(ctx, supplyDatas, ppbomDatas);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据供应数据获取需求数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="supplyDatas"></param>
        /// <returns></returns>
        public static List<DynamicObject> GetNeedDatasBySupplyData(Context ctx, List<DynamicObject> supplyDatas)
        {
            IMoReserveService service = MFGServiceFactory.GetMoReserveService(ctx);

            try
            {
                // The supply rows are passed on without copying, and the returned list is the
                // service's own object.
                return service.GetNeedDatasBySupplyData(ctx, supplyDatas);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取用料清单辅单位换算信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="ppbomDatas">用料清单数据包</param>
        /// <param name="isForward">方向</param>
        /// <returns>各领料用料清单辅助换算信息</returns>
        public static Dictionary<long, UnitConvert> GetPPUnitConvertRateList(Context ctx, List<DynamicObject> ppbomDatas, bool isForward)
        {
            IMoReserveService service = MFGServiceFactory.GetMoReserveService(ctx);

            try
            {
                // The isForward flag is passed through untouched. The returned dictionary, keyed
                // by long, is the service's own object, handed back without change.
                return service.GetPPUnitConvertRateList(ctx, ppbomDatas, isForward);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据用料清单ID批量获取用料清单
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="ppbomEntryIds">BOM Ids</param>
        /// <returns></returns>
        public static List<DynamicObject> GetPPBomEntryDatas(Context ctx, List<long> ppbomEntryIds)
        {
            IMoReserveService service = MFGServiceFactory.GetMoReserveService(ctx);

            try
            {
                // The entry ids go to the service in one call, and the rows come back as a
                // List<DynamicObject> rather than a collection.
                return service.GetPPBomEntryDatas(ctx, ppbomEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 需求量计算
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ppbomData"></param>
        /// <param name="reqQty"></param>
        /// <returns></returns>
        public static decimal CalNeedQty(Context ctx, DynamicObject ppbomData, decimal reqQty)
        {
            IMoReserveService service = MFGServiceFactory.GetMoReserveService(ctx);

            try
            {
                // CalNeedQty, CalStdQty and CalMustQty share one signature and return a decimal
                // that the service computes from ppbomData and reqQty. For example, calling all
                // three for one row opens and closes three service instances.
                return service.CalNeedQty(ctx, ppbomData, reqQty);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 标准用量计算
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ppbomData"></param>
        /// <param name="reqQty"></param>
        /// <returns></returns>
        public static decimal CalStdQty(Context ctx, DynamicObject ppbomData, decimal reqQty)
        {
            IMoReserveService service = MFGServiceFactory.GetMoReserveService(ctx);

            try
            {
                // reqQty is forwarded as given; a zero or negative value is not checked here, and
                // the decimal result is returned unchanged.
                return service.CalStdQty(ctx, ppbomData, reqQty);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 必要用量计算
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ppbomData"></param>
        /// <param name="reqQty"></param>
        /// <returns></returns>
        public static decimal CalMustQty(Context ctx, DynamicObject ppbomData, decimal reqQty)
        {
            IMoReserveService service = MFGServiceFactory.GetMoReserveService(ctx);

            try
            {
                // The decimal is copied out of the call before the finally block closes the
                // service.
                return service.CalMustQty(ctx, ppbomData, reqQty);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 回写预留类型
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ppbomEntryIds"></param>
        public static void UpdatePPBomReserveType(Context ctx, List<long> ppbomEntryIds)
        {
            IMoReserveService service = MFGServiceFactory.GetMoReserveService(ctx);

            try
            {
                // A void write-back: nothing is returned, and any failure reaches the caller only
                // as an exception after the service has been closed.
                service.UpdatePPBomReserveType(ctx, ppbomEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取一级原材料用料清单数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ppbomDatas"></param>
        /// <returns></returns>
        public static List<DynamicObject> GetMrpPPBomDatas(Context ctx, List<DynamicObject> ppbomDatas)
        {
            IMoReserveService service = MFGServiceFactory.GetMoReserveService(ctx);

            try
            {
                // The input list of rows goes to the service as the same object, and a separate
                // list comes back from the service.
                return service.GetMrpPPBomDatas(ctx, ppbomDatas);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

    }
}
