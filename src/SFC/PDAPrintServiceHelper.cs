/*
 * Reads PDA print data from IPDAPrintService. LoadAllDatas returns one DynamicObject, and
 * GetPrintingData returns lists of HmiPrintDataInfos grouped under string keys. Both methods get
 * the service from MFGServiceFactory.GetService and close it in finally.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.SFC.Print;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFC;

namespace Kingdee.K3.MFG.ServiceHelper.SFC
{
    public class PDAPrintServiceHelper
    {
        /// <summary>
        /// 加载所有的全局参数
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static DynamicObject LoadAllDatas(Context ctx)
        {
            IPDAPrintService service = MFGServiceFactory.GetService<IPDAPrintService>(ctx);
            try
            {
                return service.LoadAllDatas(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 所有的打印数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="macAddress">MAC地址</param>
        /// <param name="count">需要获取的打印数据的数量</param>
        public static Dictionary<string, List<HmiPrintDataInfos>> GetPrintingData(Context ctx, string macAddress, int count)
        {
            IPDAPrintService service = MFGServiceFactory.GetService<IPDAPrintService>(ctx);
            try
            {
                // macAddress and count go to the service unchanged, and this helper neither limits
                // count nor checks the address. The dictionary's keys are chosen by the service.
                return service.GetPrintingData(ctx, macAddress, count);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
