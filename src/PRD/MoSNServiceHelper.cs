/*
 * Forwards production serial number queries and deletions to the IMoSNService from
 * MFGServiceFactory, with one service request per call. Every method has the same shape: ask the
 * factory for the service, pass the arguments on unchanged, and hand the service to CloseService
 * in a finally block so it is released whether the call returns or throws. The class is static and
 * holds no fields, so calls share no state and no call order is imposed here; any ordering the
 * serial number operations need is left to the callers and the service.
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
    /// 生产序列号相关
    /// </summary>
    public static class MoSNServiceHelper
    {
        /// <summary>
        /// Both lists go to the service unchanged. This wrapper does not filter them or check them
        /// for null or emptiness, so those cases are handled, or rejected, by the service.
        /// </summary>
        public static DynamicObjectCollection GetMoSerialNos(Context ctx, List<long> materialIds, List<string> serialNos)
        {
            // The service is fetched before the try block, so if the factory throws there is
            // nothing to close and the exception reaches the caller directly.
            IMoSNService service = MFGServiceFactory.GetService<IMoSNService>(ctx);
            try
            {
                // The return expression is evaluated before the finally block runs, so the
                // collection is obtained while the service is still open and only then is the
                // service closed.
                return service.GetMoSerialNos(ctx, materialIds, serialNos);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        public static DynamicObjectCollection GetMoSNInfo(Context ctx, List<long> entryIds)
        {
            IMoSNService service = MFGServiceFactory.GetService<IMoSNService>(ctx);
            try
            {
                return service.GetMoSNInfo(ctx, entryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// delSnInfo maps a long key to a list of serial number strings and is passed through as
        /// is, together with orgId. The method returns nothing, so a failure shows up only as an
        /// exception.
        /// </summary>
        public static void DeleteSerialIdForCloseNoSave(Context ctx,Dictionary<long, List<string>> delSnInfo, long orgId)
        {
            IMoSNService service = MFGServiceFactory.GetService<IMoSNService>(ctx);
            try
            {
                service.DeleteSerialIdForCloseNoSave(ctx, delSnInfo, orgId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Same shape and parameters as DeleteSerialIdForCloseNoSave, but it calls the service's
        /// separate DeleteSerialIdForPrdCloseNoSave method. Callers choose between the two by which
        /// helper they invoke.
        /// </summary>
        public static void DeleteSerialIdForPrdCloseNoSave(Context ctx, Dictionary<long, List<string>> delSnInfo, long orgId) {
            IMoSNService service = MFGServiceFactory.GetService<IMoSNService>(ctx);
            try {
                service.DeleteSerialIdForPrdCloseNoSave(ctx, delSnInfo, orgId);
            }
            finally {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 根据物料ID获取序列号管理信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="masterIds"></param>
        /// <param name="prdOrgIds"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSnManageInfo(Context ctx, List<long> masterIds, List<long> prdOrgIds) {
            // masterIds and prdOrgIds are two independent lists passed as is; any pairing between
            // them is up to the service.
            IMoSNService service = MFGServiceFactory.GetService<IMoSNService>(ctx);
            try {
                return service.GetSnManageInfo(ctx, masterIds, prdOrgIds);
            }
            finally {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
