/*
 * Forwards system-parameter lookups to an IPRDSystemParaService fetched with GetService<T>. Each
 * method opens the service, returns its result unchanged and closes the service in finally, and no
 * state is kept between calls.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PRD;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    /// <summary>
    /// 生产管理系统建模参数工具类
    /// </summary>
    public static class PRDSystemParaServiceHelper
    {
        /// <summary>
        /// 获取入库类型枚举集合
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="formId">对应入库单业务FormID</param>
        /// <param name="fieldName">对应入库单业务的入库类型指定的字段</param>
        /// <param name="fieldvalue">对应的值</param>
        /// <param name="paraFormID">管理参数FormID(可能不同)</param>
        /// <returns></returns>
        public static List<EnumItem> GetFReceiveTypeItems(Context ctx, string formId, string fieldName, string fieldvalue,
            string paraFormID)
        {
            IPRDSystemParaService service = MFGServiceFactory.GetService<IPRDSystemParaService>(ctx);
            try
            {
                // The four string arguments are positional and all of the same type, so the order
                // formId, fieldName, fieldvalue, paraFormID must match the service signature; a
                // swap would compile and go undetected here.
                return service.GetFReceiveTypeItems(ctx, formId, fieldName, fieldvalue, paraFormID);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 单据类型参数获取(对应表t_PRD_UserParameter,根据表中的OrgId,和当前传入的FormID去表里获取参数)
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="formId">业务对象FormID</param>
        public static DynamicObjectCollection GetBillTypeUserParam(Context ctx, string formId)
        {
            IPRDSystemParaService service = MFGServiceFactory.GetService<IPRDSystemParaService>(ctx);
            try
            {
                // Only the form id is passed and no org id is supplied, so whatever org the lookup
                // uses must come through ctx or from the service itself.
                return service.GetBillTypeUserParam(ctx, formId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
