/*
 * Fetches material trees from an IMaterialTreeService through MFGServiceFactory, closing the
 * service in a finally block after each call.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.K3.Core.MFG.ENG.MaterialTree;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;

namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
    public class MaterialTreeServiceHelper
    {
        /// <summary>
        /// A call with only the context and ids binds to this overload and sends nodeShowType 1,
        /// because the other overload needs a dictionary argument.
        /// </summary>
        public static MaterialTreeObject GetMaterialTree(Context ctx, List<object> materialIds, int nodeShowType = 1)
        {
            var serviceProvider = MFGServiceFactory.GetService<IMaterialTreeService>(ctx);
            try
            {
                return serviceProvider.GetMaterialTree(ctx, materialIds, nodeShowType);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }

        /// <summary>
        /// If splitCode is omitted, "*" is forwarded for it.
        /// </summary>
        public static MaterialTreeObject GetMaterialTree(Context ctx, List<object> materialIds, Dictionary<string, bool> isTreeNameItemsShow, string splitCode = "*")
        {
            var serviceProvider = MFGServiceFactory.GetService<IMaterialTreeService>(ctx);
            try
            {
                return serviceProvider.GetMaterialTree(ctx, materialIds, isTreeNameItemsShow, splitCode);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }
    }
}
