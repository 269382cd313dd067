/*
 * Passes run-procedure requests to IRunProcedureService. The service is obtained per call from
 * MFGServiceFactory with the caller's context and closed in a finally block once the call returns
 * or throws. Every result is forwarded untouched.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.REM;
using System.Collections.Generic;

namespace Kingdee.K3.MFG.ServiceHelper.REM
{
	public static class RunProcedureServiceHelper
	{
		/// <summary>
		/// 根据业务类型(微服务,平台,二开)获取最后一笔运行单据
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="prdOrgId">生产组织ID</param>
		/// <param name="modelType">模块类型(REM/SFC/...)</param>
		/// <param name="billFormId">业务单据FormId(REM_RunProcedureTask)</param>
		public static DynamicObject GetLastRunBillData(Context ctx, long prdOrgId, string modelType, string billFormId)
		{
			IRunProcedureService service = null;
			try
			{
				service = MFGServiceFactory.GetService<IRunProcedureService>(ctx);
				// The returned DynamicObject comes straight from the service, so whether it can be
				// null when no run exists is decided there.
				return service.GetLastRunBillData(ctx, prdOrgId, modelType, billFormId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		public static string GetRunExceptionId(Context ctx, string computerId)
		{
			// The local variable is named Service with a capital letter, but it follows the same
			// null-then-close pattern as the other methods.
			IRunProcedureService Service = null;
			try
			{
				Service = MFGServiceFactory.GetService<IRunProcedureService>(ctx);
				return Service.GetRunExceptionId(ctx, computerId);
			}
			finally
			{
				MFGServiceFactory.CloseService(Service);
			}
		}

		public static IOperationResult GenDataTables(Context ctx)
		{
			IRunProcedureService service = null;
			try
			{
				service = MFGServiceFactory.GetService<IRunProcedureService>(ctx);
				// Takes only the context. The IOperationResult from the service is returned
				// unchanged.
				return service.GenDataTables(ctx);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// The dictionary maps each DynamicObject to a list of DynamicObjects. subSysId, subFuncId
		/// and locId pass through unchanged.
		/// </summary>
		public static Dictionary<DynamicObject, List<DynamicObject>> GetDetailFuncs(Context ctx, string subSysId, string subFuncId, int locId)
		{
			IRunProcedureService service = null;
			try
			{
				service = MFGServiceFactory.GetService<IRunProcedureService>(ctx);
				return service.GetDetailFuncs(ctx, subSysId, subFuncId, locId);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
		}
	}
}
