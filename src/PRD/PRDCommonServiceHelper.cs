/*
 * Exposes two ICommonService calls obtained from GetCommonService, each closing the service in
 * finally. GetPureDecimalGcb adapts a ref-based service signature to out parameters.
 * GetEntryIsForTansfer forwards an id list and two table names and returns the rows the service
 * finds.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    public static class PRDCommonServiceHelper
    {
        /// <summary>
        /// 求最大公约数
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="dec1"></param>
        /// <param name="dec2"></param>
        /// <param name="num1"></param>
        /// <param name="num2"></param>
        public static void GetPureDecimalGcb(Context ctx,decimal dec1,decimal dec2,
            out decimal num1,out decimal num2)
        {
            // An out parameter cannot be passed by ref until it has been assigned, so both start
            // at zero; whatever the service writes through the ref arguments becomes the caller's
            // result.
            num1 = 0m;
            num2 = 0m;
            ICommonService service = MFGServiceFactory.GetCommonService(ctx);
            try
            {
                // ctx is used only to obtain the service and is not passed to GetPureDecimalGcb
                // itself.
                service.GetPureDecimalGcb(dec1, dec2, ref num1, ref num2);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取放已转换单据的FSuborderEntryID
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="entryIds">FENTRYID集合</param>
        /// <param name="tableName">表名</param>
        /// <param name="tableNameB">表名B</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetEntryIsForTansfer(Context ctx, List<long> entryIds, 
            string tableName,string tableNameB  )
        {
            ICommonService service = MFGServiceFactory.GetCommonService(ctx);
            try
            {
                return service.GetEntryIsForTansfer(ctx, entryIds, tableName, tableNameB);
            }
            finally {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
