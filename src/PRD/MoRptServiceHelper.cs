/*
 * Groups the IMoRptService calls behind static methods. Each method gets the service from
 * GetMoRptService for the supplied context, forwards every argument (including the optional ones)
 * in the same order, and closes the service in finally. Most methods return a
 * DynamicObjectCollection; one returns a list of entry ids and one returns a dictionary from long
 * keys to DateTime values. Calls are independent and share no state, so they can be made in any
 * order.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.Enums;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PRD;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    public static class MoRptServiceHelper
    {
        /// <summary>
        /// 获取生产汇报单明细
        /// </summary>
        /// <param name="ctx">执行上下文</param>
        /// <param name="lstFid">生产汇报单FID</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetMoRptEntryData(
            Context ctx,
            List<long> lstFid)
        {
            // The service is fetched outside try; if GetMoRptService throws, there is nothing to
            // close and the finally is skipped.
            IMoRptService service = MFGServiceFactory.GetMoRptService(ctx);
            try
            {
                // lstFid holds header ids; the rows returned are whatever the service builds for
                // them, with no paging or filtering added here.
                return service.GetMoRptEntryData(ctx, lstFid);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 查询生产汇报单单据状态
        /// <param name="ctx">上下文</param>
        /// <param name="lsKeyId">生产汇报单Id</param>
        /// <param name="allowDocStatus">允许的单据状态</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetMoRptDocStatus(Context ctx, List<long> lsKeyId, List<BOSEnums.Enu_BillStatus> allowDocStatus = null)
        {
            IMoRptService service = MFGServiceFactory.GetMoRptService(ctx);
            try
            {
                // allowDocStatus defaults to null and is passed on as null when omitted; what a
                // null filter means is left to the service, not decided here.
                return service.GetMoRptDocStatus(ctx, lsKeyId, allowDocStatus);
            }
            finally {
                MFGServiceFactory.CloseService(service);
            }
            
        }

        #region 条码中用到
        /// <summary>
        /// 获取序列号信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="materialIds">产品Id</param>
        /// <param name="serialNos">序列号</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetMoRptSerialNos(Context ctx, List<long> materialIds,
            List<string> serialNos)
        {
            IMoRptService service = MFGServiceFactory.GetMoRptService(ctx);
            try
            {
                // materialIds and serialNos are independent lists; this helper does not align them
                // by index or check that either one is non-empty.
                return service.GetMoRptSerialNos(ctx, materialIds, serialNos);
            }
            finally {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取序列号信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="orgId">组织Id</param>
        /// <param name="serialNos">序列号</param>
        /// <param name="materialIds">产品Id</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSerialStatus(Context ctx, List<long> orgId, List<string> serialNos, List<long> materialIds)
        {
            IMoRptService service = MFGServiceFactory.GetMoRptService(ctx);
            try
            {
                // Argument order differs from GetMoRptSerialNos: org ids come first, then serial
                // numbers, then material ids, and the service receives them in exactly this order.
                return service.GetSerialStatus(ctx, orgId, serialNos,materialIds);
            }
            finally {
                MFGServiceFactory.CloseService(service);
            }
        }
        
        /// <summary>
        /// 通过生产订单分录内码查询汇报单分录内码
        /// <param name="ctx"></param>
        /// <param name="lstMoEntryId"></param>
        /// <param name="isMoeId"></param>
        /// <returns></returns>
        public static List<long> GetMoRptEntryIdsByMoEntryId(Context ctx, List<long> lstMoEntryId, bool isMoeId = true)
        {
            IMoRptService service = MFGServiceFactory.GetMoRptService(ctx);
            try
            {
                // isMoeId defaults to true, so callers that omit it get that mode; the flag is
                // passed on without being interpreted here.
                return service.GetMoRptEntryIdsByMoEntryId(ctx, lstMoEntryId, isMoeId);
            }
            finally {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion 



        #region 序列号查询
        /// <summary>
        /// 获取序列号信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="orgId">组织Id</param>
        /// <param name="serialNos">序列号</param>
        /// <param name="materialIds">产品Id</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSerialStatusFromArchivedSerial(Context ctx, List<long> orgId, List<string> serialNos, List<long> materialIds)
        {
            IMoRptService service = MFGServiceFactory.GetMoRptService(ctx);
            try
            {
                // Takes the same parameters in the same order as GetSerialStatus and differs from
                // it only in the service method invoked.
                return service.GetSerialStatusFromArchivedSerial(ctx, orgId, serialNos, materialIds);
            }
            finally {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取序列号信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="orgId">组织Id</param>
        /// <param name="materialIds">产品Id</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSerialStatusByMaAndOrg(Context ctx, List<long> orgId, List<long> materialIds)
        {
            IMoRptService service = MFGServiceFactory.GetMoRptService(ctx);
            try
            {
                // No serial-number list is passed here, only the org ids and material ids, in that
                // order.
                return service.GetSerialStatusByMaAndOrg(ctx, orgId, materialIds);
            }
            finally {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取序列号信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="orgId">组织Id</param>
        /// <param name="materialIds">产品Id</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSerialStatusFromArchivedSerialByMaOrg(Context ctx, List<long> orgId, List<long> materialIds)
        {
            IMoRptService service = MFGServiceFactory.GetMoRptService(ctx);
            try
            {
                // Relates to GetSerialStatusByMaAndOrg as GetSerialStatusFromArchivedSerial
                // relates to GetSerialStatus: identical arguments, different service method.
                return service.GetSerialStatusFromArchivedSerialByMaOrg(ctx, orgId, materialIds);
            }
            finally {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过生产汇报单分录内码查询汇报关联的检验单检验结束日期
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moRptEntryIds">生产汇报单分录内码</param>
        public static Dictionary<long, DateTime> GetRelateInspectEndDateInfo(Context ctx, List<long> moRptEntryIds)
        {
            IMoRptService service = MFGServiceFactory.GetMoRptService(ctx);
            try
            {
                // The dictionary maps long keys to DateTime values and is returned exactly as the
                // service built it; this helper adds no keys for ids the service leaves out.
                return service.GetRelateInspectEndDateInfo(ctx, moRptEntryIds);
            }
            finally{
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 从PRD_SerialMaster表中获取序列号信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="orgId">组织Id</param>
        /// <param name="materialIds">产品Id</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSerialInfoFromPrdSerialMaster(Context ctx, List<long> orgId, List<long> materialIds)
        {
            IMoRptService service = MFGServiceFactory.GetMoRptService(ctx);
            try
            {
                // Forwards org ids and then material ids, matching the parameter order of
                // GetSerialStatusByMaAndOrg.
                return service.GetSerialInfoFromPrdSerialMaster(ctx, orgId, materialIds);
            }
            finally {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取序列号信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="orgId">组织Id</param>
        /// <param name="serialNos">序列号</param>
        /// <param name="materialIds">产品Id</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSerialInfoForPrdTrace(Context ctx, List<long> orgId, List<string> serialNos, List<long> materialIds)
        {
            IMoRptService service = MFGServiceFactory.GetMoRptService(ctx);
            try
            {
                // Takes the same three lists in the same order as GetSerialStatus, so a call site
                // can switch between the two without reordering its arguments.
                return service.GetSerialInfoForPrdTrace(ctx, orgId, serialNos, materialIds);
            }
            finally {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion
    }
}
