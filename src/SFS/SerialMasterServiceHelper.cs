/*
 * Looks up serial master data through an ISerialMasterService. One call resolves a serial number
 * to a three-part tuple, and the other maps serial IDs to their numbers. Each call fetches and
 * closes its own service.
 */
using Kingdee.BOS;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFS;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.SFS
{
    public class SerialMasterServiceHelper
    {
        /// <summary>
        /// 根据序列号获取序列号ID和物料状态(条码管理基础资料已废弃)
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="serialNo"></param>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public static Tuple<long, bool, long> GetSerialIdMaterialStateBySN(Context ctx, string serialNo, long orgId=0)
        {
            ISerialMasterService service = MFGServiceFactory.GetService<ISerialMasterService>(ctx);
            try
            {
                // When orgId is omitted, its default is forwarded unchanged. The tuple from the
                // service is returned without unpacking.
                return service.GetSerialIdMaterialStateBySN(ctx, serialNo, orgId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过序列号获取序列号编号(条码管理基础资料已废弃)
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="serialIds"></param>
        /// <returns></returns>
        public static Dictionary<long,string> GetSerialNoBySerialId(Context ctx, List<long> serialIds)
        {
            ISerialMasterService service = MFGServiceFactory.GetService<ISerialMasterService>(ctx);
            try
            {
                // The dictionary comes straight from the service. IDs with no match are not filled
                // in here.
                return service.GetSerialNoBySerialId(ctx, serialIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
