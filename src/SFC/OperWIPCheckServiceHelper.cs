/*
 * Wraps IOperWIPCheckService for a work-in-process check: reading operation info from operation
 * plans, querying body detail rows, and building and saving check-result bills. The parameter and
 * return types fit into a chain. GetOpInfoColls returns the collection GetSubEntrys takes,
 * GetSubEntrys returns rows CreateCheckBill accepts, and CreateCheckBill returns the list
 * SaveCheckBill saves. Each method can still be called on its own. Every call gets its own service
 * via MFGServiceFactory.GetService and closes it in finally.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.CommonFilter;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using System.Collections.Generic;
using Kingdee.K3.MFG.Contracts.SFC;

namespace Kingdee.K3.MFG.ServiceHelper.SFC
{
    public class OperWIPCheckServiceHelper
    {
        /// <summary>
        /// 读取工序计划工序信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="filterParam"></param>
        /// <param name="checkWippedData"></param>
        /// <param name="customizeFilter"></param>
        public static DynamicObjectCollection GetOpInfoColls(Context ctx,
            FilterParameter filterParam,
            bool checkWippedData,
            string customizeFilter)
        {
            // customizeFilter is a raw string sent alongside filterParam. This helper does not
            // merge or check the two.
            IOperWIPCheckService service = MFGServiceFactory.GetService<IOperWIPCheckService>(ctx);
            try
            {
                return service.GetOpInfoColls(ctx, filterParam, checkWippedData, customizeFilter);
            }
            finally
            { MFGServiceFactory.CloseService(service); }
        }

        /// <summary>
        /// 查询单据体明细
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="opInfoColls"></param>
        /// <param name="checkTranInQty"></param>
        /// <param name="checkMtrl"></param>
        public static List<DynamicObject> GetSubEntrys(Context ctx, DynamicObjectCollection opInfoColls, bool checkTranInQty, bool checkMtrl)
        {
            IOperWIPCheckService service = MFGServiceFactory.GetService<IOperWIPCheckService>(ctx);
            try
            {
                // checkTranInQty and checkMtrl are bools here but strings in CreateCheckBill, so
                // callers moving from one step to the next convert the values themselves.
                return service.GetSubEntrys(ctx, opInfoColls, checkTranInQty, checkMtrl);
            }
            finally
            { MFGServiceFactory.CloseService(service); }
        }

        /// <summary>
        /// 创建盘点结果单
        /// </summary>
        /// <param name="ctx"></param>
        public static List<DynamicObject> CreateCheckBill(
            Context ctx,
            FilterParameter filterParam,
            IEnumerable<DynamicObject> subEntryColls,
            string realWIPDefVal,
            string checkTranInQty,
            string checkMtrl,
            bool isAllCheck,
            string yearMonth = "",
            int rowLimit = 0)
        {
            IOperWIPCheckService service = MFGServiceFactory.GetService<IOperWIPCheckService>(ctx);
            try
            {
                // yearMonth defaults to an empty string and rowLimit to 0. Both reach the service
                // unchanged, so what those defaults mean is decided there.
                return service.CreateCheckBill(ctx, filterParam, subEntryColls, realWIPDefVal, checkTranInQty, checkMtrl, isAllCheck, yearMonth, rowLimit);
            }
            finally
            { MFGServiceFactory.CloseService(service); }
        }

        /// <summary>
        /// 保存盘点结果单
        /// </summary>
        /// <param name="ctx"></param>
        public static DynamicObject[] SaveCheckBill(Context ctx, FormMetadata metadata, List<DynamicObject> bills)
        {
            IOperWIPCheckService service = MFGServiceFactory.GetService<IOperWIPCheckService>(ctx);
            try
            {
                // Takes the List produced by CreateCheckBill together with the form metadata, and
                // returns the service's array as is.
                return service.SaveCheckBill(ctx, metadata, bills);
            }
            finally
            { MFGServiceFactory.CloseService(service); }
        }
    }
}
