// Stand-in for the application server: the types of this namespace that src/ uses, with only the members its calls need.

namespace Kingdee.K3.Core.MFG.ENG.ParamOption
{
    public class BaseDataRefItem { }

    public class BaseDataRefResult { }

    public class BomModifyLogOption { }

    public class BomQueryOption { }

    public class BomSynOption { }

    public class BopExpandOption { }

    public class BulkMoveMtrlParam { }

    public class CreateCalendarOption { }

    public class ECNQueryOption { }

    public class MaterialForbidQueryOption { }

    public class MemBomExpandOption { }

    public class MonBatchMoveMtrlOption { }

    public class SqlBomExpandOption { }

    public class SrcOScheQueryOption { }
}
