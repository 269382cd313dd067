// Stand-in for the application server: the types of Kingdee.K3.Core.MFG.ParamOption that src/ uses, with only the members its calls need.

namespace Kingdee.K3.Core.MFG.ParamOption
{
    public class UpdateSubConveyDateOption { }
}
