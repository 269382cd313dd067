/*
 * Forwards two modify-log requests to an IBomModifyLogService from MFGServiceFactory. One reads
 * entity data for a BomModifyLogOption; the other writes a log from a save data set plus the
 * original BOM objects. The class itself is not declared static, unlike the other helpers in this
 * namespace, but both of its methods are, so no instance is needed. Each call opens and closes its
 * own service instance in finally.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.ENG.BomModifyLog;
using Kingdee.K3.Core.MFG.ENG.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;


namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
    /// <summary>
    /// 修改日志服务扩展类
    /// </summary>
    public class BomModifyLogServiceHelper
    {
        /// <summary>
        /// 获取修改日志录入体数据集合
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="option">修改日志相关参数(物料Id、用户组织Id、数据集合)</param>
        /// <returns></returns>
        public static IOperationResult GetEntityData(Context ctx, BomModifyLogOption option)
        {
            IBomModifyLogService service = MFGServiceFactory.GetService<IBomModifyLogService>(ctx);
            try
            {
                return service.GetEntityData(ctx, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 修改BOM单据体数据后，根据详情配置写入修改日志数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="bomModifyData">BOM新增、修改的列表数据，需要保存</param>
        /// <param name="bomDatas">BOM原单据数据(未被修改数据)</param>
        public static void WriteBomModifyLog(Context ctx, ISaveDataSet bomModifyData, DynamicObject[] bomDatas)
        {
            IBomModifyLogService service = MFGServiceFactory.GetService<IBomModifyLogService>(ctx);
            try
            {
                // bomModifyData and bomDatas go to the service together, so it receives the
                // changed set and the unmodified originals in one call. The helper does not check
                // that they refer to the same BOMs.
                service.WriteBomModifyLog(ctx, bomModifyData, bomDatas);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
