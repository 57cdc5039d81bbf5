// Stand-in for the Boo runtime (Boo.Lang) that the UnityScript-converted scripts import: only the
// string concatenation that they call.

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        // Boo's + on a string and any other value: the value's text appended to the string.
        public static string op_Addition(string lhs, object rhs)
        {
            return lhs + rhs;
        }
    }
}
