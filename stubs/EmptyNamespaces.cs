// Stand-ins for namespaces of the platform and the application server that src/ names in using lines and takes nothing from.
namespace Kingdee.BOS.Authentication { }
namespace Kingdee.BOS.Core.Base.Object { }
namespace Kingdee.BOS.Core.EntityElement { }
namespace Kingdee.BOS.Core.Metadata.EntityElement { }
namespace Kingdee.BOS.Orm.Metadata.EntityElement { }
namespace Kingdee.BOS.Util { }
namespace Kingdee.K3.Contracts.MFG.InforMessage { }
namespace Kingdee.K3.Core.MFG.ENG.ECN { }
namespace Kingdee.K3.Core.MFG.ENG.ProductModel.Rule { }
namespace Kingdee.K3.Core.MFG.PLN.MasterPlanApproval { }
namespace Kingdee.K3.Core.MFG.PLN.Simulation.ParamOption { }
namespace Kingdee.K3.Core.MFG.SFC.Mobile { }
namespace Kingdee.K3.MFG.DI.Common.Core.ReturnValue { }
namespace Kingdee.K3.MFG.ENG.BomExpand.DataTransfers { }
namespace Kingdee.K3.MFG.PLN.Common.Core { }
namespace Kingdee.K3.MFG.SFC.Common.Core { }
