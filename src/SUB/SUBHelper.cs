/*
 * Thin static wrappers that let callers reach the return-material and common services without
 * managing service lifetime. Each method asks MFGServiceFactory for a service bound to the given
 * context and passes its arguments unchanged to the service method of the same name. It then
 * returns that method's result and closes the service in a finally block, so the service is
 * released whether the call returns or throws. No state is kept between calls, so the methods can
 * be called in any order, and each call gets and releases its own service.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.Enums;
using Kingdee.BOS.Core.Metadata.DataEntitySet;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SUB;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.SUB
{
    /// <summary>
    /// 委外返料服务类
    /// </summary>
    public static class SUBReturnMtrServiceHelper
    {
        /// <summary>
        /// 获取委外返料单单据体数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="lstFid">生产通知单ID列表</param>
        /// <returns>委外返料单单据体数据</returns>
        public static DynamicObjectCollection GetReturnMtrlEntryData(Context ctx, List<long> lstFid)
        {
            // The service is obtained before the try. If the factory itself throws, there is
            // nothing to close and the exception goes straight to the caller.
            ISUBReturnMtrService service = MFGServiceFactory.GetSUBReturnMtrService(ctx);
            try
            {
                // The collection comes straight from the service with no filtering, copying or
                // null check here, so an empty ID list gets whatever the service returns for it.
                return service.GetReturnMtrlEntryData(ctx, lstFid);
            }
            finally
            {
                // This runs both on a normal return and on an exception from the call above, so a
                // failed query still releases the service before the exception goes on to the
                // caller.
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取委外返料单单据体数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="lsKeyId">生产通知单ID列表</param>
        /// <param name="allowDocStatus">允许的单据状态，默认为null，不进行单据状态的过滤</param>
        /// <returns>委外返料单单据体数据</returns>
        public static DynamicObjectCollection GetReturnDocStatus(Context ctx, List<long> lsKeyId, List<BOSEnums.Enu_BillStatus> allowDocStatus = null)
        {
            ISUBReturnMtrService service = MFGServiceFactory.GetSUBReturnMtrService(ctx);
            try
            {
                // allowDocStatus is passed on as given, including the default null, so the
                // filtering rule lives entirely in the service.
                return service.GetReturnDocStatus(ctx, lsKeyId, allowDocStatus);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据委外订单表体ID找红字退料表体ID
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="subEntryList">委外订单表体ID列表</param>
        /// <returns>委外返料单ID和表体ID</returns>
        public static DynamicObjectCollection GetRetEntryIdsBySubEntryIds(Context ctx, List<long> subEntryList)
        {
            ISUBReturnMtrService service = MFGServiceFactory.GetSUBReturnMtrService(ctx);
            try
            {
                return service.GetRetEntryIdsBySubEntryIds(ctx, subEntryList);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据委外订单表体ID找红字退料表体ID
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="subEntryList">委外订单表体ID列表</param>
        /// <returns>委外返料单ID和表体ID</returns>
        public static DynamicObjectCollection GetRetEntryIdsBySubEntryIdsForTransfer(Context ctx, List<long> subEntryList)
        {
            ISUBReturnMtrService service = MFGServiceFactory.GetSUBReturnMtrService(ctx);
            try
            {
                // The input is the same as for GetRetEntryIdsBySubEntryIds, but the call goes to
                // the service's ForTransfer method; the two wrappers differ only in which service
                // method runs.
                return service.GetRetEntryIdsBySubEntryIdsForTransfer(ctx, subEntryList);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据返料单数据包列表获得生产用料清单数据包列表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="returnEntryDatas"></param>
        /// <param name="returnData"></param>
        /// <returns></returns>
        public static List<DynamicObject> GetPPBOMDatasByReturnData(Context ctx, List<DynamicObject> returnEntryDatas, DynamicObject returnData)
        {
            ISUBReturnMtrService service = MFGServiceFactory.GetSUBReturnMtrService(ctx);
            try
            {
                // The entry list and the header object are handed over together, and the service
                // decides how they combine into the returned list.
                return service.GetPPBOMDatasByReturnData(ctx, returnEntryDatas, returnData);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
    /// <summary>
    /// Wrappers for general lookups, built the same way as SUBReturnMtrServiceHelper: one service
    /// from the factory per call, closed in finally. GetPureDecimalGcb uses the generic common
    /// service instead of ISUBCommonService.
    /// </summary>
    public static class SUBCommonServiceHelper
    {
        /// <summary>
        /// 获取物料的默认供应商
        /// </summary>
        public static long GetDefaultMaterialVendor(Context ctx, long useOrgId, long materialId)
        {
            ISUBCommonService service = MFGServiceFactory.GetSUBCommonService(ctx);
            try
            {
                // useOrgId and materialId pass through unchanged, and the returned vendor ID is
                // exactly what the service reports.
                return service.GetDefaultMaterialVendor(ctx, useOrgId, materialId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 保留小数点后所有数值，并返回两个数之间的公分母值
        /// </summary>
        public static void GetPureDecimalGcb(Context ctx, decimal dec1, decimal dec2, out decimal num1, out decimal num2)
        {
            // Both outputs are set to 0 first because they are passed by ref below, and C#
            // requires a ref argument to be definitely assigned. If the service leaves them
            // untouched, the caller gets 0 for both.
            num1 = 0m;
            num2 = 0m;
            // Unlike the other methods in this class, this one asks the factory for
            // ICommonService, and the call below gets no context, only the two decimals and the
            // two result slots.
            ICommonService service = MFGServiceFactory.GetCommonService(ctx);
            try
            {
                service.GetPureDecimalGcb(dec1, dec2, ref num1, ref num2);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据委外申请单ID获取采购信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="billID"></param>
        /// <param name="billSeq"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetPurInfoBySebReq(Context ctx, List<string> billID, List<long> billSeq)
        {
            ISUBCommonService service = MFGServiceFactory.GetSUBCommonService(ctx);
            try
            {
                // billID and billSeq are passed on as two separate lists, and any pairing between
                // their elements is left to the service.
                return service.GetPurInfoBySebReq(ctx, billID, billSeq);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判断某个单据是否被用来做了直接转单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="entryIds"></param>
        /// <param name="tableName"></param>
        /// <param name="tableNameB"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetEntryIsForTansfer(Context ctx, List<long> entryIds, string tableName, string tableNameB)
        {
            ISUBCommonService service = MFGServiceFactory.GetSUBCommonService(ctx);
            try
            {
                // Both table names reach the service as plain strings, with no change made to them
                // here.
                return service.GetEntryIsForTansfer(ctx, entryIds, tableName, tableNameB);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
