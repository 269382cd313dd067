/*
 * Bridges product model configuration code to two back-end services: most methods use
 * IMdlCfgService, while ExecuteStandAbstrategy and ExecuteForBackGroundProcess use
 * IMdlCfgExecuteService. Each method gets its service from MFGServiceFactory, forwards the
 * arguments and closes the service in a finally block, so the close still happens when the
 * forwarded call throws. A model configuration JSONObject such as the one from
 * BuildDynFieldMdlFromPrdModeling has the type BuildDynPanelBusiness and DeliverNewMdlVersion
 * take. MdlCfgOption goes into the execute methods and comes back as their result. Nothing is
 * cached here between calls.
 */
using System;
using Kingdee.BOS;
using Kingdee.BOS.Contracts;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.ControlElement;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.ENG.ProductModel;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;

namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
    public static class MdlCfgServiceHelper
    {
        /// <summary>
        /// 根据产品建模id生成动态字段模型
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="prdMdlId"></param>
        /// <returns></returns>
        public static JSONObject BuildDynFieldMdlFromPrdModeling(Context ctx, long prdMdlId)
        {
            var service = MFGServiceFactory.GetService<IMdlCfgService>(ctx);
            try
            {
                return service.BuildDynFieldMdlFromPrdModeling(ctx, prdMdlId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 生成除编辑面版的model业务对象
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="metaData"></param>
        /// <param name="mdlCfgJObject"></param>
        /// <returns>splitcontainer boType For 非动态面板, gridpanel Type for 动态面板</returns>
        public static Tuple<BusinessInfo, LayoutInfo, LayoutInfo> BuildDynPanelBusiness(Context ctx, FormMetadata metaData, JSONObject mdlCfgJObject)
        {
            var service = MFGServiceFactory.GetService<IMdlCfgService>(ctx);
            try
            {
                // The tuple's items come straight from the service; this helper does not split or
                // check them, so callers read Item1 to Item3 themselves.
                return service.BuildDynPanelBusiness(ctx, metaData, mdlCfgJObject);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes both the model configuration object and a configuration data object, which has the
        /// JSONObject type that BuildCfgDataObj and BuildEmptyCfgDataObject return, and returns the
        /// JSONObject the service produces.
        /// </summary>
        public static JSONObject DeliverNewMdlVersion(Context ctx, JSONObject mdlCfgJObject, JSONObject cfgDataObj)
        {
            var service = MFGServiceFactory.GetService<IMdlCfgService>(ctx);
            try
            {
                return service.DeliverNewMdlVersion(ctx, mdlCfgJObject, cfgDataObj);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        public static void UpdateCfgBillStatus(Context ctx, MdlCfgOption option)
        {
            var service = MFGServiceFactory.GetService<IMdlCfgService>(ctx);
            try
            {
                service.UpdateCfgBillStatus(ctx, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        public static JSONObject BuildCfgDataObj(Context ctx, DynamicObject cfgDynamicObject)
        {
            var service = MFGServiceFactory.GetService<IMdlCfgService>(ctx);
            try
            {
                return service.BuildCfgDataObj(ctx, cfgDynamicObject);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);

            }
        }

        /// <summary>
        /// This helper catches nothing, so exceptions from the service still propagate; validation
        /// outcomes come back in the returned IOperationResult.
        /// </summary>
        public static IOperationResult ValidateDynFlds(Context ctx, JSONObject prdMdlJObject, JSONObject cfgBillObj)
        {
            var service = MFGServiceFactory.GetService<IMdlCfgService>(ctx);
            try
            {
                return service.ValidateDynFlds(ctx, prdMdlJObject, cfgBillObj);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);

            }
        }

        public static MdlCfgOption ExecuteStandAbstrategy(Context ctx, MdlCfgOption option)
        {
            var service = MFGServiceFactory.GetService<IMdlCfgExecuteService>(ctx);
            try
            {
                // Forwards to ExecuteStandStrategy on the execute service, whose name differs from
                // this helper method's name.
                return service.ExecuteStandStrategy(ctx, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);

            }
        }

        /// <summary>
        /// Takes the configuration bill's DynamicObject and returns the JSONObject the service
        /// builds; BuildCfgDataObj also takes a DynamicObject but calls a different service method.
        /// </summary>
        public static JSONObject FormatCfgBillObj(Context ctx, DynamicObject cfgBillData)
        {
            var service = MFGServiceFactory.GetService<IMdlCfgService>(ctx);
            try
            {
                return service.FormatCfgBillObj(ctx, cfgBillData);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);

            }
        }

        /// <summary>
        /// Needs only the product model id, unlike BuildCfgDataObj, which works from an existing
        /// DynamicObject.
        /// </summary>
        public static JSONObject BuildEmptyCfgDataObject(Context ctx, long prdMdlId)
        {
            var service = MFGServiceFactory.GetService<IMdlCfgService>(ctx);
            try
            {
                return service.BuildEmptyCfgDataObject(ctx, prdMdlId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);

            }
        }

        /// <summary>
        /// 执行结果
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="option"></param>
        /// <returns></returns>
        public static MdlCfgOption ExecuteForBackGroundProcess(Context ctx, MdlCfgOption option)
        { 
            var service = MFGServiceFactory.GetService<IMdlCfgExecuteService>(ctx);
            try
            {
                // The option the service returns is passed back as the result; whether it is the
                // same instance as the input is decided by the service.
                return service.ExecuteForBackGroundProcess(ctx, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);

            }
        }
    }
}
