// Stand-in for the application server: the types of Kingdee.K3.Core.MFG.EnumConst that src/ uses, with only the members its calls need.

namespace Kingdee.K3.Core.MFG.EnumConst
{
    public static class Enums
    {
        public enum Enu_BOMCateGory { }

        public enum Enu_BOMUse { }

        public enum Enu_CalendarOwnerLayerType { }
    }
}
