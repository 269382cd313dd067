/*
 * Forwards multi-schedule issue work to IMulScheduleIssueService, covering queries for schedule
 * and production order data and the generation of issue notices. Each method takes its own service
 * from MFGServiceFactory and closes it in a finally block, so the service is released on both
 * normal return and exception while any exception still reaches the caller. The static class holds
 * no state, so the MulScheduleIssueOption object is what carries settings between calls: the same
 * option type drives the schedule query, the filtered order query and notice generation.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.App.Core;
using Kingdee.BOS.Core;
using Kingdee.BOS.Core.Bill;
using Kingdee.BOS.Core.BusinessFlow;
using Kingdee.BOS.Core.BusinessRule;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Interaction;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.ElementService;
using Kingdee.BOS.Core.Metadata.EntityElement;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.Core.Metadata.FormElement;
using Kingdee.BOS.Core.Metadata.OperationElement;
using Kingdee.BOS.Core.Metadata.ServiceOperationElement;
using Kingdee.BOS.Core.Msg;
using Kingdee.BOS.Core.Organization;
using Kingdee.BOS.Core.SqlBuilder;
using Kingdee.BOS.DataEntity;
using Kingdee.BOS.Log;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using Kingdee.BOS.Orm.Utils;
using Kingdee.BOS.ServiceFacade;
using Kingdee.BOS.ServiceHelper;
using Kingdee.BOS.ServiceHelper.BusinessFlow;
using Kingdee.BOS.ServiceHelper.Deploy.Validation;
using Kingdee.BOS.ServiceHelper.Orm;
using Kingdee.BOS.Util;
using Kingdee.BOS.WebApi.ServicesStub;
using Kingdee.K3.Core.BD.ServiceArgs;
using Kingdee.K3.Core.MFG.ENG.ParamOption;
using Kingdee.K3.Core.MFG.ENG.ReqraisingSupplyCompute;
using Kingdee.K3.Core.MFG.PLN.ParamOption;
using Kingdee.K3.Core.MFG.PRD;
using Kingdee.K3.Core.MFG.PRD.ParamOption;
using Kingdee.K3.Core.MFG.PRD.PRDReport;
using Kingdee.K3.Core.MFG.SFC;
using Kingdee.K3.Core.MFG.SFS.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PRD;
using Kingdee.K3.MFG.ServiceHelper;
using Kingdee.K3.MFG.ServiceHelper.PRD;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    /// <summary>
    /// 多排程发料相关
    /// </summary>
    public static class MulScheduleIssueServiceHelper
    {
        /// <summary>
        /// Returns an operation result rather than a raw collection, unlike the two order lookups
        /// below. The result is produced before the finally block closes the service.
        /// </summary>
        public static IOperationResult GetMoScheduleDatas(Context ctx, MulScheduleIssueOption queryOption)
        {
            IMulScheduleIssueService service = MFGServiceFactory.GetService<IMulScheduleIssueService>(ctx);
            try
            {
                return service.GetMoScheduleDatas(ctx,queryOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 根据生产订单分录ID获取生产订单信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryIds"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetMoDatas(Context ctx, List<long> moEntryIds)
        {
            // The entry id list is passed unchanged, and the returned collection is the service's
            // own, with no filtering added here.
            IMulScheduleIssueService service = MFGServiceFactory.GetService<IMulScheduleIssueService>(ctx);
            try
            {
                return service.GetMoDatas(ctx, moEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 通过根据条件获取生产订单数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="issueOption"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetMoDatasByFilter(Context ctx, MulScheduleIssueOption issueOption)
        {
            // Takes the same MulScheduleIssueOption type as GetMoScheduleDatas, so one option
            // instance can feed both queries. This wrapper does not alter it.
            IMulScheduleIssueService service = MFGServiceFactory.GetService<IMulScheduleIssueService>(ctx);
            try
            {
                return service.GetMoDatasByFilter(ctx, issueOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 生成发料通知单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="issueOption"></param>
        /// <param name="result"></param>
        public static void GenerateIssueNotice(Context ctx, MulScheduleIssueOption issueOption, IOperationResult result)
        {
            // The caller supplies the IOperationResult and the method returns nothing, so any
            // outcome can reach the caller only through that object or an exception. An exception
            // from the service still propagates after CloseService has run.
            IMulScheduleIssueService service = MFGServiceFactory.GetService<IMulScheduleIssueService>(ctx);
            try
            {
                 service.GenerateIssueNotice(ctx, issueOption,result);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
