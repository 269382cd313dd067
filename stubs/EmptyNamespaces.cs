// Stand-ins for namespaces of the platform and the application server that src/ names in using lines and takes nothing from.
namespace Kingdee.BOS.Authentication { }
namespace Kingdee.BOS.Orm.Metadata.EntityElement { }
namespace Kingdee.BOS.Util { }
namespace Kingdee.K3.Core.MFG.EnumConst { }
namespace Kingdee.K3.Core.MFG.SFC.Mobile { }
namespace Kingdee.K3.MFG.DI.Common.Core.ReturnValue { }
namespace Kingdee.K3.MFG.PLN.Common.Core { }
namespace Kingdee.K3.MFG.SFC.Common.Core { }
