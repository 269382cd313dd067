/*
 * Passes product model rule work to an IProductModelRuleService obtained through
 * MFGServiceFactory.GetProductModelRuleService, a dedicated factory method rather than the generic
 * GetService. Each method forwards its context and inputs, returns the service's result and closes
 * the service in a finally block, so the close still runs on an exception. The entry-based methods
 * take a DynamicObjectCollection of rows and get back a list of AbstractModelExpression. The model
 * variable methods share one ModelVariableOption type as input. No state is kept between calls.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.ENG.ProductModel;
using Kingdee.K3.Core.MFG.ENG.ProductModel.Expression;
using Kingdee.K3.Core.MFG.ENG.ProductModel.Rule;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;

namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
    public static class ProductModelRuleServiceHelper
    {
        #region 建模配置规则属性设计

        /// <summary>
        /// 模型变量表体取值条件判断
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="varOption">模型变量实体</param>
        /// <returns>表体信息</returns>
        public static IOperationResult GetModelVariableDatas(Context ctx, ModelVariableOption varOption)
        {
            IProductModelRuleService productModelService = MFGServiceFactory.GetProductModelRuleService(ctx);
            try
            {
                // Row data comes back wrapped in an IOperationResult, whereas GetVariableType
                // returns a DynamicObjectCollection directly for the same option type.
                return productModelService.GetModelVariableDatas(ctx, varOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(productModelService);
            }
        }

        /// <summary>
        /// 模型变量类型取值
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="varOption">模型变量实体</param>
        /// <returns>模型变量类型</returns>
        public static DynamicObjectCollection GetVariableType(Context ctx, ModelVariableOption varOption)
        {
            IProductModelRuleService productModelService = MFGServiceFactory.GetProductModelRuleService(ctx);
            try
            {
                return productModelService.GetVariableType(ctx, varOption);
            }
            finally
            {
                MFGServiceFactory.CloseService(productModelService);
            }

        }

        /// <summary>
        /// 通过建模配置事实依据产品建模Id获取规则集合
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="productModelId">产品建模Id</param>
        /// <returns>规则集合</returns>
        public static List<AbstractRule> GetRuleByProductModelId(Context ctx, long productModelId)
        {
            // Uses var where the neighbouring methods name the IProductModelRuleService type; both
            // hold the result of the same factory method.
            var service = MFGServiceFactory.GetProductModelRuleService(ctx);
            try
            {
                return service.GetRuleByProductModelId(ctx, productModelId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 建模配置计算公式表体序列化成规则
        /// <summary>
        /// 取出表体数据封装成数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="forMulaEntryDatas">表体</param>
        /// <returns>计算公式规则</returns>
        public static List<AbstractModelExpression> GetForMulaRuleData(Context ctx, DynamicObjectCollection forMulaEntryDatas, bool isSHow = false)
        {
            // isSHow defaults to false and is forwarded unchanged; GetOperationData and
            // GetConstraintData accept the same flag with the same default.
            IProductModelRuleService productModelService = MFGServiceFactory.GetProductModelRuleService(ctx);
            try
            {
                return productModelService.GetForMulaRuleData(ctx, forMulaEntryDatas, isSHow);
            }
            finally
            {
                MFGServiceFactory.CloseService(productModelService);
            }
        }
        #endregion

        #region 工艺计算公式
        /// <summary>
        /// 取出表体数据封装成工艺计算公式规则
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="operationEntryDatas">表体</param>
        /// <param name="isSHow">是否是Show工艺描述</param>
        /// <returns>工艺计算公式规则</returns>
        public static List<AbstractModelExpression> GetOperationData(Context ctx, DynamicObjectCollection operationEntryDatas, bool isSHow = false)
        {
            IProductModelRuleService productModelService = MFGServiceFactory.GetProductModelRuleService(ctx);
            try
            {
                // Returns the same list type as GetForMulaRuleData and GetConstraintData, so
                // results from the three entry kinds can be combined into one list of expressions.
                return productModelService.GetOperationData(ctx, operationEntryDatas, isSHow);
            }
            finally
            {
                MFGServiceFactory.CloseService(productModelService);
            }
        }
        #endregion

        #region 提示及约束
        /// <summary>
        /// 取出表体数据封装成提示及约束
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="conEntryDatas">表体</param>
        /// <returns>提示及约束</returns>
        public static List<AbstractModelExpression> GetConstraintData(Context ctx, DynamicObjectCollection conEntryDatas, bool isSHow = false)
        {
            IProductModelRuleService productModelService = MFGServiceFactory.GetProductModelRuleService(ctx);
            try
            {
                // An empty or null collection is passed to the service as given; this helper does
                // no check of its own.
                return productModelService.GetConstraintData(ctx, conEntryDatas, isSHow);
            }
            finally
            {
                MFGServiceFactory.CloseService(productModelService);
            }
        }
        #endregion
    }

}
