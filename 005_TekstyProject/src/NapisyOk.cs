using System;

namespace TekstyProject
{
    /// <summary>
    /// Klasa przechowujaca napisy występujące w oknie o nazwie "OK"
    /// </summary>
	public static class NapisyOk
	{
        /// <summary>
        /// Napis "Potwierdź"
        /// </summary>
        public static String Potwierdz { get { return "Potwierdź"; } }
        /// <summary>
        /// Napis "Zamknij Okno"
        /// </summary>
        public static String ZamknijOkno { get { return "Zamknij Okno"; } }
	}
}
