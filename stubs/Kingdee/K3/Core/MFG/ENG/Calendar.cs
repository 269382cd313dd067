// Stand-in for the application server: the types of this namespace that src/ uses, with only the members its calls need.

namespace Kingdee.K3.Core.MFG.ENG.Calendar
{
    public class CalendarCalcResultRowInfo { }

    public class CalendarCalcRowInfo { }

    public class CalendarParameter { }

    public class SFCTimeZoneField { }

    public class SFCTimeZoneSetting { }

    public class WorkCalTreeData { }
}
