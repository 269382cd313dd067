/*
 * Manages inspection-item data through IInspectItemService: it removes and checks links between
 * items and inspection values, reads an item's value entries, updates the version of related
 * inspection schemes, and reads locked scheme information. Each method opens the service from the
 * context, makes one forwarded call, and calls CloseService in a finally block whether the call
 * returns or throws. Two methods name their context parameter context rather than ctx, with the
 * same role.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts.QM;
using Kingdee.K3.MFG.Contracts;

namespace Kingdee.K3.MFG.ServiceHelper.QM
{
    /// <summary>
    /// 检验项目业务帮助类
    /// </summary>
    public class InspectItemServiceHelper
    {
        /// <summary>
        /// 删除检验项目与检验值表的关联关系
        /// </summary>
        public static void RemoveIIIVRelation(Context ctx, List<long> iiIds)
        {
            IInspectItemService service = MFGServiceFactory.GetService<IInspectItemService>(ctx);

            try
            {
                // Returns nothing, so a failure surfaces only as an exception raised after
                // CloseService has run.
                service.RemoveIIIVRelation(ctx, iiIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 指定检验项目是否存在关联的检验值集合
        /// </summary>
        public static bool IsIIIVRelated(Context ctx, long inspectItemId)
        {
            IInspectItemService service = MFGServiceFactory.GetService<IInspectItemService>(ctx);

            try
            {
                // The bool comes directly from the service; a caller can check it before calling
                // RemoveIIIVRelation, but each call obtains its own service from the factory.
                return service.IsIIIVRelated(ctx, inspectItemId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获得检验项目对应的检验值
        /// </summary>
        public static DynamicObjectCollection GetInspectItemInspValueEntry(Context context, long inspectItemId)
        {
            IInspectItemService service = MFGServiceFactory.GetService<IInspectItemService>(context);

            try
            {
                return service.GetInspectItemInspValueEntry(context, inspectItemId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新相关联检验方案的当前检验版本号
        /// </summary>
        public static void UpdateRelatedQcScheme(Context ctx, List<object> qcseIds, List<DynamicObject> iiDatas)
        {
            IInspectItemService service = MFGServiceFactory.GetService<IInspectItemService>(ctx);

            try
            {
                // qcseIds is a List<object>, not a list of longs, so whatever id type the caller
                // holds is passed through without conversion.
                service.UpdateRelatedQcScheme(ctx, qcseIds, iiDatas);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取被锁定为“危险”的检验方案相关内容
        /// </summary>
        public static DynamicObjectCollection GetLockQcSchemeInfo(Context context)
        {
            IInspectItemService service = MFGServiceFactory.GetService<IInspectItemService>(context);

            try
            {
                // Takes no filter besides the context, so the service alone decides which locked
                // schemes are selected.
                return service.GetLockQcSchemeInfo(context);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
