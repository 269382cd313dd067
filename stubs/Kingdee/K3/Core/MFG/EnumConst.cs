// Stand-in for the application server: the types of this namespace that src/ uses, with only the members its calls need.

namespace Kingdee.K3.Core.MFG.EnumConst
{
    public static class Enums
    {
        public enum Enu_BOMCateGory { }

        public enum Enu_BOMChildType { }

        public enum Enu_BOMUse { }

        public enum Enu_CalendarOwnerLayerType { }

        public enum Enu_MOPMCtrlItem
        {
            BIL,
            领料数量
        }

        public enum Enu_MOREQ_Status { }

        public enum Enu_QM_InspectResult { }

        public enum Enu_ROPMCtrlItem
        {
            ActualPickCtrl
        }

        public enum Enu_SysParaLossFormula { }

        public class PLN_MrpModel
        {
            public enum Enu_DirectDemandSourceType { }

            public enum Enu_MrpLogDetailClass { }
        }

        public class PLN_ReserveModel
        {
            public enum Enu_ReserveQueryType
            {
                DefaultType
            }

            public enum Enu_ReserveType { }
        }
    }
}
