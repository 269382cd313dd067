/*
 * Routes material forbid queries to an IMaterialForbidQueryService. Each static method gets the
 * service from MFGServiceFactory, forwards the caller's arguments and returns the result, closing
 * the service in a finally block even when the call throws. The List<BaseDataRefResult> from
 * GetExitsDataRefResults is the type that BuildEntity and BuildTabsEntity accept. The same
 * MaterialForbidQueryOption can be passed to GetMaterialInfoByOrgAndMaterialId and to both build
 * methods. No state is held here, so the caller carries results between calls.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Contracts;
using Kingdee.BOS.Core.Base.Object;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.EntityElement;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.ENG.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;



namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
    /// <summary>
    /// 物料禁用查询帮助类
    /// </summary>
    public static class MaterialForbidQueryServiceHelper
    {
        /// <summary>
        /// 根据用户组织和物料id获取禁用引用信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="option"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetMaterialInfoByOrgAndMaterialId(Context ctx, MaterialForbidQueryOption option)
        {
            IMaterialForbidQueryService service = MFGServiceFactory.GetService<IMaterialForbidQueryService>(ctx);
            try
            {
                return service.GetMaterialInfoByOrgAndMaterialId(ctx, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取其他 该物料被单据引用的情况
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="baseDataFromId"></param>
        /// <param name="datas"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        public static List<BaseDataRefResult> GetExitsDataRefResults(Context ctx, string baseDataFromId, List<BaseDataRefItem> datas, object[] ids)
        {
            // Unlike the delete query helper's method of the same name, ids here is an untyped
            // object array, forwarded without conversion.
            IMaterialForbidQueryService service = MFGServiceFactory.GetService<IMaterialForbidQueryService>(ctx);
            try
            {
                return service.GetExitsDataRefResults(ctx, baseDataFromId, datas, ids);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据物料和使用组织封装要引用的集合
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="listEntryFilter">物料和使用组织实体</param>
        /// <param name="option">表单端权限组织id和权限标识符</param>
        /// <returns>封装的集合</returns>
        public static Dictionary<string, List<DynamicObject>> BuildEntity(Context ctx, List<BaseDataRefResult> listEntryFilter, MaterialForbidQueryOption option)
        {
            IMaterialForbidQueryService service = MFGServiceFactory.GetService<IMaterialForbidQueryService>(ctx);
            try
            {
                // Returns a dictionary keyed by string; the helper adds no keys and does not check
                // for an empty result.
                return service.BuildEntity(ctx, listEntryFilter, option);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        
        /// <summary>
        /// 根据物料和使用组织封装要引用的集合
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="bomrefResult">物料和使用组织实体</param>
        /// <param name="option">表单端权限组织id和权限标识符</param>
        /// <param name="flag">1:物料BOM</param>
        /// <returns>封装的集合</returns>
        public static IOperationResult BuildTabsEntity(Context ctx, List<BaseDataRefResult> bomrefResult,
            MaterialForbidQueryOption option,  int flag)
        {   
            // flag is forwarded unchanged; the only value documented for it is 1, for the material
            // BOM, and no range check is made before the call.
            IMaterialForbidQueryService service = MFGServiceFactory.GetService<IMaterialForbidQueryService>(ctx);
            try
            {
                return service.BuildTabsEntity(ctx, bomrefResult, option,flag);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
