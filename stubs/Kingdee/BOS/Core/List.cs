// Stand-in for the platform: the types of Kingdee.BOS.Core.List that src/ uses, with only the members its calls need.

namespace Kingdee.BOS.Core.List
{
    public class ListSelBillShowParameter { }

    public class ListSelectedRow { }
}
