/*
 * Exposes shop-floor cache operations to callers as plain static methods, each a thin pass-through
 * to an ISFSCacheManagerService obtained from MFGServiceFactory for the supplied Context. Every
 * method follows the same shape: acquire a fresh service, forward its arguments in the same order
 * with ctx first, return whatever the service returns, and close the service in a finally block.
 * The class holds no fields, so no state survives between calls and no call depends on an earlier
 * one having run. Any validation, null handling and error reporting happen in the service;
 * exceptions reach the caller unchanged after the service has been closed.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.CommonFilter;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.DI;
using Kingdee.K3.Core.MFG.SFC.ParamOption;
using Kingdee.K3.Core.MFG.SFS.CloudMQ.MessageInfo;
using Kingdee.K3.Core.MFG.SFS.ParamOption;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.SFS;
using Kingdee.K3.MFG.SFS.Common.Core;
using Kingdee.K3.MFG.SFS.Common.Core.DTO;
using Kingdee.K3.MFG.SFS.Common.Core.ParamValue;
using Kingdee.K3.MFG.SFS.Common.Core.ReturnValue;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.SFS
{
    /// <summary>
    /// Stateless facade with no fields and no declared constructor, so the implicit public
    /// parameterless constructor exists and any instance behaves the same as any other. Two members
    /// are instance methods and need such an instance; all the others are static. New members
    /// should keep the acquire, try, forward and finally-close shape so that no service is left
    /// open when the call throws.
    /// </summary>
    public class SFSCacheManagerServiceHelper
    {
        /// <summary>
        /// Takes only the context and returns the service's DynamicObject as is; a null result is
        /// passed straight through with no check here.
        /// </summary>
        public static DynamicObject LoadAllCacheDatas(Context ctx)
        {
            // Each call gets its own service from the factory for this context; nothing is cached
            // or reused across calls. If GetService throws, the try block is never entered, so
            // CloseService is not attempted on a service that was never obtained.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // The return expression is evaluated fully before the finally block runs, so the
                // service stays open until its result has been produced and only then is closed.
                return service.LoadAllCacheDatas(ctx);
            }
            finally
            {
                // Runs on both the normal path and the exception path; any exception from the
                // service call continues to the caller after this close has been made.
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// Filter form of LoadAllCacheDatas; filterParam is forwarded without inspection, so a null
        /// filter is not rejected here and its handling is left to the service.
        /// </summary>
        public static DynamicObject LoadAllCacheDatasByFilter(Context ctx, FilterParameter filterParam)
        {
            // This call opens a separate service from LoadAllCacheDatas; calling both in sequence
            // opens and closes two services with nothing shared between them.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                return service.LoadAllCacheDatasByFilter(ctx, filterParam);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// Returns a DynamicObjectCollection rather than the single DynamicObject of
        /// LoadAllCacheDatas; the collection is returned as the service built it.
        /// </summary>
        public static DynamicObjectCollection LoadAllMOTaskCache(Context ctx)
        {
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // No filtering or post-processing happens in this wrapper; any restriction of the
                // result comes only from the service member itself.
                return service.LoadAllMOTaskCache(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// Filter form of LoadAllMOTaskCache; like the other filter variant, filterParam is passed
        /// through untouched and may be null as far as this method is concerned.
        /// </summary>
        public static DynamicObjectCollection LoadAllMOTaskCacheByFilter(Context ctx, FilterParameter filterParam)
        {
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // The filter and context are the only inputs; the same filter object reference is
                // handed to the service.
                return service.LoadAllMOTaskCacheByFilter(ctx, filterParam);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// Takes the same two long ids as the three-argument GetMOTaskCacheObj but calls a
        /// different service member, so the two are not interchangeable at this layer even though
        /// their signatures match.
        /// </summary>
        public static DynamicObject GetMOTaskCacheObj4FlexView(Context ctx, long opSeqId, long processId)
        {
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Result is returned without a null check; callers must handle a missing object
                // themselves.
                return service.GetMOTaskCacheObj4FlexView(ctx, opSeqId, processId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// The bool result comes straight from the service; a failure inside the service surfaces
        /// as an exception, not as false, because nothing here catches it.
        /// </summary>
        public static bool ValidtorMtrid(Context ctx, long opSeqId, long mtrId, long PsId)
        {
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Arguments go through in declared order: opSeqId, mtrId, then PsId; swapping the
                // two trailing longs would not be caught by the compiler since all three are long.
                return service.ValidtorMtrid(ctx, opSeqId, mtrId, PsId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// Context-only load returning a collection; like the other Load methods it performs no
        /// filtering of its own.
        /// </summary>
        public static DynamicObjectCollection LoadAllEqmCaches(Context ctx)
        {
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                return service.LoadAllEqmCaches(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// Void call, so success is only signalled by returning without an exception; lstEqmIds is
        /// forwarded as given, including when it is null or empty.
        /// </summary>
        public static void SynEqmCaches(Context ctx, List<long> lstEqmIds)
        {
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // The same list reference is passed to the service; nothing here copies,
                // deduplicates or sorts the ids.
                service.SynEqmCaches(ctx, lstEqmIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// Single-id overload; overload resolution picks this one when only opSeqId is supplied,
        /// and it calls the service's matching single-id member rather than supplying a default
        /// processId.
        /// </summary>
        public static DynamicObject GetMOTaskCacheObj(Context ctx, long opSeqId)
        {
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                return service.GetMOTaskCacheObj(ctx, opSeqId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// Two-id overload of GetMOTaskCacheObj; it does not delegate to the single-id overload,
        /// and each opens its own service.
        /// </summary>
        public static DynamicObject GetMOTaskCacheObj(Context ctx, long opSeqId, long processId)
        {
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                return service.GetMOTaskCacheObj(ctx, opSeqId, processId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 删除生产任务实例
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstOpSeqIds">生产任务实例序列集合</param>
        [Obsolete]
        public static void ClearMOTaskCache(Context ctx, List<long> lstOpSeqIds)
        {
            // Obsolete-marked two-argument form; using it is flagged at build time but still
            // compiles and forwards normally. The three ClearMOTaskCache overloads each map to the
            // service overload with the same arguments, and none delegates to another here, so no
            // default for isMoFinish or isClear is supplied at this layer.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Forwards only the list; whatever the service does without the two flags is
                // decided there, not by this wrapper.
                service.ClearMOTaskCache(ctx, lstOpSeqIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 删除生产任务实例——工单结案时强制调用
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="isMoFinish">true:直接清除内存。false:走原有逻辑</param>
        public static void ClearMOTaskCache(Context ctx, List<long> lstOpSeqIds, bool isMoFinish)
        {
            // Three-argument form; isMoFinish is forwarded exactly as passed, so true and false
            // reach the service unchanged.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // No branching on isMoFinish happens here; the flag is only a pass-through value.
                service.ClearMOTaskCache(ctx, lstOpSeqIds, isMoFinish);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 删除生产任务实例
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstOpSeqIds">生产任务实例序列集合</param>
        /// <param name="isMoFinish">是否工单结案</param>
        /// <param name="isClear">强制清除</param>
        public static void ClearMOTaskCache(Context ctx, List<long> lstOpSeqIds, bool isMoFinish, bool isClear)
        {
            // Four-argument form carrying both flags; a caller passing (ids, false, true) reaches
            // the service with exactly that combination, since the wrapper adds no rule linking
            // the two flags.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Flags are forwarded in declared order, isMoFinish then isClear; both are bool,
                // so a swapped call would still compile.
                service.ClearMOTaskCache(ctx, lstOpSeqIds, isMoFinish, isClear);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返修或者拆解生成新工序时将新工序对应执行子项工序数据写入报工实例缓存（原来由WCF接口调用，现拆解实现统一由此方法更新内存数据）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="opSeqId">主工序序列Id</param>
        /// <param name="trackNumber">自编码，多个用逗号分隔</param>
        [Obsolete]
        public static void UpdateCacheByQualifiedRpt(Context ctx, long opSeqId, string trackNumber)
        {
            // Obsolete-marked string form; trackNumber is forwarded as one string, so any
            // splitting of several values happens in the service, not here.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Overload resolution separates this from the (long, int, int) form by the type of
                // the third argument: a string goes here, an int goes to the other.
                service.UpdateCacheByQualifiedRpt(ctx, opSeqId, trackNumber);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返修或者拆解生成新工序时将新工序对应执行子项工序数据写入报工实例缓存，拆解时opno为0（原来由WCF接口调用，现拆解实现统一由此方法更新内存数据）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="opSeqId">主工序序列Id</param>
        /// <param name="opNo">工序号</param>
        /// <param name="qty">数量</param>
        [Obsolete]
        public static void UpdateCacheByQualifiedRpt(Context ctx, long opSeqId, int opNo, int qty)
        {
            // Obsolete-marked numeric form; opNo and qty are int, so a caller holding long values
            // must convert them before calling.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Values are passed unchanged; zero for opNo is not special-cased here.
                service.UpdateCacheByQualifiedRpt(ctx, opSeqId, opNo, qty);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返修或者拆解生成新工序时将新工序对应执行子项工序数据写入报工实例缓存
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="qualifiedRpt4PcReworkDto"></param>
        /// <param name="initCall"></param>
        public void UpdateCacheByQualifiedRpt(Context ctx, QualifiedRpt4PCReworkObjectDTO qualifiedRpt4PcReworkDto, bool initCall)
        {
            // Instance method, unlike its static neighbours; callers need an instance, and since
            // the class holds no state any instance, even a freshly constructed one, gives the
            // same behaviour.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // The DTO and initCall flag go through as given; the wrapper does not inspect or
                // validate the DTO.
                service.UpdateCacheByQualifiedRpt(ctx, qualifiedRpt4PcReworkDto, initCall);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返修或者拆解生成新工序时将新工序对应执行子项工序数据写入报工实例缓存
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="opSeqId"></param>
        /// <param name="trackNumber"></param>
        /// <param name="isForward"></param>
        [Obsolete]
        public static void UpdateCacheByNewReworkSeq(Context ctx, long opSeqId, string trackNumber, bool isForward)
        {
            // Obsolete-marked; isForward is forwarded as passed, and the trackNumber string is not
            // split or checked here.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Arguments keep their declared order, long id, string, bool.
                service.UpdateCacheByNewReworkSeq(ctx, opSeqId, trackNumber, isForward);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返修或者拆解生成新工序时将新工序对应执行子项工序数据写入报工实例缓存
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="genReworkSeq4PcReworkDto"></param>
        /// <param name="initCall"></param>
        public static void UpdateCacheByReworkSeqCommon(Context ctx, GenReworkSeq4PCReworkObjectDTO genReworkSeq4PcReworkDto, bool initCall)
        {
            // DTO-based counterpart to the obsolete UpdateCacheByNewReworkSeq and
            // UpdateCacheByReworkSeq forms; it calls its own service member rather than routing
            // through them.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // The same DTO reference and the initCall flag are handed over without inspection.
                service.UpdateCacheByReworkSeqCommon(ctx, genReworkSeq4PcReworkDto, initCall);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返修或者拆解生成新工序时将新工序对应执行子项工序数据写入报工实例缓存
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="opSeqId"></param>
        /// <param name="psId"></param>
        /// <param name="trackNumber"></param>
        /// <param name="isForward"></param>
        [Obsolete]
        public static void UpdateCacheByReworkSeq(Context ctx, long opSeqId, long psId, string trackNumber, bool isForward)
        {
            // Obsolete-marked five-argument form; it and the three-argument overload below map to
            // different service overloads and share no code here.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Both ids are long and forwarded by position, so opSeqId and psId must not be
                // swapped by callers.
                service.UpdateCacheByReworkSeq(ctx, opSeqId, psId, trackNumber, isForward);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返修或者拆解生成新工序时将新工序对应执行子项工序数据写入报工实例缓存
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="opSeqId"></param>
        /// <param name="qty"></param>
        public static void UpdateCacheByReworkSeq(Context ctx, long opSeqId, int qty)
        {
            // Three-argument overload taking an int quantity; qty of zero or a negative value is
            // forwarded unchanged since nothing here checks it.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // No range check on qty happens in this wrapper; any rule on its sign belongs to
                // the service.
                service.UpdateCacheByReworkSeq(ctx, opSeqId, qty);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 修改首检状态
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="opSeqId"></param>
        /// <param name="firstCheckStatus"></param>
        public static void UpdateCacheByFirstInspect(Context ctx, long opSeqId, long psId, string firstCheckStatus)
        {
            // The method takes psId between opSeqId and firstCheckStatus, and it is forwarded in
            // that position.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // firstCheckStatus is passed as a raw string; the wrapper does not check it
                // against any set of values.
                service.UpdateCacheByFirstInspect(ctx, opSeqId, psId, firstCheckStatus);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 计划停工作废执行
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryId">生产订单执行行id</param>
        /// <param name="trackNumber">自编码（** *分隔）</param>
        public static void DisableRptTaskCache(Context ctx, long moEntryId, string trackNumber)
        {
            // Keyed by moEntryId, whereas EnableRptTaskCache is keyed by opSeqId, so disabling and
            // later re-enabling the same work need two different identifiers from the caller.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // trackNumber is forwarded as one string; any splitting on a separator is left to
                // the service.
                service.DisableRptTaskCache(ctx, moEntryId, trackNumber);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 计划复工恢复执行
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="opSeqId">工序行Id</param>
        /// <param name="trackNumber">自编码（** *分隔）</param>
        public static void EnableRptTaskCache(Context ctx, long opSeqId, string trackNumber)
        {
            // Counterpart of DisableRptTaskCache but with a different first id; the two calls
            // share no state in this class.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Void call; success is only the absence of an exception.
                service.EnableRptTaskCache(ctx, opSeqId, trackNumber);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// WCF调用的服务
        /// 根据moEntryIds将报工任务附加到缓存
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryIds"></param>
        public static void AttachCachesByMO(Context ctx, List<long> moEntryIds)
        {
            // The list of order entry ids is forwarded unchanged; an empty list still opens and
            // closes a service.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // No deduplication or null check on moEntryIds happens here.
                service.AttachCachesByMO(ctx, moEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据moEntryId将报工任务从缓存清除
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryIds"></param>
        [Obsolete]
        public static void ClearCachesByMO(Context ctx, List<long> moEntryIds)
        {
            // Obsolete-marked list-only form of ClearCachesByMO; like ClearMOTaskCache, each
            // overload calls the service overload with the same arguments.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Nothing here supplies default values for the flags the newer overloads take.
                service.ClearCachesByMO(ctx, moEntryIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据moEntryId将报工任务从缓存清除
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryIds"></param>
        /// <param name="isMoFinish">true:直接清除内存。false:走原有逻辑</param>
        public static void ClearCachesByMO(Context ctx, List<long> moEntryIds, bool isMoFinish)
        {
            // Adds isMoFinish; the flag reaches the service exactly as passed.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // No branching on the flag happens in this wrapper.
                service.ClearCachesByMO(ctx, moEntryIds, isMoFinish);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据moEntryId将报工任务从缓存清除
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryIds"></param>
        /// <param name="isMoFinish"></param>
        /// <param name="isClear">强制清除</param>
        public static void ClearCachesByMO(Context ctx, List<long> moEntryIds, bool isMoFinish, bool isClear)
        {
            // Adds isClear after isMoFinish; both bool flags are forwarded by position.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // The wrapper imposes no relationship between the two flags; every combination is
                // passed through.
                service.ClearCachesByMO(ctx, moEntryIds, isMoFinish, isClear);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 巡检通过后将报工缓存收尾工序之前的工序及报工记录写入当前工序，和过站是一样的效果，但没有确认工资，因为跳检不记入下工序
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryIds">工单Id集合</param>
        /// <param name="lstTrackNumbers">自编码</param>
        public static void RPTTaskPassStationByInspect(Context ctx, List<long> moEntryIds, List<string> lstTrackNumbers)
        {
            // Takes parallel inputs, a list of order entry ids and a list of track numbers; the
            // wrapper does not check that they line up or have equal counts.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Both lists are forwarded as given, so pairing or matching between them is the
                // service's concern.
                service.RPTTaskPassStationByInspect(ctx, moEntryIds, lstTrackNumbers);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 产线物料超龄检查
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="opSeqIdAndProcessId">key-条码，Item1-OpSeqId，Item2-工序ID</param>
        /// <returns></returns>
        public static string AlertAgingProduce(Context ctx, Dictionary<string, Tuple<long, int>> opSeqIdAndProcessId)
        {
            // Each dictionary value is a Tuple whose second item is int, while other members here
            // take processId as long; a caller holding a long process id must cast it, and values
            // above 2,147,483,647 do not fit in an int.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // The string result is returned as produced; an empty or null string is not
                // interpreted here.
                return service.AlertAgingProduce(ctx, opSeqIdAndProcessId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 巡检不良通过后将报工缓存收尾工序之前的工序及报工记录写入当前工序，和过站是一样的效果，但没有确认工资，因为跳检不记入下工序
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryIds">工单Id集合</param>
        /// <param name="lstTrackNumbers">自编码</param>
        public static void RPTTaskBadPassStationByInspect(Context ctx, List<long> moEntryIds, List<string> lstTrackNumbers)
        {
            // Same parameter shape as RPTTaskPassStationByInspect but calls a separate service
            // member; the two are distinguished only by the method called.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // As with its sibling, the two lists are forwarded without any length or pairing
                // check.
                service.RPTTaskBadPassStationByInspect(ctx, moEntryIds, lstTrackNumbers);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据入库报工更新对应的工序计划缓存
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryIds">工单</param>
        /// <param name="lstTrackNumbers">条码</param>
        public static void UpdateCacheByInStock(Context ctx, List<long> moEntryIds, List<string> lstTrackNumbers)
        {
            // Takes the same two-list shape as the inspect pass-station methods; the lists are
            // forwarded unchanged.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Void call; the service result, if any, is not exposed to the caller.
                service.UpdateCacheByInStock(ctx, moEntryIds, lstTrackNumbers);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 初始化设备缓存之PCB缓存
        /// </summary>
        /// <param name="ctx"></param>
        public static void InitEquipmentCaches(Context ctx)
        {
            // Context-only void call; calling it twice opens and closes the service twice, and any
            // effect of repeated calls is decided by the service.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // No arguments besides ctx are passed, so nothing in this wrapper narrows what is
                // initialised.
                service.InitEquipmentCaches(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据SN码查询FMO_TASK表记录
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId">组织Id</param>
        /// <param name="snCode">SN码</param>
        /// <returns></returns>
        public static DynamicObject QueryCacheDataBySNNumber(Context ctx, long orgId, string snCode)
        {
            // orgId precedes snCode and both are forwarded in that order; a null result from the
            // service is returned to the caller as is.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // The snCode string is not trimmed or validated here.
                return service.QueryCacheDataBySNNumber(ctx, orgId, snCode);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取最近的计划派工时间最小的工单任务
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="prdLineId">产线</param>
        /// <param name="processId">工序</param>
        /// <param name="scheduleSeq">时间</param>
        /// <returns></returns>
        public static MOTaskCacheDTO GetFutureMOTaskCache(Context ctx, long prdLineId, long processId, double scheduleSeq)
        {
            // scheduleSeq is a double and is forwarded bit-for-bit; no rounding or comparison
            // happens in this wrapper.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // The MOTaskCacheDTO comes back exactly as the service returns it, including null.
                return service.GetFutureMOTaskCache(ctx, prdLineId, processId, scheduleSeq);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 取当前工序必检工序的报工数量（递归算法，目前只实现了巡检必检和外观自检必检，后面有其他必检产品只需要增加数量计算算法即可；目前也不实现其他工序）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="opSeqId"></param>
        /// <param name="processId"></param>
        /// <returns></returns>
        public static int GetFinishQty4Process(Context ctx, long opSeqId, long processId)
        {
            // One of three sibling quantity getters; each call opens its own service, so reading
            // several quantities by separate calls costs one service acquisition per value.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // The int quantity is returned without adjustment; zero is passed through as a
                // normal value.
                return service.GetFinishQty4Process(ctx, opSeqId, processId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取当前工序必检工序的已成功报工量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="opSeqId">当前工序，可能为合格报工生成的工序，或线外报工工序</param>
        /// <param name="processId">必检工序</param>
        /// <returns></returns>
        public static int GetAllFinishQty4Process(Context ctx, long opSeqId, long processId)
        {
            // Same arguments as GetFinishQty4Process but calls a different service member; the two
            // are not aliases at this layer.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Int result from the service is returned unchanged.
                return service.GetAllFinishQty4Process(ctx, opSeqId, processId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取当前工序必检工序的已报工量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="opSeqId">当前工序，可能为合格报工生成的工序，或线外报工工序</param>
        /// <param name="processId">必检工序</param>
        /// <returns></returns>
        public static int GetAllOperQty4Process(Context ctx, long opSeqId, long processId)
        {
            // Pairs with GetAllFinishQty4Process; fetching both separately means two service round
            // trips, whereas GetAllOperQtyAndFinishQty4Process obtains both through a single
            // service.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Result forwarded unchanged with no clamping to zero.
                return service.GetAllOperQty4Process(ctx, opSeqId, processId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据工单和序列号推送包装消息到队列
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryId">工单行</param>
        /// <param name="trackNumber">序列号，多个用分隔符隔开</param>
        /// <param name="loginPlParam">并行参数</param>
        public static void PushPackMessageToQueueByTrack(Context ctx, long moEntryId, string trackNumber, SFSLoginPLParam loginPlParam)
        {
            // loginPlParam is forwarded as the same object reference; trackNumber is passed as a
            // single string without splitting.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Void call; success means the service returned without throwing.
                service.PushPackMessageToQueueByTrack(ctx, moEntryId, trackNumber, loginPlParam);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 是否报工任务缓存当前工序，且需确保TRACKNUMBER，PROCESSID为已确认的
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryId">工单Id</param>
        /// <param name="trackNumber">自编码</param>
        /// <param name="processId">工序Id</param>
        /// <returns></returns>
        public static bool ValidateCache(Context ctx, long moEntryId, string trackNumber, long processId)
        {
            // The bool result is the service's answer; an exception is not turned into false here.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // All three lookup values are forwarded in declared order.
                return service.ValidateCache(ctx, moEntryId, trackNumber, processId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 修改工单执行缓存中的包装返修标识
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryId">工单Id</param>
        /// <param name="trackNumber">自编码</param>
        /// <param name="processId">工序Id</param>
        public static int SetPackageReworkByTrack(Context ctx, long moEntryId, string trackNumber, long processId)
        {
            // Returns an int from the service even though the method sets state; the value is
            // passed back untouched for the caller to interpret.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // No check on the returned int happens here.
                return service.SetPackageReworkByTrack(ctx, moEntryId, trackNumber, processId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返回贴片上料信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="feederId">站位飞达Id</param>
        /// <returns></returns>
        public static SiteWipCacheVO GetSiteWipCache(Context ctx, long feederId)
        {
            // Lookup by a single feeder id returning one SiteWipCacheVO, which may be null as far
            // as this wrapper is concerned.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // The wrapper adds no fallback when nothing is found.
                return service.GetSiteWipCache(ctx, feederId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        ///  根据设备ID与条码返回对应的站位缓存
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="eqmId">设备ID</param>
        /// <param name="track">条码</param>
        /// <returns></returns>
        public static SiteWipCacheVO GetSiteWipCacheByEqmTrack(Context ctx, long eqmId, string track)
        {
            // Combines an equipment id with a track string; the string is forwarded as given,
            // including null.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Single result returned unchanged.
                return service.GetSiteWipCacheByEqmTrack(ctx, eqmId, track);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返回贴片上料信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="prdLineId">产线Id</param>
        /// <returns></returns>
        public static List<SiteWipCacheVO> GetSiteWipCacheByPrdLineId(Context ctx, long prdLineId)
        {
            // Returns a list for a production line; an empty list and null are both passed through
            // as the service produces them.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // The wrapper does not copy or filter the list.
                return service.GetSiteWipCacheByPrdLineId(ctx, prdLineId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返回设备上料信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="equipmentId">设备Id</param>
        /// <returns></returns>
        public static List<SiteWipCacheVO> GetSiteWipCacheByEquipmentId(Context ctx, long equipmentId)
        {
            // Same signature as GetSiteWipCacheByEqumId but calls a different service member; the
            // two names are not interchangeable even though the arguments are identical.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // The list comes straight from the service.
                return service.GetSiteWipCacheByEquipmentId(ctx, equipmentId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返回设备上料信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="equipmentId">设备Id</param>
        /// <returns></returns>
        public static List<SiteWipCacheVO> GetSiteWipCacheByEqumId(Context ctx, long equipmentId)
        {
            // Calls its own service member, distinct from GetSiteWipCacheByEquipmentId; callers
            // must pick the member that matches the service behaviour they need.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // No merging with the sibling method's result happens here.
                return service.GetSiteWipCacheByEqumId(ctx, equipmentId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据工单Id从站位WIP缓存中获取设备
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryId">工单Id</param>
        /// <returns></returns>
        public static List<SMTEquipmentInfoVO> GetEqmInfoFromWipCache(Context ctx, long moEntryId)
        {
            // Same signature as GetEqmInfoFromWipCacheByMoId but reaches a different service
            // member.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Result list returned unchanged.
                return service.GetEqmInfoFromWipCache(ctx, moEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据工单Id从站位WIP缓存中获取设备
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryId">工单Id</param>
        /// <returns></returns>
        public static List<SMTEquipmentInfoVO> GetEqmInfoFromWipCacheByMoId(Context ctx, long moEntryId)
        {
            // Distinct service member from GetEqmInfoFromWipCache despite an identical parameter
            // list.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // No post-processing of the equipment list here.
                return service.GetEqmInfoFromWipCacheByMoId(ctx, moEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据设备Id和条码从站位WIP缓存中获取工单信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="equipmentId">设备Id</param>
        /// <param name="track">条码</param>
        /// <returns></returns>
        public static SMTMoInfoVO GetMoInfoFromWipCache(Context ctx, long equipmentId, string track)
        {
            // Returns a single SMTMoInfoVO for an equipment and track pair; null passes through.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Both keys are forwarded in declared order.
                return service.GetMoInfoFromWipCache(ctx, equipmentId, track);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返回FlexibleUnloading挂载站位信息根据条码
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="prdLineId">产线Id</param>
        /// <param name="processId">工序Id</param>
        /// <param name="equipmentId">设备Id</param>
        /// <param name="moNoSeq">moNoSeq</param>
        /// <returns></returns>
        public static List<SiteWipCacheVO> GetSiteWipCache4FlexibleUnload(Context ctx, long prdLineId, long processId, long equipmentId, string moNoSeq, string scanCode = "")
        {
            // scanCode defaults to an empty string and is always forwarded, so the service cannot
            // tell an omitted argument from an explicitly passed one. The default is compiled into
            // each call site, so changing it affects existing callers only once they are rebuilt.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // All five lookup values plus scanCode are passed by position.
                return service.GetSiteWipCache4FlexibleUnload(ctx, prdLineId, processId, equipmentId, moNoSeq, scanCode);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// Maps a serial number to a string result; the returned string is not checked for null or
        /// empty here.
        /// </summary>
        public static string GetTrackNumberBySNNumber(Context ctx, string serialNo)
        {
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Same parameter shape as GetTrackNumBySerialNo but a different service member.
                return service.GetTrackNumberBySNNumber(ctx, serialNo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取工序不良数量 成功取到不良数量，不成功为0
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="opSeqId"></param>
        /// <param name="processId"></param>
        /// <returns></returns>
        public static decimal GetProcessDefectQty(Context ctx, long opSeqId, long processId)
        {
            // Returns a decimal defect quantity from the service without rounding.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Exceptions are not caught here, so a caller sees a thrown failure rather than a
                // zero.
                return service.GetProcessDefectQty(ctx, opSeqId, processId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取不良工序的当前不良数量（目前主要用于线边仓入库检查下，后面如果外观自检也要拆分的话，直接扩展到父工序相同的所有工序下面，汇总当前工序数量）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="opSeqId"></param>
        /// <param name="processId"></param>
        /// <returns></returns>
        public static decimal GetAllProcessDefectQty(Context ctx, long opSeqId, long processId)
        {
            // Same arguments as GetProcessDefectQty but a separate service member.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Decimal result passed through unchanged.
                return service.GetAllProcessDefectQty(ctx, opSeqId, processId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取指定工单下工队所有报工(不良报工）数量（目前主要用于有外观自检的情况，拆解工序后，汇总无外观自检必检工序的工单工序下所有拆解出的不良工序数量）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryId"></param>
        /// <param name="processId"></param>
        /// <returns></returns>
        public static decimal GetAllProcessDefectQtyByMo(Context ctx, long moEntryId, long processId)
        {
            // Keyed by moEntryId rather than opSeqId, unlike its two defect-quantity siblings;
            // both ids are long, so passing the wrong kind still compiles.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Result returned with no adjustment.
                return service.GetAllProcessDefectQtyByMo(ctx, moEntryId, processId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 将单据转换插件转换后的数据附加到设备报工三个缓存（组装测试完工入库是我司第一个被动接收的，其实专设通用性不是很强，视实际情况实际分析）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="sfsMessageInfo"></param>
        public static void AttachDIMQCache(Context ctx, SFSMessageInfo sfsMessageInfo)
        {
            // Takes a single SFSMessageInfo and forwards the same reference; the message is not
            // validated here.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {

                // Void call; the wrapper returns once the service returns.
                service.AttachDIMQCache(ctx, sfsMessageInfo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 组装测试人员池通过站长调用的删除缓存信息统一服务
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstMessageIds"></param>
        public static void ClearDIMQCacheByMessageId(Context ctx, List<string> lstMessageIds)
        {
            // The list of string message ids is forwarded as given; an empty list still opens and
            // closes a service.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // No deduplication of message ids happens here.
                service.ClearDIMQCacheByMessageId(ctx, lstMessageIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 生效消息队列提示信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="eqmIds"></param>
        public static List<SFSMessageInfo> GetPrintCacheByEqmIds(Context ctx, List<long> eqmIds)
        {
            // Returns a list of SFSMessageInfo for the given equipment ids; the list is not copied
            // or filtered.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Null or empty input is forwarded without checks.
                return service.GetPrintCacheByEqmIds(ctx, eqmIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取灯塔颜色信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="eqmIds"></param>
        /// <returns></returns>
        public static List<SFSMessageInfo> GetColorLightCacheByEqmIds(Context ctx, List<long> eqmIds)
        {
            // Same input shape as GetPrintCacheByEqmIds but a separate service member.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Result list passed through unchanged.
                return service.GetColorLightCacheByEqmIds(ctx, eqmIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据USERID 获取打印队列数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static List<SFSMessageInfo> GetPrintCacheByUserId(Context ctx, long userId)
        {
            // Single user id in, list out; the result may be empty or null as the service decides.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // No transformation of the list here.
                return service.GetPrintCacheByUserId(ctx, userId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取拉取刷新缓存（根据设备）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="eqmId"></param>
        /// <returns></returns>
        public static Dictionary<string, List<SFSMessageInfo>> GetRefreshTipsCacheByEqmId(Context ctx, long eqmId)
        {
            // Returns a dictionary keyed by string, each value a list; the dictionary object
            // itself is handed back unchanged.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Keys and lists are not inspected or merged here.
                return service.GetRefreshTipsCacheByEqmId(ctx, eqmId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取拉取刷新缓存（根据操作员）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static Dictionary<string, List<SFSMessageInfo>> GetRefreshTipsCacheByUserId(Context ctx, long userId)
        {
            // User-keyed counterpart of GetRefreshTipsCacheByEqmId; it calls its own service
            // member.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Dictionary returned as the service built it.
                return service.GetRefreshTipsCacheByUserId(ctx, userId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据工序序列更新所有缓存的服务（请不要在有性能要求的地方调用此服务）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstOpSeqIds"></param>
        public static void UpdateAllCacheByOpSeq(Context ctx, List<long> lstOpSeqIds)
        {
            // Void form over a list of op sequence ids; unlike the update methods below it exposes
            // no result list.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // The list is forwarded once; the wrapper does not split it into batches.
                service.UpdateAllCacheByOpSeq(ctx, lstOpSeqIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据工序序列更新生产任务缓存的服务（请不要在有性能要求的地方调用此服务）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstOpSeqIds"></param>
        public static List<long> UpdateMOTaskCacheByOpSeq(Context ctx, List<long> lstOpSeqIds)
        {
            // Returns a List<long> produced by the service; what the ids mean is decided there,
            // and the wrapper returns them untouched.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Single-list overload; the two-list overload below is a separate service call,
                // not a delegation.
                return service.UpdateMOTaskCacheByOpSeq(ctx, lstOpSeqIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据工序序列更新生产任务缓存的服务（请不要在有性能要求的地方调用此服务）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="updateOpSeqIds"></param>
        /// <param name="registerOpSeqIds">注册工序工序id</param>
        /// <returns></returns>
        public static List<long> UpdateMOTaskCacheByOpSeq(Context ctx, List<long> updateOpSeqIds, List<long> registerOpSeqIds)
        {
            // Takes two independent lists, updateOpSeqIds then registerOpSeqIds; both are long
            // lists, so swapping them still compiles.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Both lists go through by position with no overlap or count check.
                return service.UpdateMOTaskCacheByOpSeq(ctx, updateOpSeqIds, registerOpSeqIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据工序序列更新报工任务缓存的服务（请不要在有性能要求的地方调用此服务）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstOpSeqIds"></param>
        public static List<long> UpdateRptTaskCacheByOpSeq(Context ctx, List<long> lstOpSeqIds)
        {
            // Returns a List<long> from the service unchanged.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // The input list is forwarded as one batch.
                return service.UpdateRptTaskCacheByOpSeq(ctx, lstOpSeqIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据工序序列更新序列号序号索引缓存的服务（请不要在有性能要求的地方调用此服务）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstOpSeqIds"></param>
        public static List<string> UpdateSerialNoIndexCacheByOpSeq(Context ctx, List<long> lstOpSeqIds)
        {
            // Returns strings rather than longs, unlike the two preceding update methods.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // List result passed through without conversion.
                return service.UpdateSerialNoIndexCacheByOpSeq(ctx, lstOpSeqIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据工序序列更新SMT贴片上料缓存的服务（请不要在有性能要求的地方调用此服务）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstOpSeqIds"></param>
        public static List<string> UpdateSiteWIPCacheByOpSeq(Context ctx, List<long> lstOpSeqIds)
        {
            // Same shape as UpdateSerialNoIndexCacheByOpSeq, returning a list of strings.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Each update method opens its own service, so running several of them in sequence
                // costs one acquisition each.
                return service.UpdateSiteWIPCacheByOpSeq(ctx, lstOpSeqIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取DI刷新方法
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="eqmId"></param>
        /// <returns></returns>
        public static string GetDIRefreshMessageJsonByTask(Context ctx, long eqmId)
        {
            // Single-id overload returning a string; it does not delegate to the five-argument
            // overload.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // The returned string is passed back unparsed.
                return service.GetDIRefreshMessageJsonByTask(ctx, eqmId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取DI刷新方法
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="opPlanSeqId"></param>
        /// <param name="psId"></param>
        /// <param name="trackNum"></param>
        /// <param name="isBatchReport"></param>
        /// <returns></returns>
        public static string GetDIRefreshMessageJsonByTask(Context ctx, long opPlanSeqId, long psId, string trackNum, bool isBatchReport)
        {
            // Five-argument overload; isBatchReport is forwarded exactly as given.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Ids, track string and flag go through in declared order.
                return service.GetDIRefreshMessageJsonByTask(ctx, opPlanSeqId, psId, trackNum, isBatchReport);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据序列号获取当前工序的报工实例
        /// 用于获取篮子中PCB最新报工信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="serialNo"></param>
        /// <returns></returns>
        public static RPTTaskCacheVO4ReworkConsole GetCurCacheTaskBySerialNo(Context ctx, string serialNo)
        {
            // Returns an RPTTaskCacheVO4ReworkConsole, possibly null, for a serial number.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // No fallback lookup happens in this wrapper.
                return service.GetCurCacheTaskBySerialNo(ctx, serialNo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// Same signature as GetTrackNumberBySNNumber but a different service member; the two
        /// should not be assumed to return the same value.
        /// </summary>
        public static string GetTrackNumBySerialNo(Context ctx, string serialNo)
        {
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // String result forwarded unchanged.
                return service.GetTrackNumBySerialNo(ctx, serialNo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 成品拆解后的料盘号，获取此轨道号绑定的料盘号
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryId"></param>
        /// <param name="traceNo"></param>
        /// <returns></returns>
        public static string ReturnBoxNumberByTrackNumber(Context ctx, long moEntryId, string traceNo)
        {
            // Takes moEntryId and traceNo; the string result is returned without a null check.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Arguments forwarded by position.
                return service.ReturnBoxNumberByTrackNumber(ctx, moEntryId, traceNo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 替换后刷新理板条码投入缓存
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryId">工单Id</param>
        /// <param name="traceNo">序列号</param>
        public static void RefreshInputMtrlByReplace(Context ctx, long moEntryId, string traceNo)
        {
            // Void call with an order entry id and trace string; no result reaches the caller.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // The string is forwarded without trimming.
                service.RefreshInputMtrlByReplace(ctx, moEntryId, traceNo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 缓存获取DI机部件信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="opSeqId"></param>
        /// <returns></returns>
        public static MOPartInfo GetMOTaskCachePartInfo(Context ctx, long opSeqId)
        {
            // Returns a MOPartInfo for an op sequence id; null passes through.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // No caching of the part info happens in this wrapper.
                return service.GetMOTaskCachePartInfo(ctx, opSeqId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新工序计划在内存的标准装箱
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="opSeqId"></param>
        /// <param name="boxStdQty"></param>
        public static void UpdateMOCacheBoxStdQtyBySeq(Context ctx, long opSeqId, int boxStdQty)
        {
            // boxStdQty is an int forwarded unchanged; zero or negative values are not rejected
            // here.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Void call; success is the absence of an exception.
                service.UpdateMOCacheBoxStdQtyBySeq(ctx, opSeqId, boxStdQty);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据OpSeqId获取工序的订单数量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="opSeqId"></param>
        /// <returns></returns>
        public static int GetOrderQtyByOpSeq(Context ctx, long opSeqId)
        {
            // Int quantity returned directly from the service.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // No default is substituted when the service returns zero.
                return service.GetOrderQtyByOpSeq(ctx, opSeqId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// DI设备自动完成设备相关的报工数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="deviceId"></param>
        /// <param name="IsStart"></param>
        public static void EquipmentCacheStartFinishUnPacking(Context ctx, long deviceId, bool IsStart)
        {
            // IsStart selects between behaviours inside the service; here it is only passed along.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Void call with a device id and flag.
                service.EquipmentCacheStartFinishUnPacking(ctx, deviceId, IsStart);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// 判断是否可以进行分包
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="eqmId">设备Id</param>
        /// <param name="psId">备料标识的Id</param>
        /// <returns></returns>
        public static bool JudgeIsCanUnpack(Context ctx, long eqmId, long psId)
        {
            // Bool decision made entirely by the service from eqmId and psId.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Both ids are long and forwarded in declared order.
                return service.JudgeIsCanUnpack(ctx, eqmId, psId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过SN码判断产品序列号是否已报废，防止进站的时候，选择流程卡，出现报废信息被最后一道工序覆盖的情况
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="serialNo"></param>
        /// <returns></returns>
        public static bool JudgeIsScrapBySerialNo(Context ctx, string serialNo)
        {
            // Same signature as IsScrapBySerialNo but a different service member; the two checks
            // are not aliases.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Bool result returned as is.
                return service.JudgeIsScrapBySerialNo(ctx, serialNo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判断报废产品的轨道号是否报废--用于自动报到的进站流程,以轨道号为准
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="serialNo"></param>
        /// <returns></returns>
        public static bool IsScrapBySerialNo(Context ctx, string serialNo)
        {
            // Distinct from JudgeIsScrapBySerialNo at this layer; callers choose the member by the
            // service behaviour they need.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Exceptions propagate rather than yielding false.
                return service.IsScrapBySerialNo(ctx, serialNo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过序列号判断产品是否重用
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="serialNo"></param>
        /// <returns></returns>
        public static bool IsReuseBySerialNo(Context ctx, string serialNo)
        {
            // Bool from the service for a serial number, returned unchanged.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // serialNo is not checked for null here.
                return service.IsReuseBySerialNo(ctx, serialNo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过序列号判断是否取消流转
        /// 该方法已经废弃
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="serialNoLst"></param>
        /// <param name="materialState"></param>
        [Obsolete("该方法已经废弃")]
        public static void SetMaterialStateBySerialNo(Context ctx, List<string> serialNoLst, string materialState)
        {
            // Obsolete with a message, so callers see that message when building; the call itself
            // still forwards normally to the three-argument service member.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // List and state string are forwarded without inspection.
                service.SetMaterialStateBySerialNo(ctx, serialNoLst, materialState);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过序列号判断是否取消流转
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="serialNoLst"></param>
        /// <param name="materialState"></param>
        /// <param name="orgId"></param>
        public static void SetMaterialStateBySerialNo(Context ctx, List<string> serialNoLst, string materialState, long orgId)
        {
            // Four-argument overload adding orgId; it is a separate service call and does not
            // reuse the obsolete overload.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // orgId is the last argument forwarded.
                service.SetMaterialStateBySerialNo(ctx, serialNoLst, materialState, orgId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取设备当前的任务类型
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="deviceId"></param>
        /// <returns></returns>
        public static string ReturnEqmTaskType(Context ctx, long deviceId)
        {
            // String result returned directly from the service.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // No mapping of the returned task type happens here.
                return service.ReturnEqmTaskType(ctx, deviceId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据序列号获取工单行Id
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="sn"></param>
        /// <returns></returns>
        public long GetMoEntryIdBySn(Context ctx, string sn)
        {
            // Instance method like the DTO form of UpdateCacheByQualifiedRpt; a caller needs an
            // instance, but the class holds no state, so any instance works.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // The long result is returned unchanged; a zero from the service is not treated
                // specially here.
                return service.GetMoEntryIdBySn(ctx, sn);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据工单工序关键信息更新报工条码对理板条码组信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryId"></param>
        /// <param name="trackNumber"></param>
        /// <param name="lstUpdateOldInputMtrlInfo"></param>
        public static void UpdateMessageByKeyBadHandle(Context ctx, long moEntryId, string trackNumber, List<UpdateOldInputMaterialInfo> lstUpdateOldInputMtrlInfo)
        {
            // The list of UpdateOldInputMaterialInfo items is forwarded as the same reference;
            // GetUpdateOldInputMaterialInfoList returns items of this type.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // No validation of list contents happens here.
                service.UpdateMessageByKeyBadHandle(ctx, moEntryId, trackNumber, lstUpdateOldInputMtrlInfo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据序列号获取缓存信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="snNumber"></param>
        /// <returns></returns>
        public static Dictionary<string, object> GetAlertDataBySNNumber(Context ctx, string snNumber)
        {
            // Returns a string-to-object dictionary; value types are whatever the service stores.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Dictionary returned without copying.
                return service.GetAlertDataBySNNumber(ctx, snNumber);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取实际投入量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryId"></param>
        /// <param name="trackNumber"></param>
        /// <param name="processId"></param>
        /// <returns></returns>
        public static Dictionary<long, decimal> GetActualInputMaterialQty(Context ctx, long moEntryId, string trackNumber, long processId)
        {
            // Returns decimals keyed by long; GetActualParallelInputMaterialQty returns ints for a
            // similar key, so the two results are not directly interchangeable.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // All four values forwarded by position.
                return service.GetActualInputMaterialQty(ctx, moEntryId, trackNumber, processId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过轨道号和工序Id获取工序所需物料中是否有序列号管理物料
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="trackNumber"></param>
        /// <param name="processId"></param>
        /// <returns></returns>
        public static Dictionary<long, bool> GetInputMaterialIsSerial(Context ctx, string trackNumber, long processId)
        {
            // Returns a long-to-bool dictionary for a track and process pair.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // The map is passed back unchanged.
                return service.GetInputMaterialIsSerial(ctx, trackNumber, processId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过轨道号获取生产条码Id
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="trackNumber"></param>
        /// <returns></returns>
        public static ProductDataInCacheParam GetProductSnIdFromCache(Context ctx, string trackNumber)
        {
            // Returns a ProductDataInCacheParam, possibly null, for a track number.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // No fallback source is consulted in this wrapper.
                return service.GetProductSnIdFromCache(ctx, trackNumber);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes productLineId before opSeqId and processId; all three are long, so order is the
        /// only guard against mixing them up. Returns the same result type as GetSFSGetMODataResult
        /// but through a different service member.
        /// </summary>
        public static SFSGetMODataResult GetAutoPushedMoTaskData(Context ctx,long productLineId, long opSeqId, long processId)
        {
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Result returned as the service built it.
                return service.GetAutoPushedMoTaskData(ctx,productLineId, opSeqId, processId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 还原理板条码的投入量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="inputs"></param>
        public static void RevertInputMtrlCache(Context ctx, List<UpdateInputMaterialDTO> inputs)
        {
            // Void call that forwards the list of UpdateInputMaterialDTO items as given.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // No per-item check or ordering happens here.
                service.RevertInputMtrlCache(ctx, inputs);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// 获取无效的重投料信息
        /// </summary>
        /// <param name="dicSeqInputMaterialVO"></param>
        /// <returns>无效DTO集合</returns>
        public static List<Tuple<int, string>> GetInvalidReInputMtrls(Context ctx, Dictionary<int, InputMaterialVO> dicSeqInputMaterialVO)
        {
            // Dictionary keyed by int is forwarded; the returned list of (int, string) tuples
            // comes back unchanged, and an empty list is possible as far as this wrapper knows.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // The wrapper does not interpret the tuple items.
                return service.GetInvalidReInputMtrls(ctx, dicSeqInputMaterialVO);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返回预上料缓存对应的动态实体集合
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static DynamicObjectCollection LoadAllPreLoadCaches(Context ctx)
        {
            // Context-only load returning a DynamicObjectCollection, like the other Load methods.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // No filtering happens here.
                return service.LoadAllPreLoadCaches(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新理板条码返工处理方式缓存
        /// </summary>
        /// <param name="updateInputs"></param>
        public static void UpdateInputMtrlReworkHandleType(Context ctx, List<UpdateInputMaterialDTO> updateInputs)
        {
            // Takes the same DTO list type as RevertInputMtrlCache and AttachReInputMtrlCache but
            // calls its own service member.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // List forwarded unchanged.
                service.UpdateInputMtrlReworkHandleType(ctx, updateInputs);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 附加返工报废更换载具重新装填的DTO 
        /// </summary>
        /// <param name="attachInputs"></param>
        /// <param name="isAttchOriginalCache">是否附加原始的理板条码缓存</param>
        public static void AttachReInputMtrlCache(Context ctx, List<UpdateInputMaterialDTO> attachInputs, bool isAttchOriginalCache)
        {
            // isAttchOriginalCache is forwarded exactly as passed after the list.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Void call; success means no exception.
                service.AttachReInputMtrlCache(ctx, attachInputs, isAttchOriginalCache);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 是否显示上料检查/轨道跳检按钮
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="opSeqId">工序Id</param>
        /// <returns></returns>
        public static bool IsShowBRDButtonByOpSeqId(Context ctx, long opSeqId)
        {
            // Bool result from the service for one op sequence id.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // No caching of the answer across calls.
                return service.IsShowBRDButtonByOpSeqId(ctx, opSeqId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据工艺路线序列中工艺条件获取唯一的必检工序
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="optCtrlCodeId"></param>
        /// <returns></returns>
        public static string GetCheckTypeByConId(Context ctx, string optCtrlCodeId)
        {
            // The control code id is a string here, unlike the long ids used elsewhere; it is
            // forwarded untouched.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // String result returned as is.
                return service.GetCheckTypeByConId(ctx, optCtrlCodeId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据轨道号查询理板条码信息集合
        /// 优先从任务缓存中获取数据，查询不到再从单据中获取
        /// </summary>
        /// <param name="snId">生产条码Id</param>
        /// <param name="trackNumber">轨道号</param>
        /// <returns>理板条码信息集合</returns>
        public static List<InputMaterialVO> GetInputMtrlByTrackNumber(Context ctx, long snId, string trackNumber, long moEntryId)
        {
            // Takes snId, trackNumber and moEntryId in that order; both ids are long, so swapped
            // arguments still compile.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // The list returned by the service is handed back as is.
                return service.GetInputMtrlByTrackNumber(ctx, snId, trackNumber, moEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// Two-input counterpart of GetInputMtrlByTrackNumber without moEntryId, calling a separate
        /// service member.
        /// </summary>
        public static List<InputMaterialVO> GetInputMtrlByTrackNumberFromDB(Context ctx, long snId, string trackNumber)
        {
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Result list forwarded unchanged.
                return service.GetInputMtrlByTrackNumberFromDB(ctx, snId, trackNumber);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返回序列号缓存对应的动态实体集合
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static DynamicObjectCollection LoadAllSerCaches(Context ctx)
        {
            // Context-only load returning a collection.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Nothing is filtered or copied here.
                return service.LoadAllSerCaches(ctx);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据工单工序计划Id和轨道号获取工序计划当前状态
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryId"></param>
        /// <param name="trackNumber"></param>
        /// <returns></returns>
        public static string GetTaskStatusByTrackNumber(Context ctx, long moEntryId, string trackNumber)
        {
            // String status returned for an order entry and track pair.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // The status string is not mapped or checked.
                return service.GetTaskStatusByTrackNumber(ctx, moEntryId, trackNumber);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新预上料缓存自编码序号索引信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstOpSeqIds"></param>
        /// <returns></returns>
        public static List<string> UpdatePreLoadTrackIndexCacheByOpSeq(Context ctx, List<long> lstOpSeqIds)
        {
            // Returns a list of strings, like the other index-update methods.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Input list forwarded as one batch.
                return service.UpdatePreLoadTrackIndexCacheByOpSeq(ctx, lstOpSeqIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据工序Id和工序计划Id获取对应的任务信息返回结果
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="opSeqId"></param>
        /// <param name="processId"></param>
        /// <returns></returns>
        public static SFSGetMODataResult GetSFSGetMODataResult(Context ctx, long opSeqId, long processId)
        {
            // Same return type as GetAutoPushedMoTaskData but without a product line id, and
            // through a different service member.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Result forwarded unchanged.
                return service.GetSFSGetMODataResult(ctx, opSeqId, processId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 新增工艺需求变更前后物料信息后调用此方法(工单工序计划关键信息直接存TRACKNUMBER_SEQ，这个方法待不用时使用即可）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryId"></param>
        /// <param name="trackNo"></param>
        /// <returns></returns>
        public static List<UpdateOldInputMaterialInfo> GetUpdateOldInputMaterialInfoList(Context ctx, long moEntryId, string trackNo)
        {
            // Produces the item type that UpdateMessageByKeyBadHandle consumes and that
            // ClearUpdateOldInputMaterialInfoList takes the same keys for; each of these is a
            // separate service call here.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // The list is returned without copying.
                return service.GetUpdateOldInputMaterialInfoList(ctx, moEntryId, trackNo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取生产条码Id
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryId"></param>
        /// <param name="trackNumber"></param>
        /// <returns></returns>
        public static long GetTaskPrdSerialIDByTracknumber(Context ctx, long moEntryId, string trackNumber)
        {
            // Long id returned from the service; zero is passed through as a normal value.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Both keys forwarded by position.
                return service.GetTaskPrdSerialIDByTracknumber(ctx, moEntryId, trackNumber);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据生产条码（第一道工序）获取生产条码及所对应的父子SN信息，不依赖于当前工序、工作班次信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="trackNumber">生产条码</param>
        /// <returns>ProductDataDTO</returns>
        public static ProductDataDTO GetProductRelatedParam(Context ctx, string trackNumber)
        {
            // Single-string overload; it does not call the two-argument overload.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // ProductDataDTO returned as is, possibly null.
                return service.GetProductRelatedParam(ctx, trackNumber);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据生产条码（第一道工序）获取生产条码及所对应的父子SN信息，不依赖于当前工序、工作班次信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="snId">生产条码</param>
        /// <returns>ProductDataDTO</returns>
        public static ProductDataDTO GetProductRelatedParam(Context ctx, long snId, string trackNumber)
        {
            // Adds snId before trackNumber; resolves to the service overload with the same two
            // extra arguments.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Both values forwarded unchanged.
                return service.GetProductRelatedParam(ctx, snId, trackNumber);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 取当前工序必检工序的报工数量（递归算法，目前只实现了巡检必检和外观自检必检，后面有其他必检产品只需要增加数量计算算法即可；目前也不实现其他工序）
        /// Item1:OperQty
        /// Item2:FinishQty
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="opSeqId"></param>
        /// <param name="processId"></param>
        /// <returns></returns>
        public static Tuple<int, int> GetAllOperQtyAndFinishQty4Process(Context ctx, long opSeqId, long processId)
        {
            // Obtains both quantities with one service acquisition instead of the two that
            // separate GetAllOperQty4Process and GetAllFinishQty4Process calls would need.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // The tuple is returned as built by the service.
                return service.GetAllOperQtyAndFinishQty4Process(ctx, opSeqId, processId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过工单和轨道号获取理板条的缓存
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryId"></param>
        /// <param name="trackNumber"></param>
        /// <returns></returns>
        public static List<InputMaterialVO> GetInputMtrlFromCacheByTrackNumber(Context ctx, long moEntryId, string trackNumber)
        {
            // Order entry id plus track number; the list result passes through unchanged.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // No fallback lookup happens in this wrapper.
                return service.GetInputMtrlFromCacheByTrackNumber(ctx, moEntryId, trackNumber);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过序列号获取流转卡号、工序计划ID、下道工序，orgId为发卡的工厂
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="serialNo"></param>
        /// <returns></returns>
        public static Tuple<long, long, string> GetSeqIdAndNextPsIdBySerial(Context ctx, string serialNo, long oplanId)
        {
            // oplanId is forwarded after serialNo; the three-item tuple comes back as the service
            // built it.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // A null tuple is possible as far as this wrapper is concerned.
                return service.GetSeqIdAndNextPsIdBySerial(ctx, serialNo, oplanId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 设置工序挂车处理，工艺车间全自动抓放接口
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="eqmId"></param>
        /// <param name="stage"></param>
        /// <returns></returns>
        public static bool SetEqmProcessStage(Context ctx, long eqmId, string stage)
        {
            // Bool result from the service; setting stage, setting type and reading info are
            // separate calls, each with its own service.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // The stage string is forwarded without checks.
                return service.SetEqmProcessStage(ctx, eqmId, stage);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 设置工序产品类型，工艺车间全自动抓放接口
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="eqmId"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool SetEqmProductType(Context ctx, long eqmId, string type)
        {
            // Like SetEqmProcessStage, a bool comes straight back from the service.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // The type string is passed as is.
                return service.SetEqmProductType(ctx, eqmId, type);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 重置产品数量，工艺车间全自动抓放接口
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="eqmId"></param>
        /// <returns></returns>
        public static bool ResetWorkCount(Context ctx, long eqmId)
        {
            // Takes only an equipment id; the bool outcome comes from the service.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // No local counter is touched; the reset happens in the service.
                return service.ResetWorkCount(ctx, eqmId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取工艺车间全自动设备信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="eqmId"></param>
        /// <returns></returns>
        public static Tuple<string, string, int, int> GetEqmProcessStageInfo(Context ctx, long eqmId)
        {
            // Returns a four-item tuple of two strings and two ints, exactly as the service built
            // it.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // No unpacking of the tuple happens here.
                return service.GetEqmProcessStageInfo(ctx, eqmId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }
       
        /// <summary>
        /// Void call taking six values: orgId, featureFlag, deviceId, traceNo and prdSerialNo after
        /// ctx, all forwarded by position.
        /// </summary>
        public static void SendRefreshFormMsg(Context ctx, long orgId, string featureFlag, long deviceId, string traceNo, string prdSerialNo)
        {
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Nothing is checked or defaulted before the call.
                service.SendRefreshFormMsg(ctx, orgId, featureFlag, deviceId, traceNo, prdSerialNo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据OpSeqId将缓存存储到魔方
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="opSeqIds"></param>
        public static void CachePersistenceByOpSeqId(Context ctx, List<long> opSeqIds)
        {
            // Persists by a list of op sequence ids; the list is forwarded as one batch.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Void call; success is the absence of an exception.
                service.CachePersistenceByOpSeqId(ctx, opSeqIds);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// 根据工单行和轨道号序列号将缓存存储到魔方
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryId"></param>
        /// <param name="trackNumber"></param>
        public static void CachePersistenceByTrackNumber(Context ctx, long moEntryId, string trackNumber)
        {
            // Track-based counterpart of CachePersistenceByOpSeqId, calling a separate service
            // member.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Both keys are forwarded unchanged.
                service.CachePersistenceByTrackNumber(ctx, moEntryId, trackNumber);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 老化完成后调用部件组装报工和老化站进站
        /// </summary>
        /// <param name="lstProductSnId">本次老化SN</param>
        public static void FinishAgeingForPartProductSN(Context ctx, long auxEqmId, long processId, List<long> lstProductSnId)
        {
            // auxEqmId and processId precede the list of product SN ids; all are forwarded by
            // position.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // An empty list still opens and closes a service.
                service.FinishAgeingForPartProductSN(ctx, auxEqmId, processId, lstProductSnId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 发送DI消息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId"></param>
        /// <param name="messageType"></param>
        /// <param name="messageContent"></param>
        /// <param name="deviceId"></param>
        /// <param name="businessType"></param>
        /// <param name="receiveDimension"></param>
        public static void SendDIMessage(Context ctx, long orgId, string messageType, string messageContent, long deviceId, string businessType, string receiveDimension, string prdTrackNo, string prdSerialNo)
        {
            // Nine values after ctx, most of them strings, are forwarded strictly by position, so
            // a swap between any two string arguments compiles without complaint.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // No message building happens here; messageContent reaches the service exactly as
                // given.
                service.SendDIMessage(ctx, orgId, messageType, messageContent, deviceId, businessType, receiveDimension, prdTrackNo, prdSerialNo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 替换SUB任务列表工序顺序
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryId"></param>
        /// <returns></returns>
        public static List<SFSGetOPlanSeqResult> ReturnGetOPlanSeqResults(Context ctx, long moEntryId)
        {
            // Returns a list of SFSGetOPlanSeqResult for one order entry, unchanged.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // The list is not reordered in this wrapper.
                return service.ReturnGetOPlanSeqResults(ctx, moEntryId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取理板条码实际投入量，需要考虑并行物料情况
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="opseqId"></param>
        /// <param name="moEntryId"></param>
        /// <param name="trackNumber"></param>
        /// <returns></returns>
        public static Dictionary<long, int> GetActualParallelInputMaterialQty(Context ctx, long opseqId, long moEntryId, string trackNumber)
        {
            // Argument order is opseqId, moEntryId, trackNumber; the int-valued dictionary is
            // returned unchanged.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // No conversion between the int results here and the decimal results of
                // GetActualInputMaterialQty happens in this class.
                return service.GetActualParallelInputMaterialQty(ctx, opseqId, moEntryId, trackNumber);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据工单和轨道号获取工序计划Id及工序Id
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryId"></param>
        /// <param name="trackNumber"></param>
        /// <returns></returns>
        public static Tuple<long, long> GetTaskProcessIdByTrackNumber(Context ctx, long moEntryId, string trackNumber)
        {
            // Returns a two-long tuple as the service built it.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Keys forwarded by position.
                return service.GetTaskProcessIdByTrackNumber(ctx, moEntryId, trackNumber);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 清除数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="moEntryId"></param>
        /// <param name="trackNo"></param>
        public static void ClearUpdateOldInputMaterialInfoList(Context ctx, long moEntryId, string trackNo)
        {
            // Takes the same keys as GetUpdateOldInputMaterialInfoList; the two are separate
            // service calls with nothing shared here.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Void call with no result.
                service.ClearUpdateOldInputMaterialInfoList(ctx, moEntryId, trackNo);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取工单工序对应轨道号缓存信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="operSeqId"></param>
        /// <param name="trackNumber"></param>
        /// <returns></returns>
        public static RptTaskCacheInfoDTO GetRptTaskCacheInfoDtoByTrackNo(Context ctx, long operSeqId, string trackNumber)
        {
            // Returns a RptTaskCacheInfoDTO, possibly null, for an op sequence and track pair.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // DTO forwarded unchanged.
                return service.GetRptTaskCacheInfoDtoByTrackNo(ctx, operSeqId, trackNumber);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 清理工单工序对应轨道号缓存锁定状态
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="operSeqId"></param>
        /// <param name="trackNumber"></param>
        public static void ClearRptTaskCacheLockStatus(Context ctx, long operSeqId, string trackNumber)
        {
            // Void call keyed by op sequence id and track number.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // No check of prior lock state happens in this wrapper.
                service.ClearRptTaskCacheLockStatus(ctx, operSeqId, trackNumber);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判定工单工序对应轨道号缓存是否允许人工干预报工
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="operSeqId"></param>
        /// <param name="trackNumber"></param>
        public static bool IsRptTaskCacheManualReport(Context ctx, long operSeqId, string trackNumber, bool isBadRpt, ref bool isCanManualRpt, ref string errorMsg)
        {
            // isCanManualRpt and errorMsg are ref parameters, so C# requires callers to assign
            // them before the call; whatever the service sets in them is what the caller sees
            // afterwards, alongside the bool return.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // The ref arguments are passed straight through as ref, so no copy of them is held
                // or restored in this wrapper.
                return service.IsRptTaskCacheManualReport(ctx, operSeqId, trackNumber, isBadRpt, ref isCanManualRpt, ref errorMsg);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判定工单工序对应轨道号缓存是否允许报工
        /// 针对返修前异常报工的情况，这次返工的不良品需要排除判定设备锁定用户的锁定情况
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="operSeqId"></param>
        /// <param name="trackNumber"></param>
        public static bool IsRptTaskCacheCanReport(Context ctx, long operSeqId, string trackNumber)
        {
            // Bool answer from the service for one op sequence and track pair.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // A thrown exception reaches the caller instead of false.
                return service.IsRptTaskCacheCanReport(ctx, operSeqId, trackNumber);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 重置报工任务缓存设备的锁定用户，报工机器人对接专用
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="operSeqId"></param>
        /// <param name="trackNumber"></param>
        public static void ResetRptTaskCacheLockUser(Context ctx, long operSeqId, string trackNumber)
        {
            // Void call; nothing is returned to confirm the reset.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Both keys forwarded by position.
                service.ResetRptTaskCacheLockUser(ctx, operSeqId, trackNumber);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// HID-RPLG 单据类型调用的报工和报不良报工接口：合格报工或者不良报工走此接口
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="paraObj"></param>
        /// <returns></returns>
        public static SFSReturnInfo<SFSDefaultResult> RptBillORBadRptBill(Context ctx, JSONObject paraObj)
        {
            // The JSONObject is forwarded as the same reference; the typed SFSReturnInfo result
            // comes back unchanged.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // No parsing of paraObj happens here.
                return service.RptBillORBadRptBill(ctx, paraObj);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 生成包装规则
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="OperSeqId"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GenerateSamePackageRule(Context ctx, long OperSeqId)
        {
            // Returns a string-to-string dictionary for one op sequence id.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // The dictionary is not copied.
                return service.GenerateSamePackageRule(ctx, OperSeqId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判定工单投入序列号和当前轨道号是否为绑定关系
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="opSeqId"></param>
        /// <param name="trackNumber"></param>
        public static bool HasBindProduct(Context ctx, long opSeqId, string trackNumber)
        {
            // Bool result from the service.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Both keys forwarded unchanged.
                return service.HasBindProduct(ctx, opSeqId, trackNumber);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 生成新流程卡号，系统具备缓存丢失自恢复能力，存储都是存魔方，不管是redis还是本地使用均是缓存，会过期。
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static Dictionary<string, object> GenerateNewSeqNumber(Context ctx, long opPlanId)
        {
            // Each call opens its own service, so two calls in a row are independent requests with
            // no shared counter in this class.
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Dictionary result returned as the service built it.
                return service.GenerateNewSeqNumber(ctx, opPlanId);
            }
            finally
            {
                MFGServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取缓存数量字典
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static Dictionary<string, int> GetCacheCountDic(Context ctx)
        {
            ISFSCacheManagerService service = MFGServiceFactory.GetService<ISFSCacheManagerService>(ctx);
            try
            {
                // Context-only call returning counts keyed by string, forwarded unchanged.
                return service.GetCacheCountDic(ctx);
            }
            finally
            {
                // Same finally-close step as every other member, so the service is closed even
                // when reading the counts throws.
                MFGServiceFactory.CloseService(service);
            }
        }
    }
}
