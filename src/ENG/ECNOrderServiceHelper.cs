/*
 * Gives client code static entry points into the engineering change order service. Every method
 * gets an IECNOrderService from MFGServiceFactory for the caller's context, forwards its arguments
 * unchanged and returns the service's result. No state is kept between calls, so the methods can
 * be called in any order. Each acquire is paired with a CloseService in a finally block, so the
 * service is handed back whether the forwarded call returns or throws. Exceptions from the service
 * are not caught and reach the caller as thrown.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Contracts;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.List;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.FormElement;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.ENG.ParamOption;
using Kingdee.K3.MFG.Contracts;

namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
    /// <summary>
    /// Only static members are declared, so callers use it without an instance even though the
    /// class itself is not marked static.
    /// </summary>
    public class ECNOrderServiceHelper
    {
        /// <summary>
        /// EffectChange and SimEffectChange take the same business info and bill object and differ
        /// only in which service operation they invoke; the result is whatever IOperationResult the
        /// service builds.
        /// </summary>
        public static IOperationResult EffectChange(Context ctx, BusinessInfo ecnBusinessInfo, DynamicObject ecnBillObject)
        {
            var serviceProvider = MFGServiceFactory.GetService<IECNOrderService>(ctx);
            try
            {
                // The return value is evaluated before the finally block runs, so the result is
                // fully obtained from the service before it is closed.
                return serviceProvider.EffectChange(ctx, ecnBusinessInfo, ecnBillObject);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }

        public static IOperationResult SimEffectChange(Context ctx, BusinessInfo ecnBusinessInfo, DynamicObject ecnBillObject)
        {
            var serviceProvider = MFGServiceFactory.GetService<IECNOrderService>(ctx);
            try
            {
                return serviceProvider.SimEffectChange(ctx, ecnBusinessInfo, ecnBillObject);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }

        public static Dictionary<long, long> GetBomChildReplaceKeyItemIds(Context ctx, ListSelectedRowCollection lsr)
        {
            var serviceProvider = MFGServiceFactory.GetService<IECNOrderService>(ctx);
            try
            {
                return serviceProvider.GetBomChildReplaceKeyItemIds(ctx, lsr);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }

        public static void GetECNChangeQuery(Context ctx, ECNQueryOption option)
        {
            var serviceProvider = MFGServiceFactory.GetService<IECNOrderService>(ctx);
            try
            {
                serviceProvider.GetECNChangeQuery(ctx, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }

        public static string GetECNQueryScript(Context ctx)
        {
            var serviceProvider = MFGServiceFactory.GetService<IECNOrderService>(ctx);
            try
            {
                return serviceProvider.GetECNQueryScript(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }

        public static void CheckIsChange(Context ctx, FormOperation formOperation, DynamicObjectCollection entityCollection)
        {
            var serviceProvider = MFGServiceFactory.GetService<IECNOrderService>(ctx);
            try
            {
                serviceProvider.CheckIsChange(ctx, formOperation, entityCollection);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }

        /// <summary>
        /// This overload of CheckIsChange takes a List rather than a DynamicObjectCollection and
        /// adds an isDelEcnEntry flag, both forwarded as given; the compiler chooses between the
        /// two overloads by the argument types.
        /// </summary>
        public static void CheckIsChange(Context ctx, FormOperation formOperation, List<DynamicObject> entityCollection, bool isDelEcnEntry)
        {
            var serviceProvider = MFGServiceFactory.GetService<IECNOrderService>(ctx);
            try
            {
                serviceProvider.CheckIsChange(ctx, formOperation, entityCollection, isDelEcnEntry);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }

        public static string GetECNQuerySql(Context ctx, DynamicObject ecnQueryObj)
        {
            var serviceProvider = MFGServiceFactory.GetService<IECNOrderService>(ctx);
            try
            {
                return serviceProvider.GetECNQuerySql(ctx, ecnQueryObj);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }

        /// <summary>
        /// 按跟踪号批量选取替代
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lsr"></param>
        /// <returns></returns>
        public static Dictionary<long, long> GetEntryIdForChooseRep(Context ctx, ListSelectedRowCollection lsr)
        {
            // None of the methods stores a service on the class, so each one makes its own call to
            // the factory rather than reusing a service from an earlier helper call.
            var serviceProvider = MFGServiceFactory.GetService<IECNOrderService>(ctx);
            try
            {
                return serviceProvider.GetEntryIdForChooseRep(ctx, lsr);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
    }
}
