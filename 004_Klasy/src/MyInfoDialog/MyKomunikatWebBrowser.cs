/*
 * Shows a one-button modal message, optionally owned by a form, and returns the dialog result.
 */
using System.Windows.Forms;

namespace MyInfoDialog
{
    /// <summary>
    /// Komunikat serwisu (nagłówek, treść, kod błędu) z jednym przyciskiem.
    /// </summary>
    public static class MyKomunikatWebBrowser
    {
        public static DialogResult Pokaz(string naglowek, string tresc, int kodBledu, string przycisk)
        {
            return Pokaz(naglowek, tresc, kodBledu, przycisk, null);
        }

        public static DialogResult Pokaz(string naglowek, string tresc, int kodBledu, string przycisk, Form wlasciciel)
        {
            // A zero code is left out of the title; header "Serwer" with code 404 gives "Serwer
            // (404)".
            var tytul = kodBledu != 0 ? naglowek + " (" + kodBledu + ")" : naglowek;
            // The single button is both accept and cancel, so Enter and Esc both return OK.
            return OknoKomunikatu.Pokaz(tytul, tresc, null, wlasciciel, DialogResult.OK, new[] { przycisk }, new[] { DialogResult.OK });
        }
    }
}
