using System;

namespace TekstyProject
{
    /// <summary>
    /// Klasa przechowujaca napisy pytań
    /// </summary>
	public static class NapisyPytania
	{
        /// <summary>
        /// Pytanie o potwierdzenie zamknięcia programu
        /// </summary>
        public static String PotwierdzenieZamknieciaProgramu { get { return "Czy na pewno chcesz zamknąć program?"; } }
	}
}
