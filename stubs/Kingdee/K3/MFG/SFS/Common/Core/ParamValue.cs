// Stand-in for the application server: the types of this namespace that src/ uses, with only the members its calls need.

namespace Kingdee.K3.MFG.SFS.Common.Core.ParamValue
{
    public class DIStatusChangeParam { }

    public class GenReworkSeqParam { }

    public class ProductDataInCacheParam { }

    public class RPTTaskCacheVO4ReworkConsole { }

    public class ReworkCompleteData { }

    public class ReworkConsoleData { }

    public class SFSGetBadItemsResult { }

    public class SFSLoginPLParam { }

    public class ScanMaterialInfo { }
}
