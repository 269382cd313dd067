/*
 * Static wrappers for the service that pushes material edits into BOMs through a simulation step.
 * The three calls cover reading background progress, running the simulation, and saving its
 * results. Each gets IMaterialEditSyncBomService from MFGServiceFactory, makes one call, and
 * closes the service in finally. No state is shared between the three calls here, so any sequence
 * between them is up to the caller and the service.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.Core.MFG.ENG.MaterialSyncBom;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;
using System;
using System.Collections.Generic;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Core.NetworkCtrl;

namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
	/// <summary>
	/// 基础资料-物料的编辑更新BOM的服务帮助类
	/// </summary>
	public class MaterialEditSyncBomServiceHelper
	{
		/// <summary>
		/// 获取后台计算进度
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="computeId">后台计算进度的插件类</param>
		public static IOperationResult GetCalcProgressRate(Context ctx, String computeId)
		{
			IMaterialEditSyncBomService service = MFGServiceFactory.GetService<IMaterialEditSyncBomService>(ctx);
			IOperationResult result;

			try
			{
				// computeId is forwarded as is; progress comes back wrapped in an IOperationResult
				// rather than as a number.
				result = service.GetCalcProgressRate(ctx, computeId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}

			return result;
		}

		/// <summary>
		/// 初始化BOMID列表
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="option">BOM同步更新设置信息</param>
		public static IOperationResult RunSimulationBom(Context ctx, MaterialSyncBomOption option)
		{
			IMaterialEditSyncBomService service = MFGServiceFactory.GetService<IMaterialEditSyncBomService>(ctx);
			IOperationResult result;
			try
			{
				// The option is passed on unchanged, and the resulting IOperationResult is
				// returned as the service built it.
				result = service.RunSimulationBom(ctx, option);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// 保存模拟反结算BOM时执行结果（在服务端保存模拟BOM之前，会触发SimuSyncBomBusinessService处理结果）
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="simuBomIds">保存模拟BOM时的BOM列表</param>
		/// <param name="option">MaterialSyncBomOption物料同步BOM参数</param>
		/// <param name="networkCtrlResults">是否网控校验结果</param> 
		/// <returns>处理的结果框架</returns>
        public static IOperationResult SaveSimulationBomResult(Context ctx, List<long> simuBomIds, MaterialSyncBomOption option, List<NetworkCtrlResult> networkCtrlResults)
		{
			IMaterialEditSyncBomService service = MFGServiceFactory.GetService<IMaterialEditSyncBomService>(ctx);
			IOperationResult result;
			try
			{
				// The simulated BOM ids, the option and the network-control results are all
				// forwarded in that order; the helper does not filter or check them.
				result = service.SaveSimulationBomResult(ctx, simuBomIds, option, networkCtrlResults);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return result;
		}
	}
}
