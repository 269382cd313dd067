// Stand-in for the platform: the types of this namespace that src/ uses, with only the members its calls need.

namespace Kingdee.BOS.Orm.Metadata.DataEntity
{
    public class DynamicObjectType { }

    public class OQLFilter { }
}
