/*
 * Sends master plan maintenance work to IMasterPlanApprovalService. This covers building time zone
 * fields, generating dynamic columns into new business and layout metadata, reading daily load for
 * work centres, saving load changes and filling work centre entry rows. The types line up:
 * GetTimeZoneField returns the List<PLNTimeZoneField> that GetNewBusinessInfo and BindCenterEntry
 * take, and GetDailyLoad returns the List<DynamicObject> that BindCenterEntry takes as
 * curDailyLoad. This class does not enforce that order, though. Each method gets a service
 * instance for ctx, makes one call and closes it in finally.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.ControlElement;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using Kingdee.K3.Core.MFG.PLN.DynamicReport;
using Kingdee.K3.Core.MFG.PLN.MasterPlanApproval;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
    /// <summary>
    /// 主生产计划维护服务助手类
    /// </summary>
    public class MasterPlanApprovalServiceHelper
    {
        #region GetTimeZoneField-生成动态列前的数据处理
        /// <summary>
        /// 生成动态列前的数据处理
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="queryParam">查询对象</param>
        /// <param name="timeZoneSetting">时区设置</param>
        /// <returns>新的字段列表</returns>
        public static List<PLNTimeZoneField> GetTimeZoneField(Context ctx, MasterPlanApprovalQueryParam queryParam, List<PLNTimeZoneSetting> timeZoneSetting)
        {
            IMasterPlanApprovalService service = MFGServiceFactory.GetService<IMasterPlanApprovalService>(ctx);
            try
            {
                // The field list is returned as the service builds it; callers pass it on, and
                // this class keeps no copy.
                return service.GetTimeZoneField(ctx, queryParam, timeZoneSetting);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }     
        }
        #endregion

        #region GetNewBusinessInfo-生成动态列
        /// <summary>
        /// 生成动态列
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="metaData">对象元数据</param>
        /// <param name="entityKeys">动态列实体标识</param>
        /// <param name="newField">新列</param>
        /// <param name="templateFiled">模板字段</param>
        /// <returns>新的业务对象元模型</returns>
        public static Tuple<BusinessInfo, LayoutInfo> GetNewBusinessInfo(Context ctx, FormMetadata metaData, List<string> entityKeys, List<PLNTimeZoneField> newField, string templateFiled)
        {
            IMasterPlanApprovalService service = MFGServiceFactory.GetService<IMasterPlanApprovalService>(ctx);
            try
            {
                // Item1 of the returned tuple is the BusinessInfo and Item2 the LayoutInfo. The
                // entity keys and the template field name are forwarded without checks.
                return service.GetNewBusinessInfo(ctx, metaData, entityKeys, newField, templateFiled);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        #endregion

        #region GetDailyLoad-获取日负荷

        /// <summary>
        /// 获取日负荷
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="currDate">当前日期</param>
        /// <param name="centerIds">工作中心Ids</param>
        /// <returns>日负荷列表</returns>
        public static List<DynamicObject> GetDailyLoad(Context ctx, DateTime currDate, List<long> centerIds)
        {
            IMasterPlanApprovalService service = MFGServiceFactory.GetService<IMasterPlanApprovalService>(ctx);
            try
            {
                // currDate is not cut down to a date here, so any time part reaches the service as
                // given.
                return service.GetDailyLoad(ctx, currDate, centerIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        #endregion

        #region SaveLineChangeEntity-保存负荷修改
        /// <summary>
        /// 保存负荷修改
        /// </summary>
        /// <param name="centerEntrs">工作中心分录</param>
        /// <param name="ctx">上下文</param>
        /// <param name="capCenterId">工作中心Id</param>
        /// <returns>操作结果</returns>
        public static IOperationResult SaveLineChangeEntity(List<DynamicObject> centerEntrs, Context ctx, long capCenterId)
        {
            IMasterPlanApprovalService service = MFGServiceFactory.GetService<IMasterPlanApprovalService>(ctx);
            try
            {
                // In this method the entries come first and ctx second, unlike the others here.
                // capCenterId is a single id, not a list.
                return service.SaveLineChangeEntity(centerEntrs, ctx, capCenterId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region BindCenterEntry-赋值工作中心动态分录数据

        /// <summary>
        /// 赋值工作中心动态分录数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="centerIds">工作中心Id列表</param>
        /// <param name="curDailyLoad">当前日负荷列表</param>
        /// <param name="timeZoneField">时区字段列表</param>
        /// <param name="centerType">工作中心类型</param>
        /// <returns>工作中心动态分录数据列表</returns>
        public static List<DynamicObject> BindCenterEntry(
            Context ctx,
            List<long> centerIds,
            List<DynamicObject> curDailyLoad,
            List<PLNTimeZoneField> timeZoneField,
            DynamicObjectType centerType)
        {
            IMasterPlanApprovalService service = MFGServiceFactory.GetService<IMasterPlanApprovalService>(ctx);
            try
            {
                // All five arguments are forwarded in their declared order, and the resulting rows
                // are returned unchanged.
                return service.BindCenterEntry(ctx, centerIds, curDailyLoad, timeZoneField, centerType);
            }
            finally
            {
                // The instance is released even if filling the entry rows throws.
                MFGServiceFactory.CloseService(service);
            }       
        }
        #endregion
    }
}
