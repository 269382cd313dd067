/*
 * Static wrappers for the assembly ladder-loss service. They cover BOM lookups by material and
 * organization, batch lookups by material, and control-strategy info. Each method gets
 * ILadderLossService from MFGServiceFactory.GetService, forwards its arguments, and closes the
 * service in finally whether the call succeeds or throws. Two pairs of overloads share names,
 * GetBomData and BatchGetBomData, and C# picks one by argument types alone, so changing a
 * parameter type can silently redirect callers to the other overload.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Util;
using Kingdee.K3.Core.MFG.ENG.Parameter;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
    /// <summary>
    /// 装配梯度损耗服务帮助类
    /// </summary>
    public static class LadderLossServiceHelper
    {
        /// <summary>
        /// 获取物料的BOM其类型为ENG_BOM
        /// </summary>
        public static DynamicObjectCollection GetBomData(Context ctx, long materialId, long useorgId)
        {
            ILadderLossService service = MFGServiceFactory.GetService<ILadderLossService>(ctx);
            DynamicObjectCollection result;
            try
            {
                // Takes both a material id and a use-organization id; the overload below drops the
                // material id.
                result = service.GetBomData(ctx, materialId, useorgId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 获取控制策略
        /// </summary>
        public static List<DynamicObject> GetBaseCtrlInfo(Context ctx, List<long> createOrgId, List<string> keys)
        {
            ILadderLossService service = MFGServiceFactory.GetService<ILadderLossService>(ctx);
            List<DynamicObject> result;
            try
            {
                // Both lists go through unchanged; empty or null lists are left to the service.
                result = service.GetBaseCtrlInfo(ctx, createOrgId, keys);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 获取bomdata
        /// </summary>
        public static DynamicObjectCollection GetBomData(Context ctx, long useorgId)
        {
            ILadderLossService service = MFGServiceFactory.GetService<ILadderLossService>(ctx);
            DynamicObjectCollection result;
            try
            {
                // Filters by use organization only, and calls the service overload with the same
                // shape.
                result = service.GetBomData(ctx, useorgId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 根据物料Id批量获取装配梯度损耗BOM
        /// </summary>
        public static DynamicObjectCollection BatchGetBomData(Context ctx, string materialId)
        {
            ILadderLossService service = MFGServiceFactory.GetService<ILadderLossService>(ctx);
            DynamicObjectCollection result;
            try
            {
                // The material ids arrive as a single string; it is not split or checked here
                // before reaching the service.
                result = service.BatchGetBomData(ctx, materialId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 根据物料Id批量获取装配梯度损耗BOM
        /// </summary>
        public static DynamicObjectCollection BatchGetBomData(Context ctx, List<long> materialIds)
        {
            ILadderLossService service = MFGServiceFactory.GetService<ILadderLossService>(ctx);
            DynamicObjectCollection result;
            try
            {
                // List form of the batch lookup; the overload is chosen by argument type, so a
                // List<long> lands here and a string lands on the method above.
                result = service.BatchGetBomData(ctx, materialIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }
    }
}
