// Stand-in for the platform: the types of this namespace that src/ uses, with only the members its calls need.
using Kingdee.BOS;

namespace Kingdee.BOS.Core.DynamicForm
{
    public class AbstractBaseDataView { }

    public class CVAConvertOption { }

    public class ExtendedDataEntity { }

    public interface IDynamicFormModel { }

    public interface IDynamicFormView
    {
        Context Context { get; }
    }

    public interface IOperationResult { }

    public class LineChangeOption { }

    public class ListSelectedRowCollection { }

    public class OperateResultCollection { }
}
