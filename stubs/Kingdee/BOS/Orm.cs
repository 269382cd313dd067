// Stand-in for the platform: the types of Kingdee.BOS.Orm that src/ uses, with only the members its calls need.

namespace Kingdee.BOS.Orm
{
    public class OperateOption { }
}
