/*
 * Forwards production schedule runs and their follow-up queries to IMoScheduleService, and
 * releases the service through MFGServiceFactory.CloseService in a finally block after every call.
 * RunSchedule gets the service from the factory's GetMoScheduleService method, while the two
 * lookup methods use the generic GetService, so a change to how the schedule service is created
 * must cover both paths. Each method takes and closes its own service and the class keeps no
 * state, so a run is tied to later queries only by the ids callers pass in.
 */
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
    /// 生产排程相关
    /// </summary>
    public static class MoScheduleServiceHelper
    {
        /// <summary>
        /// conditionObject and option are handed over unchanged. The operation result comes from
        /// the service and is returned as is; the service is closed only after the result has been
        /// obtained.
        /// </summary>
        public static IOperationResult RunSchedule(Context ctx, DynamicObject conditionObject, OperateOption option)
        {
            IMoScheduleService service = MFGServiceFactory.GetMoScheduleService(ctx);
            try
            {
                return service.RunSchedule(ctx, conditionObject, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        public static IOperationResult GetProgressRate(Context ctx, string computeId)
        {
            // The service is requested again here rather than reused from RunSchedule, because
            // nothing is held between calls.
            IMoScheduleService service = MFGServiceFactory.GetService<IMoScheduleService>(ctx);
            try
            {
                return service.GetProgressRate(ctx, computeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        
        /// <summary>
        /// The id arrives under the name computerId, unlike computeId above; both are plain strings
        /// passed straight to the service.
        /// </summary>
        public static DynamicObject GetRunExceptionObject(Context ctx, string computerId) {
            IMoScheduleService service = MFGServiceFactory.GetService<IMoScheduleService>(ctx);
            try {
                return service.GetRunExceptionObject(ctx, computerId);
            }
            finally {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
