using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using EWydanieBaza.Entities;
using ObrysowywanieKontrolkiProject.Entities;
using EWydanie.Aktywacja;
using AssemblyInfoProject;
using ExceptionExtensionProject;
using NHibernate.Linq;


namespace EWydanie.EWydanieWs
{
    /// <summary>
    /// Klasa obsługi Web Servisu elektronicznego wydania (EWydanie)
    /// </summary>
    public class EWydanieWs
    {
        public String testUrl;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public EWydanieWs()
        {
            this.testUrl = Properties.Settings.Default.serviceUrl;
        }

        /// <summary>
        /// Wyświetla okładkę z Web Servicu
        /// </summary>
        /// <param name="produktItem">Produkt</param>
        /// <param name="pictureBox">Kontrolka na którą trafi okładka</param>
        /// <param name="przezroczystosc">Ma okładka być przeźroczysta</param>  
        /// <param name="pobracOkladke">Czy pobrać okładkę z Web Servicu</param>
        public void WyswietlOkladkeZWs(Produkt produktItem, PictureBoxEx pictureBox, bool przezroczystosc, bool pobracOkladke)
        {
            Produkt produkt = null;
            Image plik = null;

            if (pobracOkladke)
            {
                produkt = this.PobierzProduktZWs(produktItem);
            }
            else
            {
                // When no download is requested, the control keeps its current image.
                return;
            }

            if (produkt == null)
                return;

            plik = this.PobierzIWczytajOkladke(produkt);

            //Sprawdź przezroczystość
            if (przezroczystosc)
            {
                // 0.5f fades the cover to half opacity.
                pictureBox.Image = Klasy.Mechanizmy.ZmienPrzezroczystosc(plik, 0.5f);
            }
            else
            {
                pictureBox.Image = plik;
            }
        }

        /// <summary>
        /// Wyświetla okładkę z Web Servicu (lub lokalnego zasobu)
        /// </summary>
        /// <param name="produktItem">Produkt (z zasobów kompa)</param>
        /// <param name="rok">Rok</param>
        /// <param name="pictureBox">Kontrolka na którą trafi okładka</param>
        /// <param name="jestPolaczenieZWs">Czy jest połączenie z Web Servisem</param>
        public Image WyswietlOkladke(Produkt produktItem, Int32 rok, PictureBox pictureBox, Boolean jestPolaczenieZWs)
        {
            Image plik = null;
            Produkt produkt = null;
            Produkt produktMax = null;

            //Produkt do zapytania (rodzicem jest produkt z zasobów kompa)
            Produkt produktZapytanie = new Produkt(produktItem.Indeks, 0, produktItem.Nazwa, produktItem.NazwaSkrocona, produktItem.IloscWRoku, produktItem.Miniatura, produktItem.MiniaturaNieaktywna, produktItem.Grupa, produktItem.PrzedrostekDopelniacza, produktItem.IdProdukt, rok, 0, 0, default(DateTime), produktItem.IloscStron, produktItem.PowiazaneProdukty, produktItem.StatusPobrania, produktItem.PublikacjaDarmowa, produktItem.PobieranaZDodatkami, produktItem.Sciezka, produktItem.IdTyp, produktItem.NazwaGrupy, null, null, produktItem.IdRodzic);

            //Pobierz dostępny produkt
            if (jestPolaczenieZWs == true)
            {
                // Without a connection produkt stays null, so only the database entry or the
                // built-in resource can be shown.
                produkt = this.PobierzProduktZWs(produktZapytanie);
            }

            //Pobierz maksymalny produkt z bazy (z numerem największym)
            produktMax = Produkt.PobierzListeProduktowDlaRodzicaIRokuDesc(produktItem.IdProdukt, rok, produktItem.IdTyp).FirstOrDefault();

            //Jeśli jest to najnowsze wydanie z ws wyświetl z webserwisu (mimo tego, że jest okładka lokalna)
            if (produkt != null && produktMax != null)
            {
                // A newer issue from the web service wins over the local one, even when a local
                // cover exists. Only a strictly higher number counts; on a tie the local file from
                // the database is used.
                if (produkt.NumerWRoku > produktMax.NumerWRoku)
                {
                    //sprobuj pobrac zdjecie
                    plik = this.PobierzIWczytajOkladke(produkt);
                }
                else
                {
                    //Zobacz czy istnieje plik (zasób z kompa)
                    plik = this.WczytajOkladke(produktMax);
                }
            }
            else
            {
                // The database entry is checked before the service result. With no connection, a
                // stored issue is always preferred.
                if (produktMax != null)
                {
                    //Zobacz czy istnieje plik (zasób z kompa)
                    plik = this.WczytajOkladke(produktMax);
                }
                else if (produkt != null)
                {
                    plik = this.PobierzIWczytajOkladke(produkt);
                }
                else
                {
                    // Built-in covers are named Miniatura + "_" + IdTyp. A missing resource gives
                    // null and an empty picture box. A resource of another type makes the cast
                    // throw.
                    object zasob = Properties.Resources.ResourceManager.GetObject(produktItem.Miniatura + "_" + produktItem.IdTyp.ToString());
                    plik = (Image)zasob;
                }
            }

            pictureBox.Image = plik;

            //Odśwież kontrolkę
            this.OdswiezKontrolke(pictureBox);

            return plik;
        }

        /// <summary>
        /// Wyświetla najnowszą pobraną okładkę
        /// </summary>
        /// <param name="produkt">Produkt</param>
        /// <param name="rok">Rok</param>
        public Image WyswietlNajnowszaPobranaOkladke(Produkt produkt, Int32 rok)
        {
            Image plik = null;
            Produkt produktMax = null;
            //Pobierz maksymalny produkt z bazy (z numerem największym)
            produktMax = Produkt.PobierzListeProduktowDlaRodzicaIRokuDesc(produkt.IdProdukt, rok, produkt.IdTyp).FirstOrDefault();

            if (produktMax != null)
            {
                //Zobacz czy istnieje plik (zasób z kompa)
                plik = this.WczytajOkladke(produktMax);
            }
            else
            {
                Object zasob = Properties.Resources.ResourceManager.GetObject(produkt.Miniatura + "_" + produkt.IdTyp.ToString());
                plik = (Image)zasob;
            }

            return plik;
        }

        /// <summary>
        /// Odświeża kontrolkę
        /// </summary>
        /// <param name="c">Kontrolka</param>
        private void OdswiezKontrolke(Control c)
        {
            if (c.InvokeRequired)
            {
                //Wywołaj w wątku kontrolki nadrzędnej
                c.Parent.Invoke(new Action<Control>(OdswiezKontrolke), new object[] { c });
            }
            else if (c.IsDisposed == false)
            {
                c.Refresh();
            }
        }

        /// <summary>
        /// Pobiera produkt z WebServicu (jako EWydanieBaza.Entities.Produkt)
        /// </summary>
        /// <param name="produkt">Produkt</param>
        public Produkt PobierzProduktZWs(Produkt produkt)
        {
            Produkt produktZws = null;

            EWydanie.EWydanieWebService.NordazoEWydaniePortTypeClient ws = null;
            AktywacjaWebService.AktywacjaAplikacjiInfo aktywacja1Info = null;

            // Without activation data, no request is made and null is returned.
            aktywacja1Info = new EWydanie.Aktywacja.AktywacjaAplikacji().PobierzInformacje(false);
            if (aktywacja1Info == null)
                return produktZws;

            ws = new EWydanie.EWydanieWebService.NordazoEWydaniePortTypeClient();

            try
            {                
                //Id rodzica
                EWydanie.EWydanieWebService.KomunikatEWydanie info = ws.PobierzPublikacjeInfoZOkladka(produkt.IdProduktRodzic, produkt.Rok, produkt.NumerWRoku, produkt.IdTyp, aktywacja1Info.Klucz, aktywacja1Info.IdUser);
                if (info != null)
                {
                    // A reply without a publication id, or with Status false, yields null.
                    if (info.PublikacjaInfo.Id != null)
                        if (info.Status)
                        {
                            // DataWydania is parsed with DateTime.Parse, which uses the current
                            // culture. If parsing fails, the catch below returns null.
                            produktZws = new Produkt(info.PublikacjaInfo.Indeks, info.PublikacjaInfo.IdProdukt, info.PublikacjaInfo.Nazwa, info.PublikacjaInfo.NazwaSkrocona, info.PublikacjaInfo.IloscWRoku, info.PublikacjaInfo.Miniatura, info.PublikacjaInfo.MiniaturaNieaktywna, info.PublikacjaInfo.Grupa, info.PublikacjaInfo.PrzedrostekDopelniacza, info.PublikacjaInfo.IdProduktRodzic, info.PublikacjaInfo.Rok, info.PublikacjaInfo.NumerWRoku, info.PublikacjaInfo.NumerCalkowity, DateTime.Parse(info.PublikacjaInfo.DataWydania), info.PublikacjaInfo.IloscStron, null, info.PublikacjaInfo.StatusPobrania, info.PublikacjaInfo.PublikacjaDarmowa, info.PublikacjaInfo.PobieranaZDodatkami, info.PublikacjaInfo.Sciezka, info.PublikacjaInfo.IdTyp, info.PublikacjaInfo.NazwaGrupy, null, null, info.PublikacjaInfo.IdRodzic);

                            // produktZws is assigned before the related products are added. If a
                            // related entry fails to parse, the product is still returned with
                            // only the entries added so far.
                            if (info.PublikacjaInfo.PowiazaneProdukty.Any())
                            {
                                EWydanie.EWydanieWebService.Produkt[] produktyItem = info.PublikacjaInfo.PowiazaneProdukty;
                                for (Int32 i = 0;i < produktyItem.Length;i++)
                                {
                                    EWydanie.EWydanieWebService.Produkt produkt0 = produktyItem[i];
                                    produktZws.PowiazaneProdukty.Add(new Produkt(produkt0.Indeks, produkt0.IdProdukt, produkt0.Nazwa, produkt0.NazwaSkrocona, produkt0.IloscWRoku, produkt0.Miniatura, produkt0.MiniaturaNieaktywna, produkt0.Grupa, produkt0.PrzedrostekDopelniacza, produkt0.IdProduktRodzic, produkt0.Rok, produkt0.NumerWRoku, produkt0.NumerCalkowity, DateTime.Parse(produkt0.DataWydania), produkt0.IloscStron, null, produkt0.StatusPobrania, produkt0.PublikacjaDarmowa, produkt0.PobieranaZDodatkami, produkt0.Sciezka, produkt0.IdTyp, produkt0.NazwaGrupy, null, null, produkt0.IdRodzic));
                                }
                            }
                        }
                }                
            }
            catch (Exception) 
            {

            }
            finally
            {
                if (ws != null)
                {
                    // A faulted channel cannot be closed, so it is aborted instead.
                    if (ws.State == CommunicationState.Faulted)
                        ws.Abort();
                    else
                        ((IDisposable)ws).Dispose();
                }
            }
            return produktZws;
        }

        /// <summary>
        /// Pobierz okładkę z WebServicu
        /// </summary>
        /// <param name="c">Produkt</param>
        /// <returns>Czy pobrano okładkę</returns>
        private Boolean PobierzOkladkeZWs(Produkt c)
        {
            Boolean l = false;
            System.Net.WebClient wc = null;
            String sciezkaDostepuDoWebSerwisu = null;
            String nazwaPliku = null;
            String folder = null;

            wc = new WebClient();

            //Pobierz plik
            try
            {
                sciezkaDostepuDoWebSerwisu = c.Sciezka;

                // The target path comes from the product, so a later WczytajOkladke for the same
                // product reads this file.
                nazwaPliku = Klasy.Mechanizmy.PobierzSciezkePlikuOkladki(c);

                folder = Path.GetDirectoryName(nazwaPliku);

                // DownloadFile does not create folders, so the cover folder must exist first.
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }

                // c.Sciezka must be an absolute URI, or the Uri constructor throws. Failures are
                // reported as false, not thrown.
                wc.DownloadFile(new Uri(sciezkaDostepuDoWebSerwisu), nazwaPliku);

                l = true;
            }
            catch (Exception)
            {
                l = false;
            }
            finally
            {
                if (wc != null)
                {
                    wc.Dispose();
                }
            }

            return l;
        }

        /// <summary>
        /// Pobierz/okładka najnowsza/okładka
        /// </summary>
        /// <param name="c">Produkt</param>
        /// <returns></returns>
        private Image PobierzIWczytajOkladke(Produkt c)
        {
            // The download result is ignored. History is written anyway, and the cover is read
            // from whatever file exists. If none exists, the built-in resource is used.
            PobierzOkladkeZWs(c);

            Klasy.Publikacja.zapiszHistorie(c);
            return this.WczytajOkladke(c);
        }

        /// <summary>
        /// Same as PobierzIWczytajOkladke, but reports whether the download succeeded instead of
        /// loading the image.
        /// </summary>
        internal Boolean PobierzOkladkeIZapiszHistorie(Produkt c)
        {
            Boolean b = this.PobierzOkladkeZWs(c);
            Klasy.Publikacja.zapiszHistorie(c);
            return b;
        }

        /// <summary>
        /// Aktualizuje produkt znany z bazy; okładkę pobiera tylko, gdy nie ma jej lokalnie
        /// </summary>
        /// <param name="c">Produkt</param>
        /// <returns>Czy produkt ma okładkę</returns>
        internal Boolean AktualizujProdukt(Produkt c)
        {
            if (this.IstniejeLokalnaOkladka(c))
            {
                Klasy.Publikacja.zapiszHistorie(c);
                return true;
            }
            return this.PobierzOkladkeIZapiszHistorie(c);
        }

        /// <summary>
        /// Zapisuje nowy produkt w bazie i pobiera jego okładkę
        /// </summary>
        /// <param name="c">Produkt</param>
        /// <returns>Czy pobrano okładkę</returns>
        internal Boolean ZapiszProdukt(Produkt c)
        {
            return this.PobierzOkladkeIZapiszHistorie(c);
        }

        /// <summary>
        /// Sprawdzanie czy istnieje plik lokalny
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        internal Boolean IstniejeLokalnaOkladka(Produkt c)
        {
            if (File.Exists(Klasy.Mechanizmy.PobierzSciezkePlikuOkladki(c)) == true)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Wczytuje okładkę z pliku lokalnego lub z zasobów programu
        /// </summary>
        /// <param name="c">Produkt (Gazeta, Ksiazka, EWydanie, Dodatki)</param>
        internal Image WczytajOkladke(Produkt c)
        {
            String path = Klasy.Mechanizmy.PobierzSciezkePlikuOkladki(c);
            Image image = null;
            
            if (File.Exists(path))
            {
                try
                {
                    // The image is read from a copy of the file in memory, which stays with it, so
                    // the file is not kept open or locked.
                    image = Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
                }
                catch { }
            }
            else
            {
                // "as" yields null for a missing or non-image resource, where WyswietlOkladke's
                // cast would throw.
                image = Properties.Resources.ResourceManager.GetObject(c.Miniatura + "_" + c.IdTyp) as Image;
            }

            return image;
        }

        /// <summary>
        /// Pobiera listę publikacji z okładkami z WebServicu
        /// </summary>
        /// <param name="idProdukt">Identyfikator produktu</param>
        /// <param name="rok">Rok</param>
        /// <returns>Lista publikacji lub null</returns>
        internal static EWydanie.EWydanieWebService.Produkt[] PobierzListeOkladekZWs(Int32 idProdukt, Int32 rok)
        {
            EWydanie.EWydanieWebService.Produkt[] lista = null;
            AktywacjaWebService.AktywacjaAplikacjiInfo aktywacjaInfo = new EWydanie.Aktywacja.AktywacjaAplikacji().PobierzInformacje(false);

            if (aktywacjaInfo == null)
                return lista;

            try
            {
                EWydanie.EWydanieWebService.NordazoEWydaniePortTypeClient ws = new EWydanie.EWydanieWebService.NordazoEWydaniePortTypeClient();
                try
                {
                    EWydanie.EWydanieWebService.KomunikatEWydanieLista info = ws.PobierzListePublikacjiInfoOkladki(idProdukt, rok, aktywacjaInfo.Klucz, aktywacjaInfo.IdUser);
                    // An empty list is returned as null, so callers only need a null check.
                    if (info != null && info.Status && info.PublikacjaInfoLista != null)
                    {
                        if (info.PublikacjaInfoLista.Any())
                        {
                            lista = info.PublikacjaInfoLista;
                        }
                    }
                }
                finally
                {
                    if (ws != null)
                    {
                        ((IDisposable)ws).Dispose();
                    }
                }
            }
            catch
            {
            }

            return lista;
        }

        /// <summary>
        /// Pobiera listę najnowszych publikacji z okładkami z WebServicu
        /// </summary>
        /// <param name="rok">Rok</param>
        /// <returns>Lista publikacji lub null</returns>
        internal static EWydanie.EWydanieWebService.Produkt[] PobierzListeNajnowszychOkladekZWs(Int32 rok)
        {
            EWydanie.EWydanieWebService.Produkt[] lista = null;
            AktywacjaWebService.AktywacjaAplikacjiInfo aktywacjaInfo = new EWydanie.Aktywacja.AktywacjaAplikacji().PobierzInformacje(false);

            if (aktywacjaInfo == null)
                return lista;

            try
            {
                EWydanie.EWydanieWebService.NordazoEWydaniePortTypeClient ws = new EWydanie.EWydanieWebService.NordazoEWydaniePortTypeClient();
                try
                {
                    // Unlike PobierzListeOkladekZWs, no product id is sent. The service is asked
                    // for the newest issues of the year for this user.
                    EWydanie.EWydanieWebService.KomunikatEWydanieLista info = ws.PobierzListePublikacjiInfoOkladkiMax(rok, aktywacjaInfo.Klucz, aktywacjaInfo.IdUser);
                    if (info != null && info.Status && info.PublikacjaInfoLista != null)
                    {
                        if (info.PublikacjaInfoLista.Any())
                        {
                            lista = info.PublikacjaInfoLista;
                        }
                    }
                }
                finally
                {
                    if (ws != null)
                    {
                        ((IDisposable)ws).Dispose();
                    }
                }
            }
            catch
            {
            }

            return lista;
        }
    }
}
