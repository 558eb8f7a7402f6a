/*
 * Two fixed Polish messages from static getters: one saying copying of publication files was
 * stopped, one asking the user to choose a storage directory.
 */
namespace EWydanie.Teksty
{
    /// <summary>
    /// Inne napisy programu
    /// </summary>
    public static class Inne
    {
        public static string PrzerwanieKopiowaniaPlikowPubliakcji
        {
            get { return "Przerwano kopiowanie plików publikacji."; }
        }

        public static string CompletedFolderTitleDescription
        {
            get { return "Wybierz katalog, w którym będą przechowywane publikacje."; }
        }
    }
}
