/*
 * Builds a fixed-size modal dialog with a read-only scrolling text area and a row of buttons, each
 * tied to a DialogResult, and returns the result the user picks. Wrappers call either the
 * four-argument Pokaz for a single OK button, or the full overload for their own captions,
 * results, default and owner. Both overloads dispose the form once ShowDialog returns.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MyInfoDialog
{
    /// <summary>
    /// Zwykłe modalne okno komunikatu: tytuł, treść, opcjonalne szczegóły i przyciski z podanymi
    /// napisami. Wspólne dla MyError, MyInformacja, MyPytanie, MyKomunikatWebBrowser i
    /// MyInformationDialogErrors.
    /// </summary>
    internal class OknoKomunikatu : Form
    {
        private OknoKomunikatu(string tytul, string tresc, string szczegoly, DialogResult domyslny, string[] napisy, DialogResult[] wyniki)
        {
            Text = tytul;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 200);

            var przyciski = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40, Padding = new Padding(6) };
            // Buttons are added in reverse into a right-to-left flow, so they appear left to right
            // in napisy order; Tak, Nie shows Tak on the left.
            for (int i = napisy.Length - 1; i >= 0; i--)
            {
                var przycisk = new Button { Text = napisy[i], DialogResult = wyniki[i], AutoSize = true, MinimumSize = new Size(90, 26) };
                przyciski.Controls.Add(przycisk);
                // napisy and wyniki must be the same length. If no result equals domyslny, no
                // button reacts to Enter. If several do, the lowest index wins because it is
                // assigned last.
                if (wyniki[i] == domyslny)
                    AcceptButton = przycisk;
                // The last caption becomes the Esc button whatever its result is.
                if (i == napisy.Length - 1)
                    CancelButton = przycisk;
            }

            // A read-only text box lets long messages scroll and be copied. Details follow the
            // message after a blank line.
            var tekst = new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                BorderStyle = BorderStyle.None,
                ScrollBars = ScrollBars.Vertical,
                Dock = DockStyle.Fill,
                Text = string.IsNullOrEmpty(szczegoly) ? tresc : tresc + "\r\n\r\n" + szczegoly
            };

            // Adding the Fill text box before the bottom-docked panel makes WinForms dock the
            // panel first, so the text fills only the space above the buttons.
            Controls.Add(tekst);
            Controls.Add(przyciski);
        }

        internal static DialogResult Pokaz(string tytul, string tresc, string szczegoly, IWin32Window wlasciciel, DialogResult domyslny, string[] napisy, DialogResult[] wyniki)
        {
            using (var okno = new OknoKomunikatu(tytul, tresc, szczegoly, domyslny, napisy, wyniki))
            {
                // A form shown with ShowDialog is not disposed when it closes, so the using block
                // does that.
                return wlasciciel == null ? okno.ShowDialog() : okno.ShowDialog(wlasciciel);
            }
        }

        internal static DialogResult Pokaz(string tytul, string tresc, string szczegoly, string przycisk)
        {
            return Pokaz(tytul, tresc, szczegoly, null, DialogResult.OK, new[] { przycisk }, new[] { DialogResult.OK });
        }
    }
}
