/*
 * Updates the current stringency of inspection-rule entries by opening an IBDInspectRuleService,
 * passing the entry id list through in one call, and calling CloseService in a finally block.
 * Nothing is returned, so a failure shows only as an exception thrown after the service is closed.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts.QM;
using Kingdee.K3.MFG.Contracts;

namespace Kingdee.K3.MFG.ServiceHelper.QM
{
    ///<summary>
    /// 检验规则接口
    ///</summary>
    public class BDInspectRuleSerivceHelper
    {
        ///<summary>
        /// 更新当前松紧度
        ///</summary>
        ///<param name="ctx">上下文</param>
        ///<param name="EntryId">分录内码集合</param>
        public static void UpdateCurrentStringency(Context ctx, List<long> EntryId)
        {
            IBDInspectRuleService service = MFGServiceFactory.GetService<IBDInspectRuleService>(ctx);

            try
            {
                service.UpdateCurrentStringency(ctx, EntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
