// Stand-in for the application server: the types of this namespace that src/ uses, with only the members its calls need.

namespace Kingdee.K3.Core.MFG.SUB.ParamOption
{
    public class BuildSubMonEndOption { }

    public class MonEndConvertOption { }

    public class SUBMonTransOption { }

    public class SubCVAFilterOption { }

    public class SubInStkPickMtlOption { }

    public class SubReserveOption { }

    public class SynsUpdateReqPPBomOption { }

    public class WholeSetPickMtrlOption { }
}
