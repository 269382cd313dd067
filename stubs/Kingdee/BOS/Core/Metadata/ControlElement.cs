// Stand-in for the platform: the types of Kingdee.BOS.Core.Metadata.ControlElement that src/ uses, with only the members its calls need.

namespace Kingdee.BOS.Core.Metadata.ControlElement
{
    public class LayoutInfo { }
}
