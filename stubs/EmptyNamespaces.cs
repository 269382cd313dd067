// Stand-ins for namespaces of the platform and the application server that src/ names in using lines and takes nothing from.
namespace Kingdee.BOS.Log { }
namespace Kingdee.BOS.Util { }
