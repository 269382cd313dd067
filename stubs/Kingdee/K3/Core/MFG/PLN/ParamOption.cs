// Stand-in for the application server: the types of this namespace that src/ uses, with only the members its calls need.

namespace Kingdee.K3.Core.MFG.PLN.ParamOption
{
    public class ComputeFinishDateArgs { }

    public class DemandSupplyStateQueryParam { }

    public class ExpMsgAdjustOption { }

    public class ExtFieldMapOption { }

    public class GetSupplyBillListOption { }

    public class LowestBomCodeOption { }

    public class MPSComputeOption { }

    public class MRPOrderDSQueryOption { }

    public class MRPPeriodPlanOption { }

    public class MTOINVOption { }

    public class ReleaseOption { }

    public class ShowPlanAreaGraphOption { }

    public class SupplyManageCheckOption { }

    public class WriteOffFilterOption { }

    public class WriteOffOption { }
}
