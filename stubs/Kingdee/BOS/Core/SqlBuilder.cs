// Stand-in for the platform: the types of this namespace that src/ uses, with only the members its calls need.
using System.Collections.Generic;
using Kingdee.BOS.Core.Metadata;

namespace Kingdee.BOS.Core.SqlBuilder
{
    public class QueryBuilderParemeter
    {
        public string FilterClauseWihtKey { get; set; }
        public string FormId { get; set; }
        public bool RequiresDataPermission { get; set; }
        public List<SelectorItemInfo> SelectItems { get; set; }
    }

    public class SqlParam { }
}
