/*
 * Forwards BOM batch-edit steps to an IBomBatchEditService from MFGServiceFactory. The steps are:
 * validating a filter object and an edit-content object, running and saving a simulation BOM,
 * reading calculation progress by compute id, releasing a run's results, and clearing data. Every
 * method opens a new service instance and closes it in finally, so this helper holds no state
 * between calls. Anything that links the steps, such as the computeId or the NetworkCtrlResult
 * list, must be kept by the caller and passed to each later call.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.NetworkCtrl;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Contracts.MFG.InforMessage;
using Kingdee.K3.Core.MFG.ENG.BomBatchEdit;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;

namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
    /// <summary>
    /// BOM批量编辑服务扩展类
    /// </summary>
    public static class BomBatchEditServiceHelper
    {
        /// <summary>
        /// 过滤条件校验
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="bbeFilterDataObject">过滤条件数据对象</param>
        /// <param name="option"></param>
        /// <returns></returns>
        public static IOperationResult ValidateBBEFilterDataObject(Context ctx, DynamicObject bbeFilterDataObject, OperateOption option)
        {
            IBomBatchEditService service = MFGServiceFactory.GetService<IBomBatchEditService>(ctx);
            try
            {
                // The service receives the same OperateOption the caller supplied. This method
                // adds no checks of its own and returns the service's IOperationResult as is.
                return service.ValidateBBEFilterDataObject(ctx, bbeFilterDataObject, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 编辑内容的校验
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="bbeEditChildContentDataObject">编辑内容数据对象</param>
        /// <param name="option"></param>
        /// <returns></returns>
        public static IOperationResult ValidateBBEEditChildContentDataObject(Context ctx, DynamicObject bbeEditChildContentDataObject, OperateOption option)
        {
            IBomBatchEditService service = MFGServiceFactory.GetService<IBomBatchEditService>(ctx);
            try
            {
                return service.ValidateBBEEditChildContentDataObject(ctx, bbeEditChildContentDataObject, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        #region 运行模拟BOM

        /// <summary>
        /// 运行模拟BOM
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="editDataObject"></param>
        /// <param name="option"></param>
        /// <returns></returns>
        public static IOperationResult RunSimulationBom(Context ctx, DynamicObject editDataObject, BomBatchEditOption option)
        {
            IBomBatchEditService service = MFGServiceFactory.GetService<IBomBatchEditService>(ctx);
            try
            {
                // The service's IOperationResult is returned without being inspected, and the
                // helper keeps no reference to editDataObject or option after the call.
                return service.RunSimulationBom(ctx, editDataObject, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 保存模拟BOM
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="simuBomIds"></param>
        /// <param name="option">批量编辑参数信息</param>
        /// <param name="networkCtrlResults"></param>
        /// <returns></returns>
        public static IOperationResult SaveSimulationBomResult(Context ctx, List<long> simuBomIds, BomBatchEditOption option, 
            List<NetworkCtrlResult> networkCtrlResults)
        {
            IBomBatchEditService service = MFGServiceFactory.GetService<IBomBatchEditService>(ctx);
            try
            {
                // Both the id list and the NetworkCtrlResult list go to the service unchanged;
                // this helper does not filter out empty or duplicate ids.
                return service.SaveSimulationBomResult(ctx, simuBomIds, option, networkCtrlResults);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The only input besides ctx is a computeId string, so the run being reported on is
        /// identified solely by that id. Each call, including repeated polling, opens and closes
        /// its own service instance.
        /// </summary>
        public static IOperationResult GetCalcProgressRate(Context ctx, string computeId)
        {
            IBomBatchEditService service = MFGServiceFactory.GetService<IBomBatchEditService>(ctx);
            try
            {
                return service.GetCalcProgressRate(ctx, computeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The NetworkCtrlResult list and the computeId are forwarded in one call, so the caller
        /// must still hold both for the run being released. The method returns nothing and reports
        /// no outcome.
        /// </summary>
        public static void ReleaseRunResult(Context ctx, List<NetworkCtrlResult> networkCtrlResults, string computeId)
        {
            IBomBatchEditService service = MFGServiceFactory.GetService<IBomBatchEditService>(ctx);
            try
            {
                service.ReleaseRunResult(ctx, networkCtrlResults, computeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// No argument is taken besides ctx, so what gets cleared is decided by the service from
        /// the context alone, and nothing is returned to the caller.
        /// </summary>
        public static void ClearDatas(Context ctx)
        {
            IBomBatchEditService service = MFGServiceFactory.GetService<IBomBatchEditService>(ctx);
            try
            {
                service.ClearDatas(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion
    }
}
