/*
 * Downloads a publication, and any add-ons the web service lists with it, while showing progress
 * in a small modal window. Loading the form starts a worker thread that asks the web service about
 * the product, queues the main product followed by its add-ons, and starts an asynchronous
 * WebClient download of the first item. Each completed download is unpacked, re-encrypted,
 * repacked into the publication location and has its cover saved; then the next queued item is
 * downloaded. When the queue is empty, the form closes and asks the main window to open the book.
 * A stop handshake on two ManualResetEvents lets StopThread halt the worker, and every
 * cross-thread UI update goes through Invoke.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

using Reflection = System.Reflection;
using EWydanieBaza.Entities;

using EWydanie.EWydanieWebService;
using EWydanie.AktywacjaWebService;
using System.ServiceModel;
using Klasy;
using TekstyProject.Bledy;

using Aktywacja = EWydanie.Aktywacja;//namespace alias
using MyInfoDialog;
using EWydanie.Secure;
using System.Security.Cryptography;
using ObrysowywanieKontrolkiProject.Entities;

using EWydanieMechanizmy;
using AssemblyInfoProject;

using Produkt = EWydanieBaza.Entities.Produkt;


namespace EWydanie.Okna
{
    public class OknoListaPublikacji : Form
    {
        /// <summary>
        /// Holds the main product first and then its add-ons; OdswiezPanelPublikacje takes one item
        /// per download, so the queue shrinks by one after each file.
        /// </summary>
        private Queue<Produkt> queueProduktow=new Queue<Produkt>();
        /// <summary>
        /// Replaced with a new client for every queued item; Cancel checks its IsBusy to decide
        /// whether there is a transfer to cancel.
        /// </summary>
        private System.Net.WebClient wc;
        /// <summary>
        /// Product to open when everything is done; after the first item is unpacked it is replaced
        /// by the data read back from the packed publication.
        /// </summary>
        private Produkt produkt;

        /// <summary>
        /// czy dostepna jest nowa wersja programu
        /// </summary>
        private bool mozliwoscPobraniaNowejPublikacji;
        /// <summary>
        /// Path given to the string constructor; it is read for the initial product and its
        /// temporary files are deleted after each unpack.
        /// </summary>
        private string urlStrony;
        private OknoGlowne oknoGlowne;
        /// <summary>
        /// Worker started by Odswiez; StopThread and Dispose test whether it is still alive.
        /// </summary>
        Thread poborZDanych;
    
        /// <summary>
        /// sciezka do miejsca rozpakowania
        /// </summary>
        string sciezkaRozpakowania = "";
        /// <summary>
        /// Set by StopThread to ask the worker to stop; CzyZatrzymac polls it without waiting.
        /// </summary>
        private readonly ManualResetEvent _stopping;
        /// <summary>
        /// Set by the worker in CzyZatrzymac to confirm that it has seen the stop request, which
        /// lets StopThread return.
        /// </summary>
        private readonly ManualResetEvent _stopped;
        /// <summary>
        /// Status prefix to which the download percentage is appended, e.g. "Pobieranie publikacji:
        /// " + 42 gives "Pobieranie publikacji: 42%".
        /// </summary>
        private string opisPobieranegoPliku;
        /// <summary>
        /// Temporary file the current item downloads into; it is deleted after a cancel or once it
        /// has been unpacked.
        /// </summary>
        private string pobieranyPlik;
        /// <summary>
        /// True only while the first, main item is handled; RozpakujPublikacje then replaces
        /// produkt with the unpacked data.
        /// </summary>
        private bool otworzPublikacje;
        private string opisOtwieranejPublikacji;

        private IContainer components;
        private Panel panelPostep;
        private ProgressBar progressBarPostep;
        private Label labelStatus;
        private Button butAnuluj;

        /// <summary>
        /// Builds the controls only; the two constructors below also create the stop events that
        /// CzyZatrzymac and StopThread use.
        /// </summary>
        public OknoListaPublikacji()
        {
            InitializeComponent();
            this.Icon = Properties.Resources.AppIcon; 
        }

        #region inicjalizacja
        public OknoListaPublikacji(string _sciezka, OknoGlowne _oknoGlowne)
            : this()
        {
            this.urlStrony = _sciezka;
            this.oknoGlowne = _oknoGlowne;
            this._stopping = new ManualResetEvent(false);
            this._stopped = new ManualResetEvent(false);
            this.Icon = Properties.Resources.AppIcon;

            // With a null path, produkt stays null and the Load handler starts nothing.
            if (urlStrony != null)
				this.produkt = Klasy.Publikacja.PobierzDaneZTempa(urlStrony, EWydanieUstawienia.Ustawienia.PlikXmlProduktInicjacyjny, SzyfrowanieDeszyfrowanie.getPasswordSzyfrowanie(), true);

            // ZamknijOkno deletes this directory before it opens the book.
            this.sciezkaRozpakowania = EWydanieUstawienia.Ustawienia.sciezkaWypakowanaPublikacja;
        }

        public OknoListaPublikacji(Produkt _produkt, OknoGlowne _oknoGlowne)
            : this()
        {
            this.produkt = _produkt;
            this.oknoGlowne = _oknoGlowne;
            this._stopping = new ManualResetEvent(false);
            this._stopped = new ManualResetEvent(false);
            this.Icon = Properties.Resources.AppIcon;

            this.sciezkaRozpakowania = EWydanieUstawienia.Ustawienia.sciezkaWypakowanaPublikacja;
        }
        #endregion

        #region odświeżanie listy

        /// <summary>
        /// pobiera komunikat czy istnieja nowsze wersje dodatków do publikacji
        /// </summary>
        /// <param name="produkt"></param>
        private void PobierzKomunikatOPublikacjach(Produkt produkt, bool otworzPubmlikacje)
        {
            // Once a stop has been requested, the web service is not called at all.
            if (CzyZatrzymac())
                return;

            AktywacjaAplikacjiInfo aktywacja = null;

            NordazoEWydaniePortTypeClient port = null;

            aktywacja =
                (AktywacjaAplikacjiInfo)(new EWydanie.Aktywacja.AktywacjaAplikacji()).PobierzInformacje(false);
            KomunikatEWydanie komunikatProdukt = null;
            port = new NordazoEWydaniePortTypeClient();

            try
            {
                // Each of the three strings is the lowercase hex of the byte array that
                // Bezpieczenstwo.iWark6HNlb returns, with BitConverter's hyphens removed, so bytes
                // AB CD become "abcd"; the third value is built from the first two and is sent as
                // the wersja argument.
                string adres = BitConverter.ToString(EWydanie.Secure.Bezpieczenstwo.iWark6HNlb((EWydanie.Properties.Settings.Default.serviceUrl).ToLower())).Replace("-", string.Empty).ToLower();
                string nazwa = BitConverter.ToString(EWydanie.Secure.Bezpieczenstwo.iWark6HNlb(aktywacja.Klucz + EWydanie.Properties.Settings.Default.IdAplikacja)).Replace("-", string.Empty).ToLower();
                string wersja = BitConverter.ToString(EWydanie.Secure.Bezpieczenstwo.iWark6HNlb((adres + nazwa))).Replace("-", string.Empty).ToLower();

                AssemblyInfoElement assemblyInfo = new AssemblyInfoClass().Info(Reflection.Assembly.GetExecutingAssembly());

                komunikatProdukt = port.PobierzPublikacjeInfo(produkt.Id, produkt.IdProduktRodzic, produkt.NumerWRoku, produkt.Rok, aktywacja.Klucz, aktywacja.IdUser, EWydanie.Properties.Settings.Default.IdAplikacja, wersja, assemblyInfo.AssemblyVersion);

                // Success needs both a non-null Id and a true Status; otherwise the server's
                // header, text and error code are shown and the window closes.
                if (komunikatProdukt.PublikacjaInfo.Id != null && komunikatProdukt.Status)
                {
                    // Updates the caller's product in place; Sciezka becomes the download URL that
                    // OdswiezPanelPublikacje passes to Uri.
                    produkt.Id = komunikatProdukt.PublikacjaInfo.Id;
                    produkt.NumerCalkowity = komunikatProdukt.PublikacjaInfo.NumerCalkowity;
                    produkt.Sciezka = komunikatProdukt.PublikacjaInfo.Sciezka;
                    this.opisPobieranegoPliku = "Pobieranie publikacji: ";
                    this.opisOtwieranejPublikacji = "Rozpakowywanie publikacji. Proszę czekać...";
                    queueProduktow.Enqueue(produkt);

                    // Add-ons are queued only when the publication is marked for download with
                    // add-ons and the list is not empty, and they always come after the main
                    // product.
                    if (komunikatProdukt.PublikacjaInfo.PobieranaZDodatkami && komunikatProdukt.PublikacjaInfo.PowiazaneProdukty.Any())
                    {
                        foreach (EWydanie.EWydanieWebService.Produkt pozycjaPublikacji in komunikatProdukt.PublikacjaInfo.PowiazaneProdukty)
                        {
                            // DateTime.Parse uses the current culture; an unparsable DataWydania
                            // throws here, and the catch below reports it and closes the window.
                            Produkt dodatek = new Produkt(pozycjaPublikacji.Indeks, pozycjaPublikacji.IdProdukt, pozycjaPublikacji.Nazwa, pozycjaPublikacji.NazwaSkrocona,
                                pozycjaPublikacji.IloscWRoku, pozycjaPublikacji.Miniatura, pozycjaPublikacji.MiniaturaNieaktywna, pozycjaPublikacji.Grupa,
                                pozycjaPublikacji.PrzedrostekDopelniacza, pozycjaPublikacji.IdProduktRodzic, pozycjaPublikacji.Rok, pozycjaPublikacji.NumerWRoku,
                                pozycjaPublikacji.NumerCalkowity, DateTime.Parse(pozycjaPublikacji.DataWydania), pozycjaPublikacji.IloscStron, (List<Produkt>)null,
                                pozycjaPublikacji.StatusPobrania, pozycjaPublikacji.PublikacjaDarmowa, pozycjaPublikacji.PobieranaZDodatkami, pozycjaPublikacji.Sciezka,
                                pozycjaPublikacji.IdTyp, pozycjaPublikacji.NazwaGrupy, (List<EWydanieBaza.Entities.Artykul>)null,
                                (List<ObrysowywanieKontrolkiProject.Entities.ObrysowanyObrazek>)null, pozycjaPublikacji.IdRodzic);
                            queueProduktow.Enqueue(dodatek);
                        }
                    }

                    // Resets the bar and shows the panel before the first download starts; passing
                    // true makes the first dequeued item the one that is opened.
                    SetProgresBar(progressBarPostep, 0);
                    SetVisible(panelPostep, true);
                    this.mozliwoscPobraniaNowejPublikacji = true;
                    OdswiezPanelPublikacje(true);
                }
                else
                {
                    this.produkt = null;
                    PokazKomunikat(komunikatProdukt.NaglowekKomunikatu, komunikatProdukt.TrescKomunikatu, komunikatProdukt.KodBledu, this);
                    ZamknijFormularz(this);
                }
            }
            catch (Exception ex)
            {
                // Clearing the flag first matters because the FormClosing handler refuses to close
                // while it is true.
                this.mozliwoscPobraniaNowejPublikacji = false;
                MyError.Pokaz("Nie udało się pobrać informacji o publikacji.", ex.Message, "Komunikat");
                ZamknijFormularz(this);
            }
            finally
            {
                // The service client is disposed on every path, including after a failed call.
                if (port != null)
                    ((IDisposable)port).Dispose();
            }
        }

        /// <summary>
        /// Shows the server's message on the UI thread; if the user picks Retry, the main window's
        /// product view is refreshed through OdswiezOknoGlowne.
        /// </summary>
        private void PokazKomunikat(string naglowek, string tresc, int kodBledu, Form okno)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string, string, int, Form>(PokazKomunikat), naglowek, tresc, kodBledu, okno);
                return;
            }

            if (MyKomunikatWebBrowser.Pokaz(naglowek, tresc, kodBledu, "Komunikat", okno) == DialogResult.Retry)
                this.Invoke(new Action(OdswiezOknoGlowne));
        }

        private void OdswiezOknoGlowne()
        {
            oknoGlowne.pokazOknoRegalProduktyInvoke(oknoGlowne);
        }

        /// <summary>
        /// Runs after the last item has been unpacked: it deletes the extraction directory, closes
        /// this form and then opens the book for produkt.
        /// </summary>
        private void ZamknijOkno(OknoGlowne oknoGlowne)
        {
            try
            {
                if (CzyZatrzymac())
                    return;

                Klasy.Mechanizmy.PlikiTymczasoweUsun(sciezkaRozpakowania);

                if (oknoGlowne.InvokeRequired)
                {
                    this.Invoke(new Action<OknoGlowne>(ZamknijOkno), oknoGlowne);
                }
                else
                {
                    // Close comes before opening the book; it succeeds only because the completion
                    // handler has already cleared mozliwoscPobraniaNowejPublikacji.
                    this.Close();
                    oknoGlowne.OtworzOknoKsiazka(produkt);
                }
            }
            catch (Exception ex)
            {
                MyError.Pokaz("Wystąpił nieoczekiwany błąd.", ex.Message, "Błąd");
            }
        }

        /// <summary>
        /// This setter and the three below return at once after a stop request, and otherwise call
        /// themselves again through Invoke when not on the UI thread; Invoke blocks the calling
        /// thread until the UI thread has run the update.
        /// </summary>
        private void ZamienWStatusBar(Label etykieta, string komunikat)
        {
            if (CzyZatrzymac())
                return;

            if (etykieta.InvokeRequired)
            {
                this.Invoke(new Action<Label, string>(ZamienWStatusBar), etykieta, komunikat);
            }
            else
            {
                etykieta.Text = komunikat;
            }
        }

        private void SetStyleProgresBar(ProgressBar progresBar, ProgressBarStyle styl)
        {
            if (CzyZatrzymac())
                return;

            if (progresBar.InvokeRequired)
            {
                this.Invoke(new Action<ProgressBar, ProgressBarStyle>(SetStyleProgresBar), progresBar, styl);
            }
            else
            {
                progresBar.Style = styl;
            }
        }

        private void SetVisible(Control kontrolka, bool visible)
        {
            if (CzyZatrzymac())
                return;

            if (kontrolka.InvokeRequired)
            {
                this.Invoke(new Action<Control, bool>(SetVisible), kontrolka, visible);
            }
            else
            {
                kontrolka.Visible = visible;
                kontrolka.Refresh();
            }
        }

        private void SetProgresBar(ProgressBar progresBar, int val)
        {
            if (CzyZatrzymac())
                return;

            if (progresBar.InvokeRequired)
            {
                this.Invoke(new Action<ProgressBar, int>(SetProgresBar), progresBar, val);
            }
            else
            {
                progresBar.Value = val;
            }
        }

        /// <summary>
        /// Has no stop check, so closing still happens after a stop request.
        /// </summary>
        private void ZamknijFormularz(Form okno)
        {
            if (okno.InvokeRequired)
            {
                this.Invoke(new Action<Form>(ZamknijFormularz), okno);
            }
            else
            {
                okno.Close();
            }
        }

        #endregion

        #region metodu anulowania

        /// <summary>
        /// Asks for confirmation first. A busy WebClient is cancelled, which raises
        /// DownloadFileCompleted with Cancelled set; when no transfer is running but work is still
        /// in progress, the user is only told that the window is closing.
        /// </summary>
        public virtual void Cancel()
        {
            if (MyPytanie.Pokaz("Czy na pewno anulować pobieranie?", false) != DialogResult.Yes)
                return;

            if (wc != null && wc.IsBusy)
            {
                wc.CancelAsync();
            }
            else if (mozliwoscPobraniaNowejPublikacji)
            {
                MyInformacja.Pokaz("Trwa zamykanie okna..");
            }
        }

        /// <summary>
        /// Non-blocking poll of _stopping; when it is set, it also signals _stopped so StopThread
        /// sees the acknowledgement, and it keeps returning true on later calls.
        /// </summary>
        private bool CzyZatrzymac()
        {
            if (_stopping.WaitOne(0, true))
            {
                _stopped.Set();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Zatrzymuje proces pobierania
        /// </summary>
        public void StopThread()
        {
            // Returns at once if there is no worker or it has already finished.
            if (poborZDanych == null || !poborZDanych.IsAlive)
                return;

            _stopping.Set();
            // Waits in 100 ms slices; each time the acknowledgement has not arrived, the pending
            // web request is aborted so a blocked call can return and reach a CzyZatrzymac check.
            // The loop ends when the worker dies or _stopped is set.
            while (poborZDanych.IsAlive)
            {
                WaitHandle[] uchwyty = new WaitHandle[] { _stopped };
                if (WaitHandle.WaitAll(uchwyty, 100, true))
                    return;
                EWydanieMechanizmy.InternetConnection.AbortGetWebRequest();
            }
        }

        #endregion

        #region OnLoad, OnClosing

        /// <summary>
        /// Nothing starts when a constructor could not supply a product.
        /// </summary>
        private void OknoListaPublikacji_Load(object sender, EventArgs e)
        {
            if (this.produkt == null)
                return;

            Odswiez();
        }

        /// <summary>
        /// Centres the progress panel with integer division, e.g. client 507x93 and panel 503x38
        /// give 253-251 = 2 and 46-19 = 27.
        /// </summary>
        private void OknoListaPublikacji_Resize(object sender, EventArgs e)
        {
            this.panelPostep.Location = new Point(this.ClientSize.Width / 2 - this.panelPostep.Size.Width / 2, this.ClientSize.Height/2-this.panelPostep.Size.Height/2);
            this.panelPostep.Anchor = AnchorStyles.None;
        }

        /// <summary>
        /// While work is in progress, closing is refused and the user is sent to the Anuluj button;
        /// every code path that closes the form clears the flag first.
        /// </summary>
        private void OknoListaPublikacji_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.mozliwoscPobraniaNowejPublikacji)
            {
                MyInformacja.Pokaz("Aby anulować pobieranie naciśnij przycisk anuluj");
                e.Cancel = true;
            }
        }

        private void butAnuluj_Click(object sender, EventArgs e)
        {
            this.Cancel();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // A worker still running when the form is disposed is ended with Thread.Abort.
            if (disposing && this.poborZDanych != null && this.poborZDanych.IsAlive)
                this.poborZDanych.Abort();

            base.Dispose(disposing);
        }
        #endregion

        #region Metody prywatne

        /// <summary>
        /// Sprawdza połączenie i uruchamia wątek pobierający informacje o publikacji
        /// </summary>
        private void Odswiez()
        {
            try
            {
                // Without a connection to the service's test address, no thread is started and the
                // window closes.
                if (!InternetConnection.SprawdzPolaczenie(new EWydanie.EWydanieWs.EWydanieWs().testUrl))
                {
                    this.mozliwoscPobraniaNowejPublikacji = false;
                    MyKomunikatWebBrowser.Pokaz("Brak połączenia z internetem", Inne.BladPolaczenieInternetowe, 0, "Brak połączenia");
                    ZamknijFormularz(this);
                    return;
                }

                // A second click or load does not start a second worker while the first one is
                // alive.
                if (poborZDanych != null && poborZDanych.IsAlive)
                    return;

                poborZDanych = new Thread(new ThreadStart(PoborISkanowaniePliku));
                poborZDanych.SetApartmentState(ApartmentState.STA);
                // Both events are reset before Start, so a stop from an earlier run does not make
                // the new worker stop at once.
                _stopping.Reset();
                _stopped.Reset();
                poborZDanych.Start();
            }
            catch (EndpointNotFoundException ex)
            {
                this.mozliwoscPobraniaNowejPublikacji = false;
                MyKomunikatWebBrowser.Pokaz("Usługa jest niedostępna", ex.Message, 0, "Komunikat");
                ZamknijFormularz(this);
            }
            catch (Exception ex)
            {
                this.mozliwoscPobraniaNowejPublikacji = false;
                MyError.Pokaz("Nie udało się pobrać informacji o publikacji.", ex.Message, "Komunikat");
                ZamknijFormularz(this);
            }
        }

        private void PoborISkanowaniePliku()
        {
            PobierzKomunikatOPublikacjach(this.produkt, true);
        }

        /// <summary>
        /// Pobiera kolejny produkt z kolejki
        /// </summary>
        private void OdswiezPanelPublikacje(bool otworzPublikacje)
        {
            if (!queueProduktow.Any())
                return;

            this.mozliwoscPobraniaNowejPublikacji = true;
            this.otworzPublikacje = otworzPublikacje;
            wc = new System.Net.WebClient();
            wc.DownloadProgressChanged += Client_DownloadProgressChanged;
            wc.DownloadFileCompleted += Client_DownloadFileCompleted;

            Produkt produkt = queueProduktow.Dequeue();

            // For add-ons, the status texts are rebuilt per item: items with Grupa 4 get their
            // Nazwa in the text, others get the generic publication text. For the main item, the
            // texts set in PobierzKomunikatOPublikacjach stay as they are.
            if (!otworzPublikacje)
            {
                if (produkt.Grupa == 4)
                {
                    this.opisPobieranegoPliku = "Pobieranie dodatku " + produkt.Nazwa + ": ";
                    this.opisOtwieranejPublikacji = "Rozpakowywanie dodatku " + produkt.Nazwa + ": ";
                }
                else
                {
                    this.opisPobieranegoPliku = "Pobieranie publikacji: ";
                    this.opisOtwieranejPublikacji = "Rozpakowywanie publikacji. Proszę czekać...";
                }
            }

            // Runs for each item before its file name is built from the same product and archive
            // extension.
            Klasy.Mechanizmy.setSciezkaLokalizacjaPublikacji(produkt, EWydanieUstawienia.Ustawienia.RozszerzenieSpakowanegoArchiwum);
            string nazwaPliku = Klasy.Mechanizmy.getNazwaPlikuPublikacji(produkt, EWydanieUstawienia.Ustawienia.RozszerzenieSpakowanegoArchiwum);
            this.pobieranyPlik = Path.Combine(EWydanieUstawienia.Ustawienia.SciezkaTymczasowa, nazwaPliku);
            // Returns at once; progress and completion arrive through the two handlers attached
            // above.
            wc.DownloadFileAsync(new Uri(produkt.Sciezka), this.pobieranyPlik);
        }

        #region odswierza miniature listy i publikacji
        
        private void Client_DownloadProgressChanged(object sender, System.Net.DownloadProgressChangedEventArgs e)
        {
            SetProgresBar(progressBarPostep, e.ProgressPercentage);
            // Switches back to Continuous because RozpakujPublikacje sets Marquee while a previous
            // item is being unpacked.
            SetStyleProgresBar(progressBarPostep, ProgressBarStyle.Continuous);
            ZamienWStatusBar(labelStatus, opisPobieranegoPliku + e.ProgressPercentage.ToString() + "%");
        }
        #endregion


        private void Client_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // After a user cancel, the partial file is removed, the flag is cleared and the window
            // closes; items left in the queue are not downloaded.
            if (e.Cancelled)
            {
                wc.CancelAsync();
                if (System.IO.File.Exists(pobieranyPlik))
                    System.IO.File.Delete(pobieranyPlik);
                mozliwoscPobraniaNowejPublikacji = false;
                ZamknijFormularz(this);
                return;
            }

            if (e.Error != null)
            {
                mozliwoscPobraniaNowejPublikacji = false;
                MyError.Pokaz("Pobieranie nie powiodło się", e.Error.Message, "Błąd");
                ZamknijFormularz(this);
                return;
            }

            mozliwoscPobraniaNowejPublikacji = false;
            // This handler runs on a pool thread, where an exception would end the program, so a
            // failed unpack or repack is shown like a failed download.
            try
            {
                RozpakujPublikacje(panelPostep, otworzPublikacje, pobieranyPlik);
            }
            catch (Exception ex)
            {
                MyError.Pokaz("Pobieranie nie powiodło się", ex.Message, "Błąd");
                ZamknijFormularz(this);
                return;
            }

            // More queued items are downloaded one after another as add-ons, which is why false is
            // passed here.
            if (queueProduktow.Any())
            {
                OdswiezPanelPublikacje(false);
                return;
            }

            ZamienWStatusBar(labelStatus, "Otwieranie publikacji...");
            mozliwoscPobraniaNowejPublikacji = false;
            // A stop requested during the unpack prevents the window from opening the book.
            if (CzyZatrzymac())
                return;

            ZamknijOkno(oknoGlowne);
        }

        /// <summary>
        /// Rozpakowuje pobrany plik, szyfruje publikację i zapisuje okładkę
        /// </summary>
        private void RozpakujPublikacje(Panel panel, bool otworzPubmlikacje, string pobranyPlik)
        {
            // Turns the downloaded archive into the stored publication. It unpacks to a directory,
            // writes a second copy with the suffix "_tmp" (e.g. "X" gives "X_tmp"), zips that copy
            // into the publication location and reads the product back. Exceptions propagate to
            // the completion handler, and then the temporary directories below are not deleted.
            AktywacjaAplikacjiInfo aktywacja = new EWydanie.Aktywacja.AktywacjaAplikacji().PobierzInformacje(false);

            string sciezkaWypakowania = Klasy.Publikacja.Wypakuj(pobranyPlik);
            string sciezkaZaszyfrowania = sciezkaWypakowania + "_tmp";

            SetProgresBar(progressBarPostep, 0);
            SetStyleProgresBar(progressBarPostep, ProgressBarStyle.Marquee);
            ZamienWStatusBar(labelStatus, this.opisOtwieranejPublikacji);

            // Receives the shared password and a key built from getPasswordPrzedrostek plus the
            // activation's KluczStart; the same key is used below to read the product XML from the
            // packed publication.
            Klasy.Publikacja.PobierzKatalogiDeszyfrujISzyfruj(sciezkaWypakowania, sciezkaZaszyfrowania, string.Empty, SzyfrowanieDeszyfrowanie.getPasswordSzyfrowanie(), SzyfrowanieDeszyfrowanie.getPasswordPrzedrostek() + aktywacja.KluczStart);
            new Klasy.Pakowanie().PackZip(sciezkaZaszyfrowania, EWydanieUstawienia.Ustawienia.sciezkaLokalizacjaPublikacji);

            // The downloaded archive is deleted only after the zip has been written.
            if (File.Exists(pobranyPlik))
                System.IO.File.Delete(pobranyPlik);

            Produkt produktZTempa = Klasy.Publikacja.PobierzDaneZTempa(EWydanieUstawienia.Ustawienia.sciezkaLokalizacjaPublikacji, EWydanieUstawienia.Ustawienia.PlikXmlProdukt, SzyfrowanieDeszyfrowanie.getPasswordPrzedrostek() + aktywacja.KluczStart, true);

            // Only the main item replaces produkt, so the book that opens at the end is built from
            // the unpacked data and not from the service's description.
            if (otworzPubmlikacje)
                this.produkt = produktZTempa;

            if (this.produkt != null && produktZTempa != null)
            {
                Produkt.PobierzProduktZBazy(produktZTempa.Id);
                // Marks this.produkt as downloaded and records history for the product just read
                // back.
                this.produkt.StatusPobrania = 1;
                Klasy.Publikacja.zapiszHistorie(produktZTempa);

                // Cover directory is LokalizacjaPublikacji/KatalogOkladek/<Rok>, and the thumbnail
                // is looked up as <extraction>/KatalogMiniatury/NazwaPlikuOkladki_<Id> plus the
                // encrypted extension; for Rok 2015 and Id 123 these end in "/2015" and "_123".
                string katalogOkladek = Path.Combine(EWydanieUstawienia.Ustawienia.LokalizacjaPublikacji, EWydanieUstawienia.Ustawienia.KatalogOkladek) + Path.DirectorySeparatorChar + produktZTempa.Rok.ToString();
                string sciezkaDoMiniatury = Path.Combine(sciezkaWypakowania, EWydanieUstawienia.Ustawienia.KatalogMiniatury) + Path.DirectorySeparatorChar
                    + EWydanieUstawienia.Ustawienia.NazwaPlikuOkladki + "_" + produktZTempa.Id + EWydanieUstawienia.Ustawienia.RozszerzenieZaszyfrowane;

                // A publication without this thumbnail file gets no saved cover, and no error is
                // raised.
                if (File.Exists(sciezkaDoMiniatury))
                {
                    if (!Directory.Exists(katalogOkladek))
                        Directory.CreateDirectory(katalogOkladek);

                    using Image zdjecie = SzyfrowanieDeszyfrowanie.DeszyfrujZdjecie(sciezkaDoMiniatury, SzyfrowanieDeszyfrowanie.getPasswordSzyfrowanie());
                    string katalogPubikacjiMiniatura = Klasy.Mechanizmy.PobierzSciezkePlikuOkladki(produktZTempa);

                    zdjecie.Save(katalogPubikacjiMiniatura);
                }
            }

            // Deletes the constructor's path and both working directories; urlStrony is used even
            // when it is null.
            Klasy.Mechanizmy.PlikiTymczasoweUsun(urlStrony);
            Klasy.Mechanizmy.PlikiTymczasoweUsun(sciezkaWypakowania);
            Klasy.Mechanizmy.PlikiTymczasoweUsun(sciezkaZaszyfrowania);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: a 507x93 fixed window without a control box, so the form has no close
        /// button and can only be closed by the Anuluj button or from code.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelPostep = new System.Windows.Forms.Panel();
            this.labelStatus = new System.Windows.Forms.Label();
            this.progressBarPostep = new System.Windows.Forms.ProgressBar();
            this.butAnuluj = new System.Windows.Forms.Button();
            this.panelPostep.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPostep
            // 
            this.panelPostep.Controls.Add(this.labelStatus);
            this.panelPostep.Controls.Add(this.progressBarPostep);
            this.panelPostep.Location = new System.Drawing.Point(2, 3);
            this.panelPostep.Name = "panelPostep";
            this.panelPostep.Size = new System.Drawing.Size(503, 38);
            this.panelPostep.TabIndex = 2;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(12, 22);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(0, 13);
            this.labelStatus.TabIndex = 1;
            // 
            // progressBarPostep
            // 
            this.progressBarPostep.Location = new System.Drawing.Point(10, 9);
            this.progressBarPostep.Name = "progressBarPostep";
            this.progressBarPostep.Size = new System.Drawing.Size(482, 10);
            this.progressBarPostep.TabIndex = 0;
            // 
            // butAnuluj
            // 
            this.butAnuluj.Location = new System.Drawing.Point(220, 64);
            this.butAnuluj.Name = "butAnuluj";
            this.butAnuluj.Size = new System.Drawing.Size(75, 23);
            this.butAnuluj.TabIndex = 3;
            this.butAnuluj.Text = "Anuluj";
            this.butAnuluj.UseVisualStyleBackColor = true;
            this.butAnuluj.Click += new System.EventHandler(this.butAnuluj_Click);
            // 
            // OknoListaPublikacji
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 93);
            this.ControlBox = false;
            this.Controls.Add(this.butAnuluj);
            this.Controls.Add(this.panelPostep);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OknoListaPublikacji";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pobieranie publikacji";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OknoListaPublikacji_FormClosing);
            this.Load += new System.EventHandler(this.OknoListaPublikacji_Load);
            this.Resize += new System.EventHandler(this.OknoListaPublikacji_Resize);
            this.panelPostep.ResumeLayout(false);
            this.panelPostep.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
