/*
 * Static pass-through wrappers for the BOM batch-update service, obtained through the dedicated
 * GetBOMSynUpdateService factory method rather than the generic GetService. Every method gets the
 * service for the supplied context, forwards its arguments in their original order, and closes the
 * service in finally. The helper adds no validation, caching or shared state. Boolean and
 * IOperationResult values come back exactly as the service produced them.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
    /// <summary>
    /// BOM批量更新的服务帮助类
    /// </summary>
    public static class BOMSynUpdateServiceHepler
    {
        public static Boolean IsGeneratePPBom(Context ctx, List<long> bomIds)
        {
            IBOMSynUpdateService service = MFGServiceFactory.GetBOMSynUpdateService(ctx);
            Boolean result;
            try
            {
                // The helper does no checks of its own on bomIds, so an empty or null list reaches
                // the service as given.
                result = service.IsGeneratePPBom(ctx, bomIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        public static Boolean ValidateComBoReplace(Context ctx, DynamicObject bomData)
        {
            IBOMSynUpdateService service = MFGServiceFactory.GetBOMSynUpdateService(ctx);
            Boolean result;
            try
            {
                // The whole bomData object is passed on by reference; nothing here copies or
                // inspects it.
                result = service.ValidateComBoReplace(ctx, bomData);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// Nine arguments are passed on in the same order they arrive, so adding or reordering a
        /// parameter here must match the service signature. conSultDate travels as a string and is
        /// neither parsed nor validated in this helper.
        /// </summary>
        public static void SynsUpdatePrdOrSubPpBom(Context ctx, List<DynamicObject> bomDatas, List<DynamicObject> plnDatas, List<DynamicObject> moDatas, List<DynamicObject> subDatas, string conSultDate , Boolean isSkipExpand, Boolean isNewOrder, string computerID)
        {
            IBOMSynUpdateService service = MFGServiceFactory.GetBOMSynUpdateService(ctx);
            try
            {
                service.SynsUpdatePrdOrSubPpBom(ctx, bomDatas, plnDatas, moDatas, subDatas, conSultDate, isSkipExpand, isNewOrder, computerID);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        public static IOperationResult SynsUpdatePPBom(Context ctx, List<DynamicObject> bomDatas, string conSultDate)
        {
            IBOMSynUpdateService service = MFGServiceFactory.GetBOMSynUpdateService(ctx);
            IOperationResult result;
            try
            {
                // SynsUpdatePPBom and SynsSubUpdatePPBom take identical arguments and differ only
                // in which service method they reach, so calling the wrong one still compiles.
                result = service.SynsUpdatePPBom(ctx, bomDatas, conSultDate);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }

        public static IOperationResult SynsSubUpdatePPBom(Context ctx, List<DynamicObject> bomDatas, string conSultDate)
        {
            IBOMSynUpdateService service = MFGServiceFactory.GetBOMSynUpdateService(ctx);
            IOperationResult result;
            try
            {
                result = service.SynsSubUpdatePPBom(ctx, bomDatas, conSultDate);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
            return result;
        }
    }
}
