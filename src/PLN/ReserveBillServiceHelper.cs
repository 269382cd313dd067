/*
 * Forwards reserve-bill operations to an IReserveBillService proxy: releasing reserve links and
 * analyzing supply information. Each method acquires the proxy from MFGServiceFactory, makes one
 * call and closes the proxy in finally. The proxy is therefore released even when the service
 * throws, and the exception still reaches the caller.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm;
using Kingdee.K3.Core.MFG.PLN.Reserved;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
    public class ReserveBillServiceHelper
    {
        /// <summary>
        /// 标准库存预留关系释放服务
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ids">库存预留单ID集合</param>
        /// <param name="option">操作选项</param>
        /// <param name="isEntryid">ids传FENTRYID或FID标识</param>
        /// <returns>IOperationResult 的ValidationErrors属性为操作成功的记录ID标识集合</returns>
        public static IOperationResult ReleaseReserveLinkForReserveBill(Context ctx, List<long> ids, OperateOption option, bool isEntryid = true)
        {
            IReserveBillService service = MFGServiceFactory.GetService<IReserveBillService>(ctx);
            try
            {
                // isEntryid is forwarded as true when the caller omits it. ids and option are
                // passed without any checks.
                return service.ReleaseReserveLinkForReserveBill(ctx, ids, option, isEntryid);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 库存预留单计算供应影响信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="reserveBillSelRows">要算的信息</param>
        /// <param name="option">选项</param>
        /// <returns>因为单据有新增的可能，服务里面会清空选项日志服务，将选项的VariableValue置为{'重算的库存预留单ID列表' : []},返回值有三种:
        /// 1. IOperationResult.IsSuccess为false,则IOperationResult.ValidationErrors中包含遇到的错误，重算的库存预留单ID列表无效
        /// 2. IOperationResult.IsSuccess为true,其它属性无效
        /// 3. IOperationResult.IsSuccess为true,且存在IOperationResult.ValidationErrors记录,表明导致失败的单据，并可以在变量'重算的库存预留单ID列表'中取得重算的单据
        /// </returns>
        public static IOperationResult AnalysisSupplyInfoForReserveBill(Context ctx, List<ReserveBillSelRow> reserveBillSelRows, OperateOption option)
        {
            IReserveBillService service = MFGServiceFactory.GetService<IReserveBillService>(ctx);
            try
            {
                // The caller should read IsSuccess before ValidationErrors, since the doc comment
                // makes the meaning of those errors depend on the success flag. option is handed
                // on as received.
                return service.AnalysisSupplyInfoForReserveBill(ctx, reserveBillSelRows, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
