// Stand-in for the application server: the types of Kingdee.K3.MFG.SFS.Common.Core.ParamValue.DispatchConsole that src/ uses, with only the members its calls need.

namespace Kingdee.K3.MFG.SFS.Common.Core.ParamValue.DispatchConsole
{
    public class SFSValidateWorkAndTempCalendarParam { }

    public class SFSValidateWorkAndTempCalendarResult { }
}
