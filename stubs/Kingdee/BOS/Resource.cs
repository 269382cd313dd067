// Stand-in for the platform: the types of this namespace that src/ uses, with only the members its calls need.
using Kingdee.BOS;

namespace Kingdee.BOS.Resource
{
    /// <summary>
    /// The platform's resource texts. Every call carries its own default text; this stand-in has no
    /// other language, so it returns that text.
    /// </summary>
    public static class ResManager
    {
        public static string LoadKDString(string text, string resourceId, SubSystemType subSystem)
        {
            return text;
        }
    }
}
