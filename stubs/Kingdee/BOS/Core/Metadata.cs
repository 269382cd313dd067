// Stand-in for the platform: the types of this namespace that src/ uses, with only the members its calls need.

namespace Kingdee.BOS.Core.Metadata
{
    public class BusinessInfo { }

    public enum EnumItem { }

    public class FormMetadata { }

    public class SelectorItemInfo
    {
        public SelectorItemInfo(string key) { }
    }
}
