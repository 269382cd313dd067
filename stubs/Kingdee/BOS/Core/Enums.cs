// Stand-in for the platform: the types of this namespace that src/ uses, with only the members its calls need.

namespace Kingdee.BOS.Core.Enums
{
    public class BOSEnums
    {
        public enum Enu_BaseDataPolicyType { }

        public enum Enu_BillStatus
        {
            C
        }

        public enum Enu_ForbidStatus
        {
            A
        }
    }
}
