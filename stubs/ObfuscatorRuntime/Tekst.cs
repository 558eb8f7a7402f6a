// Stand-in for the obfuscator's text table of part 001. It holds no texts: each member stands for
// a hidden string, and wyp_tekst() gives the member's own name.
namespace EWydanieTypyWyliczeniowe
{
    internal enum Tekst
    {
        T000049,
        t000_nazwa_aplikacji,
        t001_link_nie_prowadzi_do_niczego_znanego
    }
}
