// Stand-in for the application server: the types of this namespace that src/ uses, with only the members its calls need.

namespace Kingdee.K3.MFG.DI.Common.Core.DI.Mobile
{
    public class ButtonInfo { }

    public class DIEqmInfo { }

    public class DIEquipmentSummaryInfo { }

    public class DIEqumStatusLogInfo { }

    public class DIHistoryTaskInfo { }

    public class DIOperInfo { }

    public class DITagInfo { }

    public class DITaskInfo { }

    public class ProductionEvent { }

    public class SFSDIDoWorkResult { }

    public class SFSGetAlertTypeGroupResult { }

    public class SFSGetAlertTypeResult { }

    public class SimplePassport { }
}
