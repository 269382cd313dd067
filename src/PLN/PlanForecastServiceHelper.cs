/*
 * Gives static access to IPlanForecastService: material plan strategy lookup, validation and
 * splitting of averaged forecast rows, and customer-material id lookups. Each method obtains the
 * service through the generic MFGServiceFactory.GetService<IPlanForecastService>. It forwards its
 * arguments unchanged, returns the service's result as is, and closes the service in finally
 * whether the call returns or throws. The class is static and keeps no state, so calls are
 * independent of each other.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
    /// <summary>
    /// PlanForecastServiceHelper相关ServiceHelper类
    /// </summary>
    public static class PlanForecastServiceHelper
    {
        /// <summary>
        /// 根据物料获取物料计划策略
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="materialid">物料内码</param>
        /// <returns></returns>
        public static DynamicObject GetMaterialPlanStratgy(Context ctx, long materialid)
        {
            // Uses the generic GetService<T> factory method. The service is assigned before the
            // try block, so a failing factory call skips the close.
            IPlanForecastService service = MFGServiceFactory.GetService<IPlanForecastService>(ctx);
            try
            {
                // Single-id overload that returns one DynamicObject. The list overload below
                // returns a dictionary keyed by long, which avoids one service round trip per
                // material.
                return service.GetMaterialPlanStratgy(ctx, materialid);
            }
            finally
            {
                // Runs whether the lookup returns or throws, so each call releases its service
                // before control goes back to the caller.
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据物料列表获取物料计划策略
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="materialids">物料内码列表</param>
        /// <returns>物料内码-计划策略字典集合</returns>
        public static Dictionary<long, DynamicObject> GetMaterialPlanStratgy(Context ctx, List<long> materialids)
        {
            IPlanForecastService service = MFGServiceFactory.GetService<IPlanForecastService>(ctx);
            try
            {
                // The whole list is sent in one call, and the dictionary built by the service is
                // returned unchanged.
                return service.GetMaterialPlanStratgy(ctx, materialids);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 平均分配
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="averaRows">批量设置的时候，下部工作区选中的行</param>
        /// <param name="forecastOrgId">预测组织内码</param>
        /// <param name="currentDate">当前日期</param>
        public static OperateResultCollection AveraValidation(Context ctx,
            List<DynamicObject> averaRows, long forecastOrgId, DateTime currentDate)
        {
            IPlanForecastService service = MFGServiceFactory.GetService<IPlanForecastService>(ctx);
            try
            {
                // averaRows, forecastOrgId and currentDate are forwarded as given. The
                // OperateResultCollection from the service is the only feedback the caller gets.
                return service.AveraValidation(ctx, averaRows, forecastOrgId, currentDate);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 拆分平均数
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="foreCastOrgId">预测组织内码</param>
        /// <param name="averaRows">待拆分平均数的行</param>
        public static Dictionary<DynamicObject, List<DynamicObject>> ForecastAvera(Context ctx, long foreCastOrgId,
            List<DynamicObject> averaRows)
        {
            IPlanForecastService service = MFGServiceFactory.GetService<IPlanForecastService>(ctx);
            try
            {
                // The argument order differs from AveraValidation: the org id comes before the
                // rows here and after them there. The returned dictionary maps a DynamicObject to
                // a list of DynamicObject.
                return service.ForecastAvera(ctx, foreCastOrgId, averaRows);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过物料代码获取客户物料内码
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="number">客户物料代码</param>
        /// <param name="custId">客户内码</param>
        /// <param name="useOrgId">使用组织内码</param>
        /// <returns>客户物料内码字符串集合，以半角分号切分</returns>
        public static string GetCustMaterialId(Context ctx, string number, long custId, long useOrgId)
        {
            IPlanForecastService service = MFGServiceFactory.GetService<IPlanForecastService>(ctx);
            try
            {
                // number, custId and useOrgId are forwarded in order. The returned string is
                // passed on without being split or checked here.
                return service.GetCustMaterialId(ctx, number, custId, useOrgId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过客户物料内码获取客户编码内码集合
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="custMaterialId">客户物料内码</param>
        /// <returns>客户内码字符串集合，以半角分号切分</returns>
        public static string GetCustMaterialCustId(Context ctx, string custMaterialId)
        {
            IPlanForecastService service = MFGServiceFactory.GetService<IPlanForecastService>(ctx);
            try
            {
                // Takes the customer material id as a string, not a long, and returns the
                // service's string unchanged.
                return service.GetCustMaterialCustId(ctx, custMaterialId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 从多个客户物料中获取符合条件的客户物料内码
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="custMaterialId">客户物料内码集合(物料内码半角分号切分)</param>
        /// <param name="custId">客户内码</param>
        /// <returns></returns>
        public static string GetrightCustmtrlId(Context ctx, string custMaterialId, long custId)
        {
            IPlanForecastService service = MFGServiceFactory.GetService<IPlanForecastService>(ctx);
            try
            {
                // The id string and custId are forwarded unchanged. No parsing of the
                // semicolon-separated ids happens in this helper.
                return service.GetrightCustmtrlId(ctx, custMaterialId, custId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过客户物料编码集合获取客户物料内码
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstMapId">所有客户物料代码</param>
        /// <param name="foreOrgNum"></param>
        /// <returns>客户物料代码-物料内码字典集合</returns>
        public static Dictionary<string, Dictionary<string, string>> GetCustmtrlIdsByCustmtrlNOs(
            Context ctx, List<string> lstMapId, string foreOrgNum)
        {
            IPlanForecastService service = MFGServiceFactory.GetService<IPlanForecastService>(ctx);
            try
            {
                // Returns a nested dictionary from string to a dictionary of string to string,
                // exactly as built by the service.
                return service.GetCustmtrlIdsByCustmtrlNOs(ctx, lstMapId, foreOrgNum);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 批量获取客户物料信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstMapId">客户物料编码列表</param>
        /// <returns>客户物料信息集合(客户物料编码,客户物料内码,物料编码，物料内码)</returns>
        public static DynamicObjectCollection GetCustomMaterialInfo(Context ctx, List<string> lstMapId)
        {
            IPlanForecastService service = MFGServiceFactory.GetService<IPlanForecastService>(ctx);
            try
            {
                // The list of numbers is forwarded as one batch, and the DynamicObjectCollection
                // is returned as is.
                return service.GetCustomMaterialInfo(ctx, lstMapId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
