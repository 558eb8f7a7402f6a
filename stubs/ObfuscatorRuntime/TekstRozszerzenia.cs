// Stand-in for the obfuscator's text lookup of part 001. It decodes nothing: a hidden text is the
// name of its Tekst member.
namespace EWydanie
{
    internal static class TekstRozszerzenia
    {
        internal static string wyp_tekst(this EWydanieTypyWyliczeniowe.Tekst tekst)
        {
            return tekst.ToString();
        }
    }
}
