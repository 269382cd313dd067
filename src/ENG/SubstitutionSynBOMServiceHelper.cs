/*
 * Passes a SynBOMOption to the ISubstitutionSynBomService from MFGServiceFactory and returns its
 * IOperationResult, closing the service in a finally block so it is released even when the call
 * throws.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.Core.MFG.ENG.SynBom;
using Kingdee.K3.MFG.Contracts;

namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
    public static class SubstitutionSynBOMServiceHelper
    {
		public static IOperationResult GetSubStituteBomResult(Context ctx, SynBOMOption synBomOption)
		{
			Kingdee.K3.MFG.Contracts.ENG.ISubstitutionSynBomService service = MFGServiceFactory.GetService<Kingdee.K3.MFG.Contracts.ENG.ISubstitutionSynBomService>(ctx);
			IOperationResult subStituteBomResult;
			try
			{
				subStituteBomResult = service.GetSubStituteBomResult(ctx, synBomOption);
			}
			finally
			{
				MFGServiceFactory.CloseService(service);
			}
			return subStituteBomResult;
		}
	}
}
