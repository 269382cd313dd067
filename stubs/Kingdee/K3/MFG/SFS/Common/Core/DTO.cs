// Stand-in for the application server: the types of this namespace that src/ uses, with only the members its calls need.

namespace Kingdee.K3.MFG.SFS.Common.Core.DTO
{
    public class EqmBarCodeDTO { }

    public class KBStatusDTO { }

    public class MtrlBarCodeDTO { }

    public class PrdLineBarCodeDTO { }

    public class ProcessBarCodeDTO { }

    public class RptInspectInfoDTO { }

    public class SFSKBParamInfo<T> { }

    public class SFSKBReturnInfo<T> { }
}
