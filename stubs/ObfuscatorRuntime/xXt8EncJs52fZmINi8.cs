// Stand-in for the obfuscator's string helper of part 001. It decodes nothing: each hidden string
// is its index as decimal text, a distinct and stable value.
namespace XJNb0Ws1IPHr1BIsjP
{
    internal static class xXt8EncJs52fZmINi8
    {
        internal static string YHaUUFpp1a(int index)
        {
            return index.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
