// Stand-in for the application server: the types of this namespace that src/ uses, with only the members its calls need.

namespace Kingdee.K3.Core.MFG.QM.ParamOption
{
    public class InventoryQueryOption { }

    public class JudgeQcValResultOption { }

    public class QTFilterOption { }

    public class QTOption { }

    public class SSExpOption { }

    public class SSQtyOption { }

    public class SSRSOption { }

    public class SupQueryOption { }

    public class WShopQueryOption { }
}
