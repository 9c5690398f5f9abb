// Stand-in for Boo's runtime (Boo.Lang is not served): the one helper that the scripts call.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string left, int right) => left + right;
    }
}
