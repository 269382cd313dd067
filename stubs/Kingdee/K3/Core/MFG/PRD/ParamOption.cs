// Stand-in for the application server: the types of this namespace that src/ uses, with only the members its calls need.

namespace Kingdee.K3.Core.MFG.PRD.ParamOption
{
    public class BuildPrdMonEndOption { }

    public class CVAFilterOption { }

    public class CVAOption { }

    public class InStkPickMtlOption { }

    public class IssueMtrlOption { }

    public class MatchAnalyseResource { }

    public class MoExecuteRobotOption { }

    public class MoLineScheduleAdjustOption { }

    public class MoSchedulingOption { }

    public class MoSplitOption { }

    public class MulScheduleIssueOption { }

    public class PRDMoMonTransferOption { }

    public class PRDMonEndConvertOption { }

    public class PickMtrlInventoryRefreashOption { }

    public class PrdReserveOption { }

    public class PrepareMtrlOption { }

    public class ProScheduleTrackOption { }

    public class RecomputeQtyOption { }

    public class SynsUpdatePPBomOption { }

    public class TraceMtrlPushPurOption { }

    public class UpdateMoConveyDateOption { }
}
