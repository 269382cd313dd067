// Stand-in for the platform: the types of this namespace that src/ uses, with only the members its calls need.

namespace Kingdee.BOS.Core.Metadata.ControlElement
{
    public class LayoutInfo { }
}
