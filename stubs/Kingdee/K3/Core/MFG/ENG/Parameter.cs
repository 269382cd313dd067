// Stand-in for the application server: the types of this namespace that src/ uses, with only the members its calls need.

namespace Kingdee.K3.Core.MFG.ENG.Parameter
{
    public class ECNClearLogQueryOption { }

    public class ECNClearOldMtrlBuildParam { }

    public class ECNClearOldMtrlOption
    {
        public object Ctx { get; set; }
    }

    public class ECNClearStockInfoOption
    {
        public object Ctx { get; set; }
    }
}
