/*
 * Exposes MRP computation operations through short-lived service instances. Each method asks
 * MFGServiceFactory for a contract, makes one call on it (two for AccelerateMrpCompute), and
 * closes the instance in finally. Most calls go to IMrpComputeService, wizard step-one validation
 * uses IMrpValidationService, and warm-up uses IMrpWarmBodyService. RegisterMrpConflictPoint and
 * DeregisterMrpConflictPoint take the same MrpConflictData type. This class holds no state between
 * those two calls, so whatever pairing they need lives behind the service.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm;
using Kingdee.K3.Core.MFG.PLN.MrpEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.PLN;

namespace Kingdee.K3.MFG.ServiceHelper.PLN
{
	/// <summary>
	/// MRP计算Service Helper
	/// </summary>
	public static class MrpComputeServiceHelper
	{
		#region 外部调用服务接口

		/// <summary>
		/// 获取Mrp运算服务接口实例是否正在运算中
		/// </summary>
		/// <param name="ctx"></param>
		/// <returns></returns>
		public static bool IsRunning(Context ctx)
		{
			// The bool reflects the service at the moment of the call and can change right after
			// the instance is closed, so it is a snapshot and not a lock.
			var computeService = MFGServiceFactory.GetService<IMrpComputeService>(ctx);
			try
			{
				return computeService.IsRunning(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(computeService);
			}
		}

		/// <summary>
		/// 物料需求计划运算
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="mrpDataObject"></param>
		/// <param name="option"></param>
		/// <returns></returns>
		public static IOperationResult RunMrp(Context ctx, DynamicObject mrpDataObject, OperateOption option)
		{
			var computeService = MFGServiceFactory.GetService<IMrpComputeService>(ctx);
			try
			{
				return computeService.RunMrp(ctx, mrpDataObject, option);
			}
			finally
			{
				MFGServiceFactory.CloseService(computeService);
			}
		}

        public static IOperationResult ValidateWizardStep1DataObject(Context ctx, DynamicObject mrpWizardData, OperateOption option)
        {
        	// Validation goes to IMrpValidationService, a different contract from the one RunMrp
        	// uses, so this method does not start a computation through this helper.
        	var mrpvalidationService = MFGServiceFactory.GetService<IMrpValidationService>(ctx);
			try
			{
				return mrpvalidationService.ValidateWizardStep1DataObject(ctx, mrpWizardData, option);
			}
			finally
			{
				MFGServiceFactory.CloseService(mrpvalidationService);
			}
		}
		/// <summary>
		/// 获取物料需求计划执行的进度和剩余时间
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="mrpComputeId">物料需求计划MFG_MrpComputeLog.Id</param>
		/// <returns>返回进度与剩余时间，格式：当前进度百分比/剩余时间</returns>
		public static IOperationResult GetMrpProgressRate(Context ctx, string mrpComputeId)
		{
			// Takes the compute id as a string, the same type that GetMrpComputeIdByBillNo returns
			// for a single bill number.
			var computeService = MFGServiceFactory.GetService<IMrpComputeService>(ctx);
			try
			{
				return computeService.GetMrpProgressRate(ctx, mrpComputeId);
			}
			finally
			{
				MFGServiceFactory.CloseService(computeService);
			}
		}
		/// <summary>
		/// 提供注册物料需求计划的冲突检查点的功能
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="conflictData">冲突检查数据</param>
		public static void RegisterMrpConflictPoint(Context ctx, MrpConflictData conflictData)
		{
			var computeService = MFGServiceFactory.GetService<IMrpComputeService>(ctx);
			try
			{
				computeService.RegisterMrpConflictPoint(ctx, conflictData);
			}
			finally
			{
				MFGServiceFactory.CloseService(computeService);
			}
		}

		public static void DeregisterMrpConflictPoint(Context ctx, MrpConflictData conflictData)
		{
			// Uses a fresh instance, separate from the one used for registration, because no
			// instance is kept between calls.
			var computeService = MFGServiceFactory.GetService<IMrpComputeService>(ctx);
			try
			{
				computeService.DeregisterMrpConflictPoint(ctx, conflictData);
			}
			finally
			{
				MFGServiceFactory.CloseService(computeService);
			}
		}
		/// <summary>
		/// 加速预热（建议运行后台服务之前需要先执行一次）
		/// </summary>
		/// <param name="ctx">上下文</param>
		public static void AccelerateMrpCompute(Context ctx)
		{
			// Both warm-up steps share one instance and run in order, metadata first and then
			// model data. If AccelerateMetadata throws, AccelerateModelData is skipped but the
			// instance is still closed.
			var mrpWarmBodyService = MFGServiceFactory.GetService<IMrpWarmBodyService>(ctx);
			try
			{
				// 添加MRP元数据预热
				mrpWarmBodyService.AccelerateMetadata(ctx);
				// 添加MRP基础数据预热
				mrpWarmBodyService.AccelerateModelData(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(mrpWarmBodyService);
			}
		}
		/// <summary>
		/// 按组织获取最后一次计算结果的编号
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <returns>Dictionary<组织，计算结果编号></returns>
		public static Dictionary<string, string> GetLatestMrpResultId(Context ctx)
		{
			var computeService = MFGServiceFactory.GetService<IMrpComputeService>(ctx);
			try
			{
				// The dictionary comes straight from the service; this helper neither copies nor
				// filters it.
				return computeService.GetLatestMrpResultId(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(computeService);
			}
		}
		public static string GetMrpComputeIdByBillNo(Context ctx, string mrpBillNo)
		{
			var computeService = MFGServiceFactory.GetService<IMrpComputeService>(ctx);
			try
			{
				return computeService.GetMrpComputeIdByBillNo(ctx, mrpBillNo);
			}
			finally
			{
				MFGServiceFactory.CloseService(computeService);
			}
		}

		public static List<string> GetMrpComputeIdByBillNo(Context ctx, List<string> mrpBillNos)
		{
			// List overload of GetMrpComputeIdByBillNo: one instance handles all bill numbers. The
			// result list comes straight from the service, so its order and length are whatever
			// the service returns.
			var service = MFGServiceFactory.GetService<IMrpComputeService>(ctx);
			try
			{
				return service.GetMrpComputeIdByBillNo(ctx, mrpBillNos);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		public static void CleareMrpMetaDataCache(Context ctx)
		{
			// Forwards to the compute service method of the same name; this helper itself caches
			// nothing.
			var pService = MFGServiceFactory.GetService<IMrpComputeService>(ctx);
			try
			{
				pService.CleareMrpMetaDataCache(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(pService);
			}
		}

		#endregion
	}
}
