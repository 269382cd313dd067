// Stand-in for the platform: the types of Kingdee.BOS.Core.BusinessFlow.ReserveLogic that src/ uses, with only the members its calls need.

namespace Kingdee.BOS.Core.BusinessFlow.ReserveLogic
{
    public class OriBillInfo { }
}
