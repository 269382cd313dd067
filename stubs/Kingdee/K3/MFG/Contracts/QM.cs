// Stand-in for the application server: the types of this namespace that src/ uses, with only the members its calls need.
using System;
using System.Collections.Generic;
using System.Linq;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.List;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.EntityElement;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using Kingdee.K3.Core.MFG.EnumConst;
using Kingdee.K3.Core.MFG.QM.ParamOption;

namespace Kingdee.K3.MFG.Contracts.QM
{
    public interface IBDInspectRuleService
    {
        void UpdateCurrentStringency(Context ctx, List<long> EntryId);
    }

    public interface IDBToolService
    {
        void AutoSetPrimaryKey(Context ctx, DynamicObject[] objs, DynamicObjectType dynamicObjectType);
    }

    public interface IDefectProcessService
    {
        Dictionary<long, IGrouping<long, DynamicObject>> GetRelatedMrbBillId(Context ctx, List<long> defectEntryIds);
        DynamicObjectCollection GetSrcInspectLinks(Context ctx, List<long> srcEntryIds);
        Tuple<List<DynamicObject>, long> GetTargetBillData(Context ctx, string TargetBillFormId, List<ListSelectedRow> selRows, string businessType, long defectId);
        List<DynamicObject> GetTargetMrbBillData(Context ctx, List<ListSelectedRow> selRows, string businessType, List<long> defEntryIds);
    }

    public interface IInspectCommonService
    {
        DynamicObjectCollection GetMtrlDefectInfo(Context ctx, List<long> orgIds, List<long> materialIds, DateTime beginDateTime, DateTime EndDateTime);
        DynamicObjectCollection GetQcSchemeInfoByMaterial(Context ctx, List<long> materialIds, bool isShareType);
        DynamicObjectCollection GetQcSchemeInfoByMaterialGroup(Context ctx, List<long> materialGroupIds);
        DynamicObjectCollection GetSupplierDefectInfo(Context ctx, List<long> orgIds, List<long> supplierIds, DateTime beginDateTime, DateTime EndDateTime);
        DynamicObjectCollection GetWorkShopDefectInfo(Context ctx, List<long> orgIds, List<long> workShopIds, DateTime beginDateTime, DateTime EndDateTime);
    }

    public interface IInspectItemService
    {
        DynamicObjectCollection GetInspectItemInspValueEntry(Context context, long inspectItemId);
        DynamicObjectCollection GetLockQcSchemeInfo(Context context);
        bool IsIIIVRelated(Context ctx, long inspectItemId);
        void RemoveIIIVRelation(Context ctx, List<long> iiIds);
        void UpdateRelatedQcScheme(Context ctx, List<object> qcseIds, List<DynamicObject> iiDatas);
    }

    public interface IInspectService
    {
        DynamicObject CreateQcItemByQcsItem(Context ctx, DynamicObject qcItem, DynamicObject qcsItem, DynamicObjectType itemEntityDT);
        DynamicObjectCollection GetMyQCNumber(Context ctx, string userName, DateTime dtNow);
        DynamicObjectCollection GetPolicyDetailInfos(Context ctx, List<long> detailIds);
        DynamicObjectCollection GetPolicyDetailInfosByEntryId(Context ctx, long entryId);
        IEnumerable<DynamicObject> GetSSInfoByQty(Context ctx, IEnumerable<SSQtyOption> ssQtys);
        Enums.Enu_QM_InspectResult JudgeQcValResult(Context ctx, JudgeQcValResultOption judgeOption);
        void SplitInspectBill(Context ctx, long inspectBillId, long rowId, DynamicObject inspectBillSplitRow);
        DynamicObjectCollection setDefaultInspectValueAndResult(Context ctx, DynamicObjectCollection qcItems, DynamicObject billTypePara);
    }

    public interface IInspectSrcService
    {
        DynamicObjectCollection GetMoRptSNInfo(Context ctx, List<long> entryIds);
        IEnumerable<DynamicObject> GetOptRptSNInfo(Context ctx, List<long> optEntryid);
        IEnumerable<DynamicObject> GetOtherQcAppSNInfo(Context ctx, List<long> OtherQcAppEntryIds);
        IEnumerable<DynamicObject> GetPurSNInfo(Context ctx, List<long> entryIds);
        IEnumerable<DynamicObject> GetReturnMtrlSNInfo(Context ctx, List<long> entryIds);
        DynamicObjectCollection GetRptSNInfo(Context ctx, List<long> entryIds);
        IEnumerable<DynamicObject> GetSalReturnNoticeSNInfo(Context ctx, List<long> entryIds);
        DynamicObjectCollection GetSrcIBSNInfo(Context ctx, List<long> entryIds);
        DynamicObjectCollection GetSrcSTKAppSNInfo(Context ctx, List<long> entryIds);
        IEnumerable<DynamicObject> GetSubRtnMtrlAppSNInfo(Context ctx, List<long> entryIds);
        IEnumerable<DynamicObject> GetWmsInsSNInfo(Context ctx, List<long> optEntryid);
    }

    public interface ILotSNRelationService
    {
        void DeleteSerialsFromPRDSNTraceForNoSaveClose(Context ctx, Dictionary<long, List<string>> delSnInfo, long orgId);
        void DeleteSerialsFromSNMasterForNoSaveClose(Context ctx, Dictionary<long, List<string>> delSnInfo, long orgId);
        DynamicObjectCollection GetBomMaterial(Context ctx, List<long> bomIds);
        DynamicObjectCollection GetHighBomVersionID(Context ctx, long materialId, long useOrgId);
        Tuple<List<DynamicObject>, long> GetLotSNRBySrcBillInfo(Context ctx, string billFormId, long srcId, ListSelectedRow selRow);
        Tuple<List<DynamicObject>, List<long>> GetLotSNRBySrcBillInfos(Context ctx, string billFormId, long srcId, ListSelectedRow selRow);
        string GetSRCPurType(Context ctx, long srcEntryId);
        DynamicObjectCollection GetSerialIdFromSerialQuery(Context ctx, long masterId, List<string> snNumbers);
        DynamicObjectCollection GetSerialInfoFromSerialQuery(Context ctx, List<long> masterIds, List<long> stockOrgIds);
        List<long> GetSrcProductLotIds(Context ctx, string srcBillFormId, long srcEntryId);
        List<long> GetSrcProductSerialIds(Context ctx, string srcBillFormId, long srcEntryId);
        List<string> GetSrcProductSerialNos(Context ctx, string srcBillFormId, long srcEntryId);
        List<long> GetSubMaterialIds(Context ctx, string srcBillFormId, long srcEntryId, string type);
        List<long> GetSubMaterialLotIds(Context ctx, string srcBillFormId, long materialId, long srcEntryId);
        List<long> GetSubMaterialSerialIds(Context ctx, string srcBillFormId, long materialId, long srcEntryId);
    }

    public interface IMtrSupQuaCompareRptService
    {
        IOperationResult GetEntityData(Context ctx, SupQueryOption supQueryOption, string taskId);
    }

    public interface IMtrWShopQuaCompareRptService
    {
        IOperationResult GetEntityData(Context ctx, WShopQueryOption wShopQueryOption, string taskId);
    }

    public interface IOtherQcAppService
    {
        bool CheckSNValidate(Context ctx, DynamicObject snObj, SNSubEntryEntity _snEntity);
        DynamicObjectCollection GetSerialStatus(Context ctx, List<long> orgId, List<string> serialNos, List<long> materialIds);
        List<string> GetValidateSerials(Context ctx, long materialId, long orgId, SNSubEntryEntity _snEntity);
    }

    public interface IQMSystemParaService
    {
        Dictionary<string, Tuple<string, string>> GetFilterSchemeList(Context ctx, string formId);
        DynamicObjectCollection GetOrgFuns(Context ctx, List<long> orgIds);
    }

    public interface IReturnMtrlAppQcService
    {
        DynamicObjectCollection GetFeedMtrlSnInfo(Context ctx, List<long> entryIds);
        DynamicObjectCollection GetPickMtrlSnInfo(Context ctx, List<long> entryIds);
        DynamicObjectCollection GetReturnMtrlAppQcSerialNos(Context ctx, List<long> materialIds, List<string> serialNos);
    }

    public interface ISSRetrievalService
    {
        SSExpOption GetSSExpressionResult(Context ctx, SSExpOption ssExpOption);
        IOperationResult GetSSRetrievalResult(Context ctx, SSRSOption ssrso);
        DynamicObjectCollection GetSampleCode(Context ctx, SSRSOption ssrso);
    }

    public interface IStkAppInspectService
    {
        DynamicObjectCollection GetSupplierLotInfo(Context ctx, List<long> lotIds);
    }

    public interface IStkQcCtrlCodeService
    {
        IEnumerable<DynamicObject> GetQcCtrlCodeByStkOrgIds2(Context ctx, List<long> stockOrgIds);
    }

    public interface IStockInspectService
    {
        IOperationResult GetStkReinspExpirMtlData(Context ctx, InventoryQueryOption queryOption);
        IOperationResult GetStockData(Context ctx, InventoryQueryOption queryOption);
        IOperationResult SaveQueryToTrans(Context ctx, IEnumerable<DynamicObject> queryObjs, BusinessInfo stkTransBusinessInfo);
        List<DynamicObject> TransConvertToStkApp(Context ctx, IEnumerable<ListSelectedRow> transObjs);
    }

    public interface IStringencyConvertLogService
    {
        DynamicObjectCollection GetOrgsIdsByUserId(Context ctx, long userId);
    }

    public interface ISubRtnMtrlAppService
    {
        DynamicObjectCollection GetFeedMtrlSnInfo(Context ctx, List<long> entryIds);
        DynamicObjectCollection GetPickMtrlSnInfo(Context ctx, List<long> entryIds);
        DynamicObjectCollection GetReturnMtrlAppQcSerialNos(Context ctx, List<long> materialIds, List<string> serialNos);
    }

    public interface ITraceModelService
    {
        IOperationResult GetTraceModelEntityData(Context ctx, QTOption qtOption, QTFilterOption qtFilterOption, string taskId);
    }

    public interface ITraceShowService
    {
        DynamicObjectCollection GetOrgsIdsByUserId(Context ctx, long userId);
        DynamicObjectCollection LoadTraceScheme(Context ctx, long traceSchemeId);
    }

    public interface ITreeModelService
    {
        IOperationResult GetTreeModelEntityData(Context ctx, QTOption qtOption, string taskId);
    }
}
