/*
 * Asks a question in a modal window whose Tak and Nie buttons return DialogResult.Yes and No; Tak
 * is the default unless the caller says otherwise.
 */
using System.Windows.Forms;

namespace MyInfoDialog
{
    /// <summary>
    /// Pytanie z odpowiedzią Tak (DialogResult.Yes) lub Nie (DialogResult.No).
    /// </summary>
    public static class MyPytanie
    {
        public static DialogResult Pokaz(string pytanie)
        {
            return Pokaz(pytanie, true);
        }

        public static DialogResult Pokaz(string pytanie, bool domyslnieTak)
        {
            // domyslnieTak only chooses the button Enter triggers. Esc always answers Nie, because
            // the last caption becomes the cancel button, and closing from the title bar returns
            // Cancel.
            return OknoKomunikatu.Pokaz("Pytanie", pytanie, null, null,
                                        domyslnieTak ? DialogResult.Yes : DialogResult.No,
                                        new[] { "Tak", "Nie" },
                                        new[] { DialogResult.Yes, DialogResult.No });
        }
    }
}
