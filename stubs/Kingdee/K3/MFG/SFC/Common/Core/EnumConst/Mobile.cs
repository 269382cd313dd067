// Stand-in for the application server: the types of this namespace that src/ uses, with only the members its calls need.

namespace Kingdee.K3.MFG.SFC.Common.Core.EnumConst.Mobile
{
    public class MobileEnums
    {
        public class MOFilterType { }
    }

    public class ReasonForPauseResult { }
}
