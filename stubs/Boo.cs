// Stand-in for the Boo runtime (Boo.Lang), which Unity ships with its scripting and no registry serves:
// score.cs joins a string and a value through it.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, object rhs)
        {
            return lhs + rhs;
        }
    }
}
