// Stand-in for the application server: the types of this namespace that src/ uses, with only the members its calls need.

namespace Kingdee.K3.Core.MFG.SFC.OEECalculate
{
    public class OEECalculateOption { }

    public class OEECalculateParam { }

    public class OEECalculateResult { }
}
