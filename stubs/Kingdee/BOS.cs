// Stand-in for the platform: the types of Kingdee.BOS that src/ uses, with only the members its calls need.

namespace Kingdee.BOS
{
    /// <summary>
    /// The platform's session context: who calls, on which data centre. The helpers only hand it on.
    /// </summary>
    public class Context
    {
    }

    /// <summary>
    /// The subsystem a resource text belongs to.
    /// </summary>
    public enum SubSystemType
    {
        MFG
    }
}
