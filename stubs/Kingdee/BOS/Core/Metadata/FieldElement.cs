// Stand-in for the platform: the types of Kingdee.BOS.Core.Metadata.FieldElement that src/ uses, with only the members its calls need.

namespace Kingdee.BOS.Core.Metadata.FieldElement
{
    public class LotField { }

    public class RelatedFlexGroupField { }
}
