namespace Klasy.Klasy
{
    /// <summary>
    /// Tytuł i treść chmurki pokazywanej nad miniaturą produktu.
    /// </summary>
    public class ChmurkaTresc
    {
        public string tytul;
        public string tresc;

        public ChmurkaTresc(string tytul, string tresc)
        {
            this.tytul = tytul;
            this.tresc = tresc;
        }
    }
}
