/*
 * Relays production material feed operations, and the lookups around them, to IMoveMtrlService.
 * These cover drawing from the production BOM into feed data, performing the feed, refreshing
 * quantities, and tracing ids between production orders, BOM entries, and pick, feed and return
 * documents. Every member repeats one pattern: the factory supplies the service, the call is
 * forwarded with unchanged arguments, and CloseService runs in a finally block so the service is
 * released even when the forwarded call throws. The class keeps no fields, so no data flows
 * between its methods inside this helper; a caller that draws, feeds and refreshes in sequence
 * passes the same moveMtrlData object to each call itself.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.App.Core;
using Kingdee.BOS.Core;
using Kingdee.BOS.Core.Bill;
using Kingdee.BOS.Core.BusinessFlow;
using Kingdee.BOS.Core.BusinessRule;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Interaction;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.ElementService;
using Kingdee.BOS.Core.Metadata.EntityElement;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.Core.Metadata.FormElement;
using Kingdee.BOS.Core.Metadata.OperationElement;
using Kingdee.BOS.Core.Metadata.ServiceOperationElement;
using Kingdee.BOS.Core.Msg;
using Kingdee.BOS.Core.Organization;
using Kingdee.BOS.Core.SqlBuilder;
using Kingdee.BOS.DataEntity;
using Kingdee.BOS.Log;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using Kingdee.BOS.Orm.Utils;
using Kingdee.BOS.ServiceFacade;
using Kingdee.BOS.ServiceHelper;
using Kingdee.BOS.ServiceHelper.BusinessFlow;
using Kingdee.BOS.ServiceHelper.Deploy.Validation;
using Kingdee.BOS.ServiceHelper.Orm;
using Kingdee.BOS.Util;
using Kingdee.BOS.WebApi.ServicesStub;
using Kingdee.K3.Core.BD.ServiceArgs;
using Kingdee.K3.Core.MFG.ENG.ParamOption;
using Kingdee.K3.Core.MFG.ENG.ReqraisingSupplyCompute;
using Kingdee.K3.Core.MFG.PLN.ParamOption;
using Kingdee.K3.Core.MFG.PRD;
using Kingdee.K3.Core.MFG.PRD.ParamOption;
using Kingdee.K3.Core.MFG.PRD.MoveMtrl;
using Kingdee.K3.Core.MFG.PRD.PRDReport;
using Kingdee.K3.Core.MFG.SFC;
using Kingdee.K3.Core.MFG.SFS.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PRD;
using Kingdee.K3.MFG.ServiceHelper;
using Kingdee.K3.MFG.ServiceHelper.PRD;

namespace Kingdee.K3.MFG.ServiceHelper.PRD
{
    /// <summary>
    /// 生产补料相关
    /// </summary>
    public class MoveMtrlServiceHelper
    {
        /// <summary>
        /// 补料用料清单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moveMtrlData"></param>
        /// <param name="pkEntryIdValues"></param>
        /// <param name="rowIndex">选中行id</param>
        public static void DrawPPBOM(Context ctx, DynamicObject moveMtrlData,List<KeyValuePair<Object, Object>> pkEntryIdValues, int rowIndex)
        {
            // moveMtrlData, the key value pairs and rowIndex go to the service unchanged. The
            // method returns nothing, so what it draws can reach the caller only through
            // moveMtrlData or the service's own side effects.
            IMoveMtrlService service = MFGServiceFactory.GetService<IMoveMtrlService>(ctx);
            try
            {
                service.DrawPPBOM(ctx, moveMtrlData, pkEntryIdValues, rowIndex);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

		/// <summary>
        /// 补料
        /// </summary>
        public static void DoMoveMtrl(Context ctx, DynamicObject moveMtrlData, List<KeyValuePair<Object, Object>> pkEntryIdValues, int rowIndex)
        {
            // This overload identifies the target by the key value pairs and a row index, the same
            // inputs as DrawPPBOM, so one set of values can serve both calls.
            IMoveMtrlService service = MFGServiceFactory.GetService<IMoveMtrlService>(ctx);
            try
            {
                service.DoMoveMtrl(ctx, moveMtrlData, pkEntryIdValues, rowIndex);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
		}

		/// <summary>
        /// 补料
        /// </summary>
        public static void DoMoveMtrl(Context ctx, DynamicObject moveMtrlData, BulkMoveMtrlParam bulkMoveMtrlParam)
        {
            // The bulk overload replaces the key pairs and row index with a single
            // BulkMoveMtrlParam. C# overload resolution picks this version whenever the third
            // argument is a BulkMoveMtrlParam.
            IMoveMtrlService service = MFGServiceFactory.GetService<IMoveMtrlService>(ctx);
            try
            {
                service.DoMoveMtrl(ctx, moveMtrlData, bulkMoveMtrlParam);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 生产领补料-补料
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moveMtrlData"></param>
        /// <param name="bulkMoveMtrlParam"></param>
        /// <returns></returns>
        public static IOperationResult DoMoveMtrlWithReturn(Context ctx, DynamicObject moveMtrlData, BulkMoveMtrlParam bulkMoveMtrlParam)
        {
            // Takes the same arguments as the bulk DoMoveMtrl but forwards to a different service
            // method and returns its operation result. Callers that need to inspect the outcome
            // use this method instead of the void overload.
            IMoveMtrlService service = MFGServiceFactory.GetService<IMoveMtrlService>(ctx);
            try
            {
                return service.DoMoveMtrlWithReturn(ctx, moveMtrlData, bulkMoveMtrlParam);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }	

        /// <summary>
        /// Only moveMtrlData is given and nothing is returned, so any refreshed quantities can
        /// reach the caller only through that object or through the service.
        /// </summary>
        public static void RefreshCanMoveQtyAndMoveQty(Context ctx, DynamicObject moveMtrlData)
        {
            IMoveMtrlService service = MFGServiceFactory.GetService<IMoveMtrlService>(ctx);
            try
            {
                service.RefreshCanMoveQtyAndMoveQty(ctx, moveMtrlData);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }	

        /// <summary>
        /// 根据用料清单的单据体ID，获取补料/退料单中与该清单相关的记录的单据体ID
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstPPBomEntryId">用料清单的单据体ID列表</param>
        /// <returns></returns>
        public static List<long> GetMoveMtrlEntryIdsByPPBomEntryId(Context ctx, List<long> lstPPBomEntryId)
        {
            // The BOM entry id list is passed as is. The returned list comes straight from the
            // service; no deduplication or ordering is applied here.
            IMoveMtrlService service = MFGServiceFactory.GetService<IMoveMtrlService>(ctx);
            try
            {
                return service.GetMoveMtrlEntryIdsByPPBomEntryId(ctx, lstPPBomEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据补料和退料单的单据体ID，获取补料/退料单中与该清单相关的记录的单据体ID
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstMoveEntryId">补料和退料单的单据体ID列表</param>
        /// <param name="isMoeId">是根据补料单的单据体Id获取单据体Id，还是根据退料单的单据体Id，获取单据体Id</param>
        /// <returns></returns>
        public static List<long> GetPPBOMEntryIdsByMoveMtrlEntryID(Context ctx,List<long> lstMoveEntryId, bool isMoeId=true)
        {
            // isMoeId defaults to true, so a call that omits it is forwarded with true. Passing
            // false changes only the flag sent to the service; the ids themselves are not altered.
            IMoveMtrlService service = MFGServiceFactory.GetService<IMoveMtrlService>(ctx);
            try
            {
                return service.GetPPBOMEntryIdsByMoveMtrlEntryID(ctx, lstMoveEntryId, isMoeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据生产订单的单据体Ids,查询生产订单的物料和BomId
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryIds"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetMaterialAndBomIdByMoEntryIds(Context ctx, List<long> moEntryIds)
        {
            // Returns the service's collection unchanged. The ids are not checked here for null,
            // duplicates or emptiness before the call.
            IMoveMtrlService service = MFGServiceFactory.GetService<IMoveMtrlService>(ctx);
            try
            {
                return service.GetMaterialAndBomIdByMoEntryIds(ctx, moEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据领料和退料单的单据体Ids,查询领料和退料单相关的源单和目标单Id，以及其他需要的信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="returnEntryIds"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSourceAndTargetIdsByReturnEntryIds(Context ctx, List<long> returnEntryIds)
        {
            // Same pattern as GetSourceAndTargetIdsByPickEntryIds below; the two differ only in
            // the service method they reach and the kind of entry id they pass.
            IMoveMtrlService service = MFGServiceFactory.GetService<IMoveMtrlService>(ctx);
            try
            {
                return service.GetSourceAndTargetIdsByReturnEntryIds(ctx, returnEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据生产领料单的单据体ID列表获取生产领补料关系表中记录的相关信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="pickEntryIds"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSourceAndTargetIdsByPickEntryIds(Context ctx, List<long> pickEntryIds)
        {
            // The pick entry ids go straight to the service. This wrapper adds no filtering, so an
            // empty or duplicated list is handled by the service.
            IMoveMtrlService service = MFGServiceFactory.GetService<IMoveMtrlService>(ctx);
            try
            {
                return service.GetSourceAndTargetIdsByPickEntryIds(ctx, pickEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// taskId is a plain string passed along with the option object. The method returns
        /// nothing, so progress or failure can come back only through the service's side effects or
        /// an exception.
        /// </summary>
        public static void MoAutoMoveMtrl(Context ctx, MonBatchMoveMtrlOption monBatchMoveMtrlOption, string taskId)
        {
            IMoveMtrlService service = MFGServiceFactory.GetService<IMoveMtrlService>(ctx);
            try
            {
                service.MoAutoMoveMtrl(ctx, monBatchMoveMtrlOption, taskId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 根据条码分录ID获取领补退料单的物料、应发数量和实发数量
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSourceAndTargetIdsByPickMtrl(Context ctx, List<long> Ids, bool isEntryId = true)
        {
            // isEntryId defaults to true, so callers that pass only the ids have them forwarded
            // with the flag set. With false, the same list goes to the service with the flag
            // cleared; nothing in this wrapper converts between the two kinds of id.
            IMoveMtrlService service = MFGServiceFactory.GetService<IMoveMtrlService>(ctx);
            try
            {
                return service.GetSourceAndTargetIdsByPickMtrl(ctx, Ids, isEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
