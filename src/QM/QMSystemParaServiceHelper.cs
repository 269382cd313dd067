/*
 * Reads quality management system parameters through IQMSystemParaService: the enabled functions
 * for a batch of organizations and the filter schemes of a form. Both methods get the service for
 * the context, make one call and close the service in a finally block, returning the result
 * unchanged.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.QM;
using System;
using System.Collections.Generic;



namespace Kingdee.K3.MFG.ServiceHelper.QM
{
    /// <summary>
    /// 质检系统参数帮助类
    /// </summary>
    public class QMSystemParaServiceHelper
    {
        /// <summary>
        /// 根据组织批量获取组织启用的功能
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgIds"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetOrgFuns(Context ctx, List<long> orgIds)
        {
            var qmSystemParaService = MFGServiceFactory.GetService<IQMSystemParaService>(ctx);
            try
            {
                // orgIds go in one list, so the enabled functions for every org come back from a
                // single call.
                return qmSystemParaService.GetOrgFuns(ctx, orgIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(qmSystemParaService);
            }
        }


        /// <summary>
        ///  获取过滤方案
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="formId"></param>
        public static Dictionary<string, Tuple<string, string>> GetFilterSchemeList(Context ctx, string formId)
        {
            var qmSystemParaService = MFGServiceFactory.GetService<IQMSystemParaService>(ctx);
            try
            {
                // The dictionary comes from the service as is; its string keys and tuple pairs are
                // neither built nor checked here.
                return qmSystemParaService.GetFilterSchemeList(ctx, formId);
            }
            finally
            {
                MFGServiceFactory.CloseService(qmSystemParaService);
            }
        }
    }
}
