/*
 * Wraps the formula calculation service's activity quantity calculation, getting the service
 * through MFGServiceFactory.GetFormulaCalcService and closing it in a finally block.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Kingdee.BOS;
using Kingdee.K3.Core.MFG.ENG.Formula;
using Kingdee.K3.MFG.Contracts;
using Kingdee.K3.MFG.Contracts.ENG;

namespace Kingdee.K3.MFG.ServiceHelper.ENG
{
    public static class FormulaCalcServiceHelper
    {
        public static List<FormulaCalcItem> ActivityQtyCalc(Context ctx, FormulaCalcParam calcParam)
        {
            var serviceProvider = MFGServiceFactory.GetFormulaCalcService(ctx);
            try
            {
                // The third argument is always passed as null, so callers of this helper cannot
                // supply it.
                return serviceProvider.ActivityQtyCalc(ctx, calcParam, null);
            }
            finally
            {
                MFGServiceFactory.CloseService(serviceProvider);
            }
        }

    }
}
