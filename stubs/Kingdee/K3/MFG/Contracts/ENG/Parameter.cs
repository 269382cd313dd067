// Stand-in for the application server: the types of this namespace that src/ uses, with only the members its calls need.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.ENG.ParamOption;

namespace Kingdee.K3.MFG.Contracts.ENG.Parameter
{
    public interface IBopExpandService
    {
        void ClearBopExpandResult(Context ctx, BopExpandOption option);
        DynamicObject ExpandBopForward(Context ctx, List<DynamicObject> lstBopOpenSource, BopExpandOption option);
    }
}
