/*
 * Reads inspection-type condition data through IInspectTypeValService. Two methods return an
 * IOperationResult of fit conditions for a bill kind, and one returns a validation collection
 * driven by a boolean flag. Each gets the service for the context, calls it once and closes it in
 * a finally block.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.BusinessFlow;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.QM;
using Kingdee.K3.MFG.Contracts.QM.RuleEngine;

namespace Kingdee.K3.MFG.ServiceHelper.QM
{
    /// <summary>
    /// All members are static and share no fields, so calls can be made in any order.
    /// </summary>
    public class InspectTypeValServiceHelper
    {
        /// <summary>
        /// 获取MO汇报单指令BOS条件列表
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static IOperationResult GetAllMoRptsFitConditions(Context ctx)
        {
            var typeValService = MFGServiceFactory.GetService<IInspectTypeValService>(ctx);
            try
            {
                // Takes only the context, so which conditions apply is decided by the service, and
                // its IOperationResult is returned unchanged.
                return typeValService.GetAllMoRptsFitConditions(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(typeValService);
            }
        }
        /// <summary>
        ///  获取收料单指令BOS条件列表
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static IOperationResult GetAllReceiveBillFitConditions(Context ctx)
        {
            var typeValService = MFGServiceFactory.GetService<IInspectTypeValService>(ctx);
            try
            {
                return typeValService.GetAllReceiveBillFitConditions(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(typeValService);
            }
        }

        /// <summary>
        /// 收料单检验判定时条件验证
        /// </summary>
        /// <returns></returns>
        public static DynamicObjectCollection GetAllReceiveBillValidate(Context ctx, bool newValue)
        {
            var typeValService = MFGServiceFactory.GetService<IInspectTypeValService>(ctx);
            try
            {
                // newValue is passed straight through; this helper gives the flag no meaning of
                // its own.
                return typeValService.GetAllReceiveBillValidate(ctx, newValue);
            }
            finally
            {
                MFGServiceFactory.CloseService(typeValService);
            }
        }

    }
}
