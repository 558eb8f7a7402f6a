using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using AssemblyInfoProject;
using EWydanieMechanizmy;
using MyInfoDialog;
using TekstyProject;
using Bledy = TekstyProject.Bledy;

namespace EWydanie.Okna.Aktywacja
{
    /// <summary> Okno O Programie</summary>
    public partial class OknoAbout : Form
    {
        /// <summary> Inicjalizacja kontrolki</summary>
        public OknoAbout()
        {
            InitializeComponent();
        }

        ///<summary> Zdarzenie on Load</summary>
        private void OknoAboutLoad(object sender, EventArgs e)
        {
            // The captions "Tytuł", "Wersja" and "Wersja pliku" stay in front of their values.
            AssemblyInfoElement info = new AssemblyInfoClass().Info(Assembly.GetExecutingAssembly());
            etykietaTytul.Text += " " + (string.IsNullOrEmpty(info.AssemblyTitle) ? info.AssemblyProduct : info.AssemblyTitle);
            etykietaWersja.Text += " " + info.AssemblyVersion;
            etykietaWersjaPliku.Text += " " + info.AssemblyFileVersion;
            etykietaProducent.Text = info.AssemblyCompany;
            etykietaPrawa.Text = info.AssemblyCopyright;
        }

        /// <summary> Zdarzenie po kliknieciu przycisku licencji</summary>
        private void PrzyciskLicencjaClick(object c, EventArgs e)
        {
            // The licence window is modal and owned by this window, and is disposed when closed.
            using (var okno = new OknoLicencja(false))
            {
                okno.Owner = this;
                okno.ShowDialog();
            }
        }

        /// <summary> Zdarzenie o kliknieciu kończenia</summary>
        private void Zakoncz(object c, EventArgs e)
        {
            Close();
        }

        /// <summary> Zdarzenie po kliknieciu w link label</summary>
        private void LinkLabel1LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var link = (LinkLabel)sender;
            string adres;
            if (!link.Text.Contains(@"@"))
                adres = "http://" + link.Text;
            else
                adres = "mailto:" + link.Text;

            // The connection check is skipped for e-mail addresses: a mailto: address opens a
            // local mail client, so a failed check only stops web links.
            if (!InternetConnection.SprawdzPolaczenie(adres) && !adres.ToLower().Contains("mailto:"))
            {
                MyError.Pokaz(Bledy.Inne.BladPolaczenieInternetoweOgolny, MyInfoDialog.Teksty.NapisyOk.ZamknijOkno);
                return;
            }

            try
            {
                Process.Start(new ProcessStartInfo(adres));
            }
            catch (Exception)
            {
                // A failure to open a mailto: address (e.g. no mail client) is reported with the
                // address, a web-address failure with its own message.
                if (adres.ToLower().Contains("mailto:"))
                {
                    MyError.Pokaz(Bledy.Inne.BladOtwarciaAdresu + link.Text, MyInfoDialog.Teksty.NapisyOk.ZamknijOkno);
                    return;
                }
                MyError.Pokaz(Bledy.Inne.BladOtwarciaAdresuWww, MyInfoDialog.Teksty.NapisyOk.ZamknijOkno);
            }
        }
    }
}
