namespace EWydanie.Rejestr
{
    #region *** KluczLokalizacja ***

    /// <summary>
    /// Struktura zawierająca lokalizację klucza w systemie rejestru Windows
    /// i nazwę wartości pod tym kluczem.
    /// </summary>
    public struct KluczLokalizacja
    {
        /// <summary>
        /// Lokalizacja klucza.
        /// </summary>
        public readonly SciezkaLokalizacja SciezkaLokalizacja;

        /// <summary>
        /// Nazwa wartości.
        /// </summary>
        public readonly string Klucz;

        public KluczLokalizacja(SciezkaLokalizacja sciezkaLokalizacja, string klucz)
        {
            SciezkaLokalizacja = sciezkaLokalizacja;
            Klucz = klucz;
        }
    }

    #endregion
}
