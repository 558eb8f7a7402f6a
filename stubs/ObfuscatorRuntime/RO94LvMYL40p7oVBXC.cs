// Stand-in for the obfuscator's string helper of part 003. It decodes nothing: each hidden string
// is its index as decimal text, a distinct and stable value.
namespace AqAWKUKtCV86RQvVGT
{
    internal static class RO94LvMYL40p7oVBXC
    {
        internal static object HWuhPOkTf(int index)
        {
            return index.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
