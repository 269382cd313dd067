/*
 * Supports defect handling in quality management through IDefectProcessService: reading the
 * inspection-bill links of defect entries, building scrap, rework and concession bill data, and
 * finding related bill entries already made for defect entries. Each method opens the service
 * through the generic factory, makes one call with its arguments unchanged and closes it in
 * finally. No state is shared, so the methods may be called in any order.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.List;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts.QM;
using Kingdee.K3.MFG.Contracts;
using System.Linq;

namespace Kingdee.K3.MFG.ServiceHelper.QM
{
    /// <summary>
    /// 缺陷处理服务
    /// </summary>
    public class DefectProcessServiceHelper
    {
        /// <summary>
        /// 获取当前缺陷记录关联的检验单分录数据
        /// </summary>
        public static DynamicObjectCollection GetSrcInspectLinks(Context ctx, List<long> srcEntryIds)
        {
            IDefectProcessService service = MFGServiceFactory.GetService<IDefectProcessService>(ctx);

            try
            {
                return service.GetSrcInspectLinks(ctx, srcEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        ///  构造“报废单,返工单,让步放行单”单据数据包
        /// </summary>
        public static Tuple<List<DynamicObject>, long> GetTargetBillData(Context ctx, string TargetBillFormId, List<ListSelectedRow> selRows, string businessType, long defectId)
        {
            IDefectProcessService service = MFGServiceFactory.GetService<IDefectProcessService>(ctx);

            try
            {
                // The Tuple pairs the built bill objects in Item1 with a long in Item2; both come
                // straight from the service and are not inspected here.
                return service.GetTargetBillData(ctx, TargetBillFormId, selRows, businessType, defectId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        ///  根据质量检验缺陷记录单分录的相关单据，获取对应的“报废单、返工单及让步放行单”单据体内码
        /// </summary>
        /// <param name="defectEntryIds">质量检验缺陷记录单分录ID</param>
        public static Dictionary<long, System.Linq.IGrouping<long, DynamicObject>> GetRelatedMrbBillId(Context ctx, List<long> defectEntryIds)
        {
            IDefectProcessService service = MFGServiceFactory.GetService<IDefectProcessService>(ctx);

            try
            {
                // The result maps each key to an IGrouping, so callers read the group's Key and
                // enumerate its DynamicObject items rather than indexing into a list.
                return service.GetRelatedMrbBillId(ctx, defectEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        //获取目标'报废单,返工单,让步放行单'单据
        public static List<DynamicObject> GetTargetMrbBillData(Context ctx, List<ListSelectedRow> selRows, string businessType, List<long> defEntryIds)
        {
            IDefectProcessService service = MFGServiceFactory.GetService<IDefectProcessService>(ctx);

            try
            {
                // Takes defect entry ids as a list rather than the single defectId that
                // GetTargetBillData uses, and returns only the bill objects with no extra value.
                return service.GetTargetMrbBillData(ctx, selRows, businessType, defEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
