/*
 * Looks up supplier information for a list of inspection lot ids by calling IStkAppInspectService,
 * opening a service from MFGServiceFactory for the call and closing it in finally afterwards.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.QM;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.QM
{
    public class StkAppInspectServiceHelper
    {
        /// <summary>
        /// 根据检验批获取供应信息
        /// </summary>
        /// <param name="lotIds">检验批Ids</param>
        public  static DynamicObjectCollection GetSupplierLotInfo(Context ctx, List<long> lotIds)
        {
            IStkAppInspectService service = MFGServiceFactory.GetService<IStkAppInspectService>(ctx);
            try
            {
                return service.GetSupplierLotInfo(ctx, lotIds);
            }
            finally
            {
                // An exception from the lookup does not skip this close.
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
