/*
 * Groups static calls for material input on the shop floor: lot numbers from serial numbers (in
 * two overloads), material records, input material details by serial, substitution and
 * finished-product serial checks, and handling of input outside picking lists. Every method
 * fetches an IInputMaterialsService from MFGServiceFactory, forwards its arguments unchanged, and
 * closes the service in finally. The class is not static but has only static members and no
 * fields, so no instance or shared state is involved.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFS;
using Kingdee.K3.MFG.SFS.Common.Core.DTO;
using Kingdee.K3.MFG.SFS.Common.Core.ParamValue.SFSReplateMaterial;
using System;
using System.Collections.Generic;

/// <summary>
///  投料
/// </summary>
namespace Kingdee.K3.MFG.ServiceHelper.SFS
{
    public class InputMaterialsServiceHelper
    {
        /// <summary>
        /// 根据序列号获取批号，没有则自动创建
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="materialSNs"></param>
        /// <param name="materialType">料品类别</param>
        /// <returns></returns>
        public static Dictionary<string,string> GetTrackNumberBySns(Context ctx, List<string> materialSNs,string materialType)
        {
            // Fetched before the try. A failure here skips CloseService because there is nothing
            // to close yet.
            IInputMaterialsService service = MFGServiceFactory.GetService<IInputMaterialsService>(ctx);
            try
            {
                // Calls the service's three-argument GetTrackNumberBySns directly rather than the
                // four-argument overload below. The two overloads stay separate all the way to the
                // service.
                return service.GetTrackNumberBySns(ctx, materialSNs, materialType);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }

        }

        /// <summary>
        /// 根据序列号获取批号，没有则自动创建
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="materialSNs"></param>
        /// <param name="materialType">料品类别</param>
        /// <param name="flag">如果为True则需要判断物料属性是否批号管理</param>
        /// <returns></returns>
        public static Dictionary<string, string> GetTrackNumberBySns(Context ctx, List<string> materialSNs, string materialType,bool flag)
        {
            IInputMaterialsService service = MFGServiceFactory.GetService<IInputMaterialsService>(ctx);
            try
            {
                // flag is passed through as given. Both true and false reach the service's
                // four-argument method, which decides what the flag changes.
                return service.GetTrackNumberBySns(ctx, materialSNs, materialType, flag);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 批量获取物料信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="mtrlIds"></param>
        /// <returns></returns>
        public static List<DynamicObject> GetMaterialDym(Context ctx, List<long> mtrlIds)
        {
            IInputMaterialsService service = MFGServiceFactory.GetService<IInputMaterialsService>(ctx);
            try
            {
                // The ID list goes to the service as is. Duplicates and an empty list are not
                // filtered here.
                return service.GetMaterialDym(ctx, mtrlIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过序列号获取批次号
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="materialSNs">序列号集合</param>
        /// <param name="materialType">料品类型（物控码-产线）</param>
        /// <returns></returns>
        public static List<InputMaterialInfoDTO> GetInputMaterialInfoBySns(Context ctx, List<string> materialSNs, string materialType)
        {
            IInputMaterialsService service = MFGServiceFactory.GetService<IInputMaterialsService>(ctx);
            try
            {
                // Takes the same serial list and material type as GetTrackNumberBySns but returns
                // a list of InputMaterialInfoDTO instead of a dictionary.
                return service.GetInputMaterialInfoBySns(ctx, materialSNs, materialType);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 判断投料物料是替代还是主料(已废弃)
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="serialNo">序列号</param>
        /// <param name="trackNo">批号</param>
        /// <param name="opSeqId">工序序列Id</param>
        /// <returns></returns>
        [Obsolete("已废弃")]
        public static bool IsInputMaterialIsSubstituted(Context ctx, string serialNo, string trackNo, long opSeqId)
        {
            IInputMaterialsService service = MFGServiceFactory.GetService<IInputMaterialsService>(ctx);
            try
            {
                // Still forwards fully to the service method. The Obsolete attribute only raises
                // warnings where this method is called.
                return service.IsInputMaterialIsSubstituted(ctx, serialNo, trackNo, opSeqId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 是否成品序列号
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="serialId">序列号Id</param>
        /// <param name="serialNo">序列号</param>
        /// <returns></returns>
        public static bool IsPrdSerial(Context ctx, long serialId, string serialNo)
        {
            IInputMaterialsService service = MFGServiceFactory.GetService<IInputMaterialsService>(ctx);
            try
            {
                // Both the serial ID and the serial number are sent. The wrapper does not check
                // that they refer to the same serial.
                return service.IsPrdSerial(ctx, serialId, serialNo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 屏蔽领料单之外的投料
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="trackNumber">批号</param>
        /// <param name="listData">投料列表</param>
        /// <returns></returns>
        public static string HandleInputMaterialWithoutMO(Context ctx, string trackNumber, List<InputMaterial> listData)
        {
            IInputMaterialsService service = MFGServiceFactory.GetService<IInputMaterialsService>(ctx);
            try
            {
                // The caller's list instance is passed, not a copy, and the returned string is
                // handed back unchanged.
                return service.HandleInputMaterialWithoutMO(ctx, trackNumber, listData);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
