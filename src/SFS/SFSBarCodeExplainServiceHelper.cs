/*
 * Resolves scanned barcodes or codes into production line, equipment, operation plan, lot and
 * material DTOs for an organization. Each method fetches an ISFSBarCodeExplainService from
 * MFGServiceFactory, forwards the barcode, organization ID and any extra keys, and closes the
 * service in finally. Lot and material lookups return lists, while the line, equipment and process
 * lookups each return a single DTO.
 */
using Kingdee.BOS;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFS;
using Kingdee.K3.MFG.SFS.Common.Core.DTO;
using System.Collections.Generic;

/// <summary>
///  条码解析
/// </summary>
namespace Kingdee.K3.MFG.ServiceHelper.SFS
{
    public class SFSBarCodeExplainServiceHelper
    {
        /// <summary>
        /// 产线设备用途识别
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="barCode">条码</param>
        /// <param name="orgId">组织</param>
        /// <returns>产线设备信息</returns>
        public static PrdLineBarCodeDTO PrdLineBarCodeExplain(Context ctx, string barCode, long orgId)
        {
            ISFSBarCodeExplainService service = MFGServiceFactory.GetService<ISFSBarCodeExplainService>(ctx);
            try
            {
                // barCode and orgId go straight to the service. There is no trimming or empty
                // check here, so a blank scan reaches the service as is.
                return service.PrdLineBarCodeExplain(ctx, barCode, orgId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 设备解析
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="barCode">条码或编号</param>
        /// <param name="orgId">组织</param>
        /// <returns>设备信息</returns>
        public static EqmBarCodeDTO EqmBarCodeExplain(Context ctx, string barCode, long orgId)
        {
            ISFSBarCodeExplainService service = MFGServiceFactory.GetService<ISFSBarCodeExplainService>(ctx);
            try
            {
                // Same fetch, call and close steps as PrdLineBarCodeExplain. The EqmBarCodeDTO is
                // returned without inspection.
                return service.EqmBarCodeExplain(ctx, barCode, orgId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 工序计划(条码)解析
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="barCode">条码</param>
        /// <param name="orgId">组织</param>
        /// <returns>工序计划信息</returns>
        public static ProcessBarCodeDTO ProcessBarCodeExplain(Context ctx, string barCode, long orgId)
        {
            ISFSBarCodeExplainService service = MFGServiceFactory.GetService<ISFSBarCodeExplainService>(ctx);
            try
            {
                // The process lookup returns one ProcessBarCodeDTO. Any handling of an
                // unrecognized code is up to the service.
                return service.ProcessBarCodeExplain(ctx, barCode, orgId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 批号解析
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="barCode">条码或编号</param>
        /// <param name="orgId">组织</param>
        /// <param name="billName">使用该批号的单据类型</param>
        /// <param name="materialId">使用该批号的物料ID</param>
        /// <returns>批号信息</returns>
        public static List<MtrlBarCodeDTO> LotBarCodeExplainN(Context ctx, string barCode, long orgId, string billName, long materialId)
        {
            ISFSBarCodeExplainService service = MFGServiceFactory.GetService<ISFSBarCodeExplainService>(ctx);
            try
            {
                // Narrows by one material ID and a bill name, while LotBarCodeExplain below takes
                // a material ID list and a fuzzy flag. The two call different service methods.
                return service.LotBarCodeExplainN(ctx, barCode, orgId, billName, materialId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 物料解析（条码优先-编号）
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="barCode">物料条码或编码</param>
        /// <param name="orgId">组织ID</param>        
        /// <returns>物料信息列表</returns>
        public static List<MtrlBarCodeDTO> MtrlBarCodeExplain(Context ctx, string barCode, long orgId)
        {
            ISFSBarCodeExplainService service = MFGServiceFactory.GetService<ISFSBarCodeExplainService>(ctx);
            try
            {
                // Calls the service's three-argument MtrlBarCodeExplain. It does not go through
                // the five-argument overload with filled-in IDs.
                return service.MtrlBarCodeExplain(ctx, barCode, orgId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 物料解析（条码优先-编号）
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="barCode">物料条码或编码</param>
        /// <param name="orgId">组织ID</param>
        /// <param name="productId">当前产出物料ID</param>
        /// <param name="outStockMaterialId">当前月初入库单产出物料ID</param>
        /// <returns></returns>
        public static List<MtrlBarCodeDTO> MtrlBarCodeExplain(Context ctx, string barCode, long orgId, long productId, long outStockMaterialId)
        {
            ISFSBarCodeExplainService service = MFGServiceFactory.GetService<ISFSBarCodeExplainService>(ctx);
            try
            {
                // productId and outStockMaterialId are forwarded even when zero. The wrapper does
                // not interpret either value.
                return service.MtrlBarCodeExplain(ctx, barCode, orgId, productId, outStockMaterialId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Lot lookup over a list of material IDs. The list instance and isFuzzy are forwarded
        /// unchanged to the service's LotBarCodeExplain.
        /// </summary>
        public static List<MtrlBarCodeDTO> LotBarCodeExplain(Context ctx, string barCode, long orgId, List<long> mtrlId, bool isFuzzy)
        {
            ISFSBarCodeExplainService service = MFGServiceFactory.GetService<ISFSBarCodeExplainService>(ctx);
            try
            {
                return service.LotBarCodeExplain(ctx, barCode, orgId, mtrlId, isFuzzy);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
