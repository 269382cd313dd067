// Stand-in for the platform: the types of Kingdee.BOS.Core.Bill that src/ uses, with only the members its calls need.

namespace Kingdee.BOS.Core.Bill
{
    public interface IBillView { }
}
