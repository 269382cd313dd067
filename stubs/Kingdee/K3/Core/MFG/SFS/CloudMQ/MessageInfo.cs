// Stand-in for the application server: the types of this namespace that src/ uses, with only the members its calls need.

namespace Kingdee.K3.Core.MFG.SFS.CloudMQ.MessageInfo
{
    public class GenReworkSeq4PCReworkObjectDTO { }

    public class InputMaterialVO { }

    public class MOPartInfo { }

    public class MOTaskCacheDTO { }

    public class ProductDataDTO { }

    public class QualifiedRpt4PCReworkObjectDTO { }

    public class RptTaskCacheInfoDTO { }

    public class SFSGetMODataResult { }

    public class SFSGetOPlanSeqResult { }

    public class SFSMessageInfo { }

    public class SMTEquipmentInfoVO { }

    public class SMTMoInfoVO { }

    public class SiteWipCacheVO { }

    public class UpdateInputMaterialDTO { }

    public class UpdateOldInputMaterialInfo { }
}
