/*
 * Helpers shared across the app, all static, covering product catalogues, issue counts and dates,
 * file paths, images, folders and a few WinForms tasks. Three static collections hold shared
 * state. uzupelnijSlownikNazwLiczbaMnoga fills the plural-name dictionary, and it must run before
 * pobierzTrescChmurki can build a type-3 tooltip title. The schedule from
 * pobierzHarmonogramWysylekCzasopism feeds pobierzDateWydaniaDlaCzasopisma, and
 * pobierzIloscNumerowGP relies on policzTesameDnyTygodnia. The path builders share one file-name
 * stem, NumerWRoku_NumerCalkowity_Id, so publication files, map files and product folders for one
 * product line up.
 */
using System;
using System.Collections.Generic;
using EWydanieBaza.Entities;

using System.Drawing;
using System.Drawing.Imaging;
using EWydanieUstawienia;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using MyInfoDialog;
using System.Text.RegularExpressions;
using System.Diagnostics;
using EWydanieMechanizmy;
using System.Linq;
using Klasy.Klasy;

namespace Klasy
{
    /// <summary>
    /// Abstract and made only of static members, so it is never instantiated; callers use the class
    /// name, and the static collections are shared by the whole process.
    /// </summary>
    public abstract class Mechanizmy
    {
        /// <summary>
        /// Shared product catalogue, rebuilt from scratch by UzupelnijSlownikProduktow; it stays
        /// empty until that method runs.
        /// </summary>
        public static List<Produkt> listaProduktow = new List<Produkt>();

        /// <summary>
        /// Keys have the form "&lt;IdProdukt&gt;_&lt;IdTyp&gt;", for example "12_3", matching the
        /// key that pobierzTrescChmurki builds from a product.
        /// </summary>
        public static Dictionary<string, string> slownikNazwWLiczbieMnogiej = new Dictionary<string, string>();
        /// <summary>
        /// Three nested integer keys lead to a DateTime; in this class the dictionary is only ever
        /// cleared, by uzupelnijSlownikDatyWydan.
        /// </summary>
        public static Dictionary<int, Dictionary<int, Dictionary<int, DateTime>>> slownikWydanProduktow = new Dictionary<int, Dictionary<int, Dictionary<int, DateTime>>>();

        /// <summary>
        /// Counts only the files in the top level of the folder whose names end with the
        /// encrypted-file extension; subfolders are not searched.
        /// </summary>
        public static int policzStrony(string sciezka)
        {
            int iloscPlikow;
            try
            {
                DirectoryInfo d = new DirectoryInfo(sciezka);
                iloscPlikow = d.GetFiles("*" + Ustawienia.RozszerzenieZaszyfrowane).Length;
            }
            catch
            {
                // Any exception counts as zero pages, whether the path is missing, malformed or
                // unreadable, so callers cannot tell an error from an empty folder.
                iloscPlikow = 0; //gdy sciezka nie istnieje lub nie znaleziono plikow => 0
            }
            return iloscPlikow;
        }

        /// <summary>
        /// Keys combine a product id with a type, 2 or 3, so the same id maps to different names
        /// for each type; for example "11_2" and "11_3" are separate entries.
        /// </summary>
        public static void uzupelnijSlownikNazwLiczbaMnoga()
        {
            // Clearing first makes repeated calls safe, because Add throws ArgumentException on a
            // key that is already present.
            slownikNazwWLiczbieMnogiej.Clear();
            slownikNazwWLiczbieMnogiej.Add(11.ToString() + "_" + 2.ToString(), Gazeta.Skrot);
            slownikNazwWLiczbieMnogiej.Add(15.ToString() + "_" + 2.ToString(), Gazeta.RzeczyoBiznesie);
            slownikNazwWLiczbieMnogiej.Add(12.ToString() + "_" + 2.ToString(), Gazeta.MonitorPolski);
            slownikNazwWLiczbieMnogiej.Add(13.ToString() + "_" + 2.ToString(), Gazeta.KomunikatTyp2);
            slownikNazwWLiczbieMnogiej.Add(14.ToString() + "_" + 2.ToString(), Gazeta.RealneDzieje);
            slownikNazwWLiczbieMnogiej.Add(11.ToString() + "_" + 3.ToString(), Gazeta.InformacjaSejmowa);
            slownikNazwWLiczbieMnogiej.Add(15.ToString() + "_" + 3.ToString(), Gazeta.RzeczyoBiznesieTyp3);
            slownikNazwWLiczbieMnogiej.Add(12.ToString() + "_" + 3.ToString(), Gazeta.MonitorPolskiTyp3);
            slownikNazwWLiczbieMnogiej.Add(13.ToString() + "_" + 3.ToString(), Gazeta.Komunikat);
            slownikNazwWLiczbieMnogiej.Add(14.ToString() + "_" + 3.ToString(), Gazeta.RealneDziejeTyp3);
        }

        /// <summary>
        /// Returns an empty string rather than throwing when the key is unknown, including when the
        /// dictionary has not been filled yet.
        /// </summary>
        public static string PobierzNazweWLiczbieMnogiej(string klucz)
        {
            string nazwa = string.Empty;
            if (slownikNazwWLiczbieMnogiej.Keys.Contains(klucz))
                nazwa = slownikNazwWLiczbieMnogiej[klucz];
            return nazwa;
        }

        /// <summary>
        /// Rebuilds the catalogue on each call; every Produkt is created with DateTime.Now at the
        /// time of the call.
        /// </summary>
        public static void UzupelnijSlownikProduktow()
        {

            // Without the clear, every call would append a second copy of the whole catalogue.
            listaProduktow.Clear();
            listaProduktow.Add(new Produkt(2, 8, Gazeta.Sobotnia, Gazeta.GPS, 36, Gazeta.GPSNumer_Slownie, Gazeta.GPSNumer_BezSlownie, 1, Gazeta.GPEditionPolishNazwa, 0, 0, 0, 0, DateTime.Now, 0, null, 0, false, false, null, 1, Gazeta.GPEditionPolish, null, null,null));
            listaProduktow.Add(new Produkt(3, 6, Gazeta.GpCd, Gazeta.Cd, 24, Gazeta.CdNumer_Slownie, Gazeta.CdNumer_BezSlownie, 1, Gazeta.GPEditionPolishNazwa, 0, 0, 0, 0, DateTime.Now, 0, null, 0, false, false, null, 1, Gazeta.GPEditionPolish, null, null, null));
            listaProduktow.Add(new Produkt(4, 5, Gazeta.GpMonitorPolski, Gazeta.GpMonitorPolskiNazwa, 24, Gazeta.GpMonitorPolskiSlownie, Gazeta.GpMonitorPolskiBezSlownie, 1, Gazeta.GPEditionPolishNazwa, 0, 0, 0, 0, DateTime.Now, 0, null, 0, false, false, null, 1, Gazeta.GPEditionPolish, null, null, null));
            listaProduktow.Add(new Produkt(5, 2, Gazeta.InformacjaSejmowaBiezaca_ProduktPelnaNazwa, Gazeta.InformacjaSejmowa, 24, Gazeta.SK_Slownie, Gazeta.SK_BezSlownie, 1, Gazeta.GPEditionPolishNazwa, 0, 0, 0, 0, DateTime.Now, 0, null, 0, false, false,null,1,Gazeta.GPEditionPolish,null,null,null));
            listaProduktow.Add(new Produkt(6, 7, Gazeta.MonitoruSadowyOgloszenUpadlosciowych, Gazeta.OgloszeniaUpadlosci, 24, Gazeta.MSOU_Slownie, Gazeta.MSOU_BezSlownie, 1, Gazeta.GPEditionPolishNazwa, 0, 0, 0, 0, DateTime.Now, 0, null, 0, false, false, null, 1, Gazeta.GPEditionPolish, null, null, null));
            listaProduktow.Add(new Produkt(102, 11, Gazeta.RadzcyPrezydentaRpNazwa, Gazeta.RPR, 0, Gazeta.GPSNumer_Slownie, Gazeta.GPSNumer_BezSlownie, 2, Gazeta.GPEditionPolishNazwa, 8, 0, 0, 0, DateTime.Now, 0, null, 0, false, false,null,2,"", null, null,null));
            listaProduktow.Add(new Produkt(103, 15, Gazeta.RzeczyoBiznesieNazwa, Gazeta.RzeczyoBiznesie, 0, Gazeta.CdNumer_Slownie, Gazeta.CdNumer_BezSlownie, 2, Gazeta.GPEditionPolishNazwa, 6, 0, 0, 0, DateTime.Now, 0, null, 0, false, false, null, 2, "", null, null,null));
            listaProduktow.Add(new Produkt(104, 12, Gazeta.MonitorPolskiNazwa, Gazeta.MonitorPolski, 0, Gazeta.GpMonitorPolskiSlownie, Gazeta.GpMonitorPolskiBezSlownie, 2, Gazeta.GPEditionPolishNazwa, 5, 0, 0, 0, DateTime.Now, 0, null, 0, false, false,null,2,"", null, null,null));
            listaProduktow.Add(new Produkt(105, 13, Gazeta.KomunikatyOrganowNazwa, Gazeta.Komunikat, 0, Gazeta.SK_Slownie, Gazeta.SK_BezSlownie, 2, Gazeta.GPEditionPolishNazwa, 2, 0, 0, 0, DateTime.Now, 0, null, 0, false, false,null,2,"", null, null,null));
            listaProduktow.Add(new Produkt(106, 14, Gazeta.RealneDzieje_ProduktPelnaNazwa, Gazeta.RealneDzieje, 0, Gazeta.MSOU_Slownie, Gazeta.MSOU_BezSlownie, 2, Gazeta.GPEditionPolishNazwa, 7, 0, 0, 0, DateTime.Now, 0, null, 0, false, false, null, 2, "", null, null,null));
            listaProduktow.Add(new Produkt(101, 1, Gazeta.ZbiorDokumentowPrezydentaRP, Gazeta.ZbiorDokById, 12, Gazeta.ZD_Slownie, Gazeta.ZD_BezSlownie, 2, Gazeta.GPEditionPolishNazwa, 8, 0, 0, 0, DateTime.Now, 0, null, 0, false, false, null, 2, "", null, null,null));
            listaProduktow.Add(new Produkt(7, 17, Gazeta.MonitorZwiazkowZawodowychNazwa, Gazeta.MonitorZwiazkowZawodowych, 0, Gazeta.MZZ_Slownie, Gazeta.MZZ_BezSlownie, 3, Gazeta.MonitorZwiazkowZawodowych, 0, 0, 0, 0, DateTime.Now, 0, null, 0, false, false,null,1,"", null, null,null));
            listaProduktow.Add(new Produkt(107, 18, Gazeta.PolitykaNr_ProduktPelnaNazwa, Gazeta.PolitykaNr, 0, Gazeta.PolitykaNr_SlownieNazwa, Gazeta.PolitykaNr_BezSlownieNazwa, 4, Gazeta.Politykadata, 18, 0, 0, 0, DateTime.Now, 0, null, 0, false, false,null,1,"", null, null,null));
            // Ids 102 to 106 appear a second time here, differing from the earlier entries in
            // their name constants and in one later integer (3 instead of 2), so the first
            // constructor argument alone does not identify one entry.
            listaProduktow.Add(new Produkt(102, 11, Gazeta.RadzcyPrezydentaRpNazwaTyp3, Gazeta.RPR, 0, Gazeta.GPSNumer_Slownie, Gazeta.GPSNumer_BezSlownie, 2, Gazeta.GPEditionPolishNazwa, 8, 0, 0, 0, DateTime.Now, 0, null, 0, false, false, null, 3, "", null, null, null));
            listaProduktow.Add(new Produkt(103, 15, Gazeta.RzeczyoBiznesieNazwaTyp3, Gazeta.RzeczyoBiznesie, 0, Gazeta.CdNumer_Slownie, Gazeta.CdNumer_BezSlownie, 2, Gazeta.GPEditionPolishNazwa, 6, 0, 0, 0, DateTime.Now, 0, null, 0, false, false, null, 3, "", null, null, null));
            listaProduktow.Add(new Produkt(104, 12, Gazeta.MonitorPolskiNazwaTyp3, Gazeta.MonitorPolski, 0, Gazeta.GpMonitorPolskiSlownie, Gazeta.GpMonitorPolskiBezSlownie, 2, Gazeta.GPEditionPolishNazwa, 5, 0, 0, 0, DateTime.Now, 0, null, 0, false, false, null, 3, "", null, null, null));
            listaProduktow.Add(new Produkt(105, 13, Gazeta.KomunikatyOrganowNazwaTyp3, Gazeta.Komunikat, 0, Gazeta.SK_Slownie, Gazeta.SK_BezSlownie, 2, Gazeta.GPEditionPolishNazwa, 2, 0, 0, 0, DateTime.Now, 0, null, 0, false, false, null, 3, "", null, null, null));
            listaProduktow.Add(new Produkt(106, 14, Gazeta.RealneDzieje_ProduktPelnaNazwaTyp3, Gazeta.RealneDzieje, 0, Gazeta.MSOU_Slownie, Gazeta.MSOU_BezSlownie, 2, Gazeta.GPEditionPolishNazwa, 7, 0, 0, 0, DateTime.Now, 0, null, 0, false, false, null, 3, "", null, null, null));
            listaProduktow.Add(new Produkt(109, 20, Gazeta.ZbiorDokumentowPrezydentaRpNrPelnaNazwa, Gazeta.ZbiorDokumentowPrezydentaRpNr, 0, Gazeta.ZbiorDokumentowPrezydentaRpNrSlownieNazwa, Gazeta.ZbiorDokumentowPrezydentaRpNrBezSlownieNazwa, 5, Gazeta.ZbiorDokumentowPrezydentaRpData, 20, 0, 0, 0, DateTime.Now, 0, null, 0, false, false,null,1,"", null, null,null));
            listaProduktow.Add(new Produkt(41, 41, Gazeta.KonkursKierunekInnowacja, Gazeta.KonkursKierunekInnowacja, 0, "", "", 6, Gazeta.WG, 0, 0, 0, 0, DateTime.Now, 0, null, 0, false, false,null,1,Gazeta.GPEditionPolish, null, null, null));
        }


        /// <summary>
        /// Maps a parent product id to a colour constant; several ids share a colour, and any id
        /// not listed, including 0 or a negative number, falls back to orange.
        /// </summary>
        public static string pobierzKolorProduktu(int idProduktRodzic)
        {
            string kolor;
            switch (idProduktRodzic)
            {
                case 1: kolor = Kolor.Czarny; break;
                case 2: kolor = Kolor.Niebieski; break;
                case 3: kolor = Kolor.Pomaranczowy; break;
                case 4: kolor = Kolor.Pomaranczowy; break;
                case 5: kolor = Kolor.Zielony; break;
                case 6: kolor = Kolor.Szary; break;
                case 7: kolor = Kolor.Fioletowy; break;
                case 8: kolor = Kolor.Czarny; break;
                case 9: kolor = Kolor.Pomaranczowy; break;
                case 10: kolor = Kolor.Pomaranczowy; break;
                case 11: kolor = Kolor.Czarny; break;
                case 12: kolor = Kolor.Zielony; break;
                case 13: kolor = Kolor.Niebieski; break;
                case 14: kolor = Kolor.Fioletowy; break;
                case 15: kolor = Kolor.Szary; break;
                case 16: kolor = Kolor.Pomaranczowy; break;
                case 17: kolor = Kolor.Czerwony; break;
                case 18: kolor = Kolor.Czerwony; break;
                case 19: kolor = Kolor.Pomaranczowy; break;
                case 20: kolor = Kolor.Brazowy; break;
                default: kolor = Kolor.Pomaranczowy; break;
            }
            return kolor;
        }

        /// <summary>
        /// Despite the name it adds nothing; it only empties the shared issue-date dictionary.
        /// </summary>
        public static void uzupelnijSlownikDatyWydan()
        {
            slownikWydanProduktow.Clear();
        }

        /// <summary>
        /// The array is rebuilt on every call and has eight entries, so idGrupa must be 0 to 7; any
        /// other value throws IndexOutOfRangeException.
        /// </summary>
        public static string grupaNazwaOdwzoruj(int idGrupa)
        {
            string[] nazwyGrup = new string[]
            {
                Gazeta.GrupaNazwa0,
                Gazeta.GrupaNazwa1,
                Gazeta.GrupaNazwa2,
                Gazeta.GrupaNazwa3,
                Gazeta.GrupaNazwa4,
                Gazeta.GrupaNazwa5,
                Gazeta.GrupaNazwa6,
                Gazeta.GrupaNazwa7
            };
            return nazwyGrup[idGrupa];
        }

        /// <summary>
        /// Applies a uniform opacity by drawing through a ColorMatrix; the input image is disposed
        /// here, so the caller must not use it after the call.
        /// </summary>
        public static Bitmap ZmienPrzezroczystosc(Image zdjecieZPliku, float wartoscPrzezroczystosci)
        {
            Bitmap wynik;
            try
            {
                // The pixels are copied into a new Bitmap first, so the input can be disposed
                // before drawing.
                Bitmap zrodlo = new Bitmap(zdjecieZPliku);
                zdjecieZPliku.Dispose();
                wynik = new Bitmap(zrodlo.Width, zrodlo.Height);
                Graphics grafika = Graphics.FromImage(wynik);
                ColorMatrix macierz = new ColorMatrix();
                // Matrix33 scales the alpha channel; 0.5 halves the alpha of each pixel, 1.0
                // leaves it unchanged and 0 makes the result fully transparent.
                macierz.Matrix33 = wartoscPrzezroczystosci;
                using (ImageAttributes atrybuty = new ImageAttributes())
                {
                    atrybuty.SetColorMatrix(macierz, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                    // The source and destination rectangles are the same size, so the image is
                    // redrawn at 1:1 scale with only its alpha changed.
                    grafika.DrawImage(zrodlo, new Rectangle(0, 0, wynik.Width, wynik.Height), 0, 0, zrodlo.Width, zrodlo.Height, GraphicsUnit.Pixel, atrybuty);
                }
                grafika.Dispose();
                zrodlo.Dispose();
            }
            catch
            {
                wynik = new Bitmap(zdjecieZPliku);
            }
            return wynik;
        }

        /// <summary>
        /// Same alpha scaling as ZmienPrzezroczystosc, but the caller keeps ownership of the input,
        /// which is not disposed here.
        /// </summary>
        public static Bitmap ZmienPrzezroczystoscOknoStrona(Image zdjecie, float wartoscPrzezroczystosci)
        {
            Bitmap wynik;
            try
            {
                wynik = new Bitmap(zdjecie.Width, zdjecie.Height);
                using (Graphics grafika = Graphics.FromImage(wynik))
                {
                    ColorMatrix macierz = new ColorMatrix();
                    macierz.Matrix33 = wartoscPrzezroczystosci;
                    using (ImageAttributes atrybuty = new ImageAttributes())
                    {
                        atrybuty.SetColorMatrix(macierz, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                        grafika.DrawImage(zdjecie, new Rectangle(0, 0, wynik.Width, wynik.Height), 0, 0, zdjecie.Width, zdjecie.Height, GraphicsUnit.Pixel, atrybuty);
                    }
                }
            }
            catch
            {
                // On any failure, such as a null or disposed image, it returns a blank 1x1 bitmap
                // instead of throwing, so callers always get a usable Bitmap.
                wynik = new Bitmap(1, 1);
            }
            return wynik;
        }

        /// <summary>
        /// Counts the issues in a year as the number of Mondays plus the number of Thursdays. For
        /// example, 2024 has 53 Mondays and 52 Thursdays, which gives 105.
        /// </summary>
        public static int pobierzIloscNumerowGP(int rok)
        {
            int iloscNumerow = 0;
            // The year held in Ustawienia.GP2017 skips the calendar count and uses the fixed
            // number from Ustawienia.GPNumer.
            if (rok != EWydanieUstawienia.Ustawienia.GP2017) {
                int poniedzialki = policzTesameDnyTygodnia(DayOfWeek.Monday, rok);
                int czwartki = policzTesameDnyTygodnia(DayOfWeek.Thursday, rok);

                iloscNumerow = poniedzialki + czwartki;
            } else {
                iloscNumerow = EWydanieUstawienia.Ustawienia.GPNumer;
            }
            return iloscNumerow;
        }

        ///<summary>Zlicz w ilu dokladnie dniach tego samego typu, szukanego przez nas (Monday, Tuesday, ... ), miał dookreślony rok </summary>
        private static int policzTesameDnyTygodnia(DayOfWeek dzienPoszukiwany, int rok)
        {
            // The count is the number of whole weeks between 1 January and 31 December, plus one
            // more if the sought weekday falls in the days left over at the end of the year.
            int tojestwtegorokus = 0;

            var pierwszyDzienRokuNaszuka = new DateTime(rok, 1, 1);
            var ostatniDzienRokuNaszuka = new DateTime(rok, 12, 31);
            var roznica = ostatniDzienRokuNaszuka - pierwszyDzienRokuNaszuka;
            // A span of 364 days (common year) or 365 days (leap year) always gives 52 whole
            // weeks.
            var wWolneDniJestRoznica = (int)Math.Floor(roznica.TotalDays / 7);

            // The remainder is 0 in a common year and 1 in a leap year; the leftover days are the
            // last remainder+1 days of the year, ending on 31 December.
            var dniRozniceWOstatniejCzesci = (int) (roznica.TotalDays%7);
            // How many days you step back from 31 December to reach the sought weekday, wrapped
            // into the range 0 to 6.
            int dnicwegoOszukiwanydzienWyrownaczdlaOstatniegoFragmentu = ((int) ostatniDzienRokuNaszuka.DayOfWeek) - ((int) dzienPoszukiwany);
            if (dnicwegoOszukiwanydzienWyrownaczdlaOstatniegoFragmentu < 0)
            {
                dnicwegoOszukiwanydzienWyrownaczdlaOstatniegoFragmentu+=7;
            }

            // In 2024 (leap year, 31 December is a Tuesday) the remainder is 1. For Monday the
            // step back is 1, so 1 >= 1 adds one and gives 53. For Thursday the step back is
            // -2+7=5, so no day is added and the total is 52.
            if (dniRozniceWOstatniejCzesci >= dnicwegoOszukiwanydzienWyrownaczdlaOstatniegoFragmentu)
            {
                tojestwtegorokus++;
            }

            tojestwtegorokus += wWolneDniJestRoznica;

            return tojestwtegorokus;
        }

        /// <summary>
        /// Returns the computed Monday-and-Thursday count for parent 17 and zero for a fixed set of
        /// ids. All other ids, including 16 and 19, take the count stored on the product, so
        /// produkt can be null only for the ids that return a value without reading it.
        /// </summary>
        public static int pobierzIloscWRokuDlaProduktu(int idProduktRodzic, int rok, Produkt produkt)
        {
            int iloscWRoku = 0;
            switch (idProduktRodzic)
            {
                case 17: iloscWRoku = pobierzIloscNumerowGP(rok); break;
                case 15: iloscWRoku = 0; break;
                case 18: iloscWRoku = 0; break;
                case 12: iloscWRoku = 0; break;
                case 14: iloscWRoku = 0; break;
                case 20: iloscWRoku = 0; break;
                case 16: iloscWRoku = produkt.IloscWRoku; break;
                case 19: iloscWRoku = produkt.IloscWRoku; break;
                case 11: iloscWRoku = 0; break;
                case 13: iloscWRoku = 0; break;
                default: iloscWRoku = produkt.IloscWRoku; break;
            }
            return iloscWRoku;
        }

        /// <summary>
        /// Moves a Monday issue forward 3 days to Thursday and a Thursday issue forward 4 days to
        /// the next Monday; any other weekday throws.
        /// </summary>
        public static DateTime pobierzDateWydaniaDlaGazety(DateTime dataNumeru)
        {
            int dzienTygodnia = (int)dataNumeru.DayOfWeek;
            int zmianaWDniach = 0;
            switch (dzienTygodnia)
            {
                case 1: zmianaWDniach = 3; break;
                case 4: zmianaWDniach = 4; break;
                default: throw new Exception(Teksty.Inne.InnyBlad);
            }
            DateTime nowaData = dataNumeru.AddDays(zmianaWDniach);
            // Returns only the date part, so any time of day on the input is dropped.
            return nowaData.Date;
        }

        /// <summary>
        /// Builds a fresh schedule for each call. Each key is the issue's position within a month,
        /// starting at 1, and its value is the day of the month. An unknown parent id throws
        /// instead of returning an empty schedule.
        /// </summary>
        public static Dictionary<int, int> pobierzHarmonogramWysylekCzasopism(int idProduktRodzic)
        {
            Dictionary<int, int> harmonogram = new Dictionary<int, int>();
            harmonogram.Clear();
            switch (idProduktRodzic)
            {
                case 8:
                    harmonogram.Add(1, 1);
                    harmonogram.Add(2, 10);
                    harmonogram.Add(3, 20);
                    break;
                case 5:
                    harmonogram.Add(1, 10);
                    harmonogram.Add(2, 20);
                    break;
                case 2:
                    harmonogram.Add(1, 1);
                    harmonogram.Add(2, 20);
                    break;
                case 7:
                    harmonogram.Add(1, 1);
                    harmonogram.Add(2, 10);
                    break;
                case 6:
                    harmonogram.Add(1, 1);
                    harmonogram.Add(2, 20);
                    break;
                case 1:
                    harmonogram.Add(1, 10);
                    break;
                case 11:
                    harmonogram.Add(1, 1);
                    harmonogram.Add(2, 10);
                    harmonogram.Add(3, 20);
                    break;
                case 12:
                    harmonogram.Add(1, 10);
                    harmonogram.Add(2, 20);
                    break;
                case 13:
                    harmonogram.Add(1, 1);
                    harmonogram.Add(2, 20);
                    break;
                case 14:
                    harmonogram.Add(1, 1);
                    harmonogram.Add(2, 10);
                    break;
                case 15:
                    harmonogram.Add(1, 1);
                    harmonogram.Add(2, 20);
                    break;
                default:
                    throw new Exception(Teksty.Inne.InnyBlad);
            }
            return harmonogram;
        }

        /// <summary>
        /// Builds the tooltip title and body. Products 11 to 15 vary by IdTyp: type 2 uses the
        /// shared header as the title, and type 3 uses the plural name as the title with the
        /// description prefix before the body. Any other type gets empty strings, and products not
        /// listed get their own name with an empty body.
        /// </summary>
        public static ChmurkaTresc pobierzTrescChmurki(Produkt produkt)
        {
            ChmurkaTresc tresc;
            string poczatekOpisu = Gazeta.ChmurkaOpis + Environment.NewLine;
            string naglowek = Gazeta.ChmurkaNaglowek;
            switch (produkt.IdProdukt)
            {
                case 1:
                    tresc = new ChmurkaTresc(produkt.Nazwa, Gazeta.InformacjaSejmowaBiezacaNazwa + Environment.NewLine + Gazeta.statystycznaNarodowej);
                    break;
                case 11:
                    if (produkt.IdTyp == 2)
                    {
                        tresc = new ChmurkaTresc(naglowek, Gazeta.Sobotnia);
                    }
                    else if (produkt.IdTyp == 3)
                    {
                        // The plural title comes from the shared dictionary, so it is empty unless
                        // uzupelnijSlownikNazwLiczbaMnoga has been called.
                        tresc = new ChmurkaTresc(Mechanizmy.PobierzNazweWLiczbieMnogiej(produkt.IdProdukt.ToString() + "_" + produkt.IdTyp.ToString()), poczatekOpisu + Gazeta.Sobotnia);
                    }
                    else
                    {
                        tresc = new ChmurkaTresc("", "");
                    }
                    break;
                case 12:
                    if (produkt.IdTyp == 2)
                    {
                        tresc = new ChmurkaTresc(naglowek, Gazeta.MonitorPolskiOpis);
                    }
                    else if (produkt.IdTyp == 3)
                    {
                        tresc = new ChmurkaTresc(Mechanizmy.PobierzNazweWLiczbieMnogiej(produkt.IdProdukt.ToString() + "_" + produkt.IdTyp.ToString()), poczatekOpisu + Gazeta.MonitorPolskiOpis);
                    }
                    else
                    {
                        tresc = new ChmurkaTresc("", "");
                    }
                    break;
                case 13:
                    if (produkt.IdTyp == 2)
                    {
                        tresc = new ChmurkaTresc(naglowek, Gazeta.InformacjaSejmowaBiezaca_ProduktPelnaNazwa);
                    }
                    else if (produkt.IdTyp == 3)
                    {
                        tresc = new ChmurkaTresc(Mechanizmy.PobierzNazweWLiczbieMnogiej(produkt.IdProdukt.ToString() + "_" + produkt.IdTyp.ToString()), poczatekOpisu + Gazeta.InformacjaSejmowaBiezaca_ProduktPelnaNazwa);
                    }
                    else
                    {
                        tresc = new ChmurkaTresc("", "");
                    }
                    break;
                case 14:
                    if (produkt.IdTyp == 2)
                    {
                        tresc = new ChmurkaTresc(naglowek, Gazeta.MonitoruSadowyOgloszenUpadlosciowych);
                    }
                    else if (produkt.IdTyp == 3)
                    {
                        tresc = new ChmurkaTresc(Mechanizmy.PobierzNazweWLiczbieMnogiej(produkt.IdProdukt.ToString() + "_" + produkt.IdTyp.ToString()), poczatekOpisu + Gazeta.MonitoruSadowyOgloszenUpadlosciowych);
                    }
                    else
                    {
                        tresc = new ChmurkaTresc("", "");
                    }
                    break;
                case 15:
                    if (produkt.IdTyp == 2)
                    {
                        tresc = new ChmurkaTresc(naglowek, Gazeta.GpCd);
                    }
                    else if (produkt.IdTyp == 3)
                    {
                        tresc = new ChmurkaTresc(Mechanizmy.PobierzNazweWLiczbieMnogiej(produkt.IdProdukt.ToString() + "_" + produkt.IdTyp.ToString()), poczatekOpisu + Gazeta.GpCd);
                    }
                    else
                    {
                        tresc = new ChmurkaTresc("", "");
                    }
                    break;
                default:
                    tresc = new ChmurkaTresc(produkt.Nazwa, "");
                    break;
            }
            return tresc;
        }

        /// <summary>
        /// Converts an issue's number within the year into a date using a schedule. The schedule
        /// keys must run 1..n without gaps, because the computed position is looked up directly.
        /// </summary>
        public static DateTime pobierzDateWydaniaDlaCzasopisma(Dictionary<int, int> slownikHarmonogram, int numerWRoku, int rok)
        {
            try
            {
                int iloscWWydaniuRocznym = slownikHarmonogram.Count;
                // Integer division happens before Math.Floor, so the month is (numerWRoku-1)/n+1.
                // With the schedule {1:1, 2:10, 3:20} and issue 5, 4/3 is 1, which gives month 2.
                int miesiacPubJest = (int)Math.Floor((double)((numerWRoku - 1) / iloscWWydaniuRocznym)) + 1;
                int numerTegoWPoszczegolnymMiesiacu;
                // The position within the month: 3-(3*2-5) gives 2, so issue 5 maps to day 10,
                // that is 10 February of rok.
                numerTegoWPoszczegolnymMiesiacu = iloscWWydaniuRocznym - (iloscWWydaniuRocznym * miesiacPubJest - numerWRoku);

                int kropkaWMiesiacu = slownikHarmonogram[numerTegoWPoszczegolnymMiesiacu];
                return new DateTime(rok, miesiacPubJest, kropkaWMiesiacu);
            }
            catch (Exception err)
            {
                // An empty schedule (division by zero), a month past 12 or an invalid day ends up
                // here; an error dialog is shown and DateTime.MinValue is returned instead of an
                // exception.
                MyError.Pokaz("Błąd pobrania daty wydania czasopisma", err.Message, "");
                return default(DateTime);
            }
        }

        /// <summary>
        /// Walks forward from 1 January to the first Monday or Thursday, which takes at most three
        /// steps; for example, if 1 January is a Friday the result is 4 January.
        /// </summary>
        public static DateTime pierwszyPoniedzialekLubCzwartek(int rok)
        {
            int dzienMiesiaca = 1;
            DateTime data = new DateTime(rok, 1, dzienMiesiaca);
            if (data.DayOfWeek == DayOfWeek.Monday || data.DayOfWeek == DayOfWeek.Thursday)
            {
                return new DateTime(rok, 1, dzienMiesiaca);
            }
            while (data.DayOfWeek != DayOfWeek.Monday && data.DayOfWeek != DayOfWeek.Thursday)
            {
                dzienMiesiaca++;
                data = new DateTime(rok, 1, dzienMiesiaca);
            }
            return new DateTime(rok, 1, dzienMiesiaca);
        }

        /// <summary>
        /// Stores the built path in the shared Ustawienia setting; the overload below stores a
        /// ready path unchanged.
        /// </summary>
        public static void setSciezkaLokalizacjaPublikacji(Produkt produkt,string rozszerzenie)
        {
            Ustawienia.sciezkaLokalizacjaPublikacji=budujSciezkeLokalizacjaPublikacji(produkt,rozszerzenie);
        }
        public static void setSciezkaLokalizacjaPublikacji(string sciezka)
        {
            Ustawienia.sciezkaLokalizacjaPublikacji = sciezka;
        }

        public static string budujSciezkeLokalizacjaPublikacji(EWydanieBaza.Entities.Produkt produkt, string rozszerzenie)
        {
            return Path.Combine(Path.Combine(Ustawienia.LokalizacjaPublikacji, produkt.Rok.ToString()), getNazwaPlikuPublikacji(produkt,rozszerzenie));
        }
        
        /// <summary>
        /// Appends the product id and the decrypted web extension to the given stem, for example
        /// "strona" becomes "strona_77" plus that extension.
        /// </summary>
        public static string GenerateFileName(EWydanieBaza.Entities.Produkt produkt,string file)
        {
            return file+"_" + produkt.Id.ToString() + Ustawienia.RozszerzenieOdszyfrowaneWww;
        }

        /// <summary>
        /// The same NumerWRoku_NumerCalkowity_Id stem is used by getNazwaPlikuMapy and
        /// TworzSciezkeKataloguProduktu, so changing it here breaks the match with those files and
        /// folders.
        /// </summary>
        public static string getNazwaPlikuPublikacji(Produkt produkt, string rozszerzenie)
        {
            return produkt.NumerWRoku.ToString() + "_" + produkt.NumerCalkowity.ToString() + "_" + produkt.Id + rozszerzenie;
        }


        /// <summary>
        /// Map file names share the publication stem and end in "_blank.map".
        /// </summary>
        public static string getNazwaPlikuMapy(Produkt produkt)
        {
            return string.Concat(new string[]
			{
				produkt.NumerWRoku.ToString(),
				"_",
				produkt.NumerCalkowity.ToString(),
				"_",
				produkt.Id,
				"_blank.map"
			});
        }

        /// <summary>
        /// The while loop runs at most once and acts as an if: with no image nothing changes. The
        /// image is scaled to the panel's height with its aspect ratio kept; a 1200x1800 image in a
        /// 600-pixel-high panel becomes 400x600.
        /// </summary>
        public static void UstawWymiaryZdjecia(PictureBox pictureBox, System.Windows.Forms.Panel panel)
        {
            while (pictureBox.Image != null)
            {
                float w = panel.Height;
                float h = pictureBox.Image.Height;
                float new_w = (w / h) * pictureBox.Image.Width; //wyliczenie szerokosci
                //ZMIANA ROZMIARU OBRAZKA
                pictureBox.Width = (int)new_w; //ustalenie nowej szerokosci po jej zmianie na nowa
                pictureBox.Height = (int)w;
                return;
            }
        }

        /// <summary>
        /// The folder name is appended to KatalogGlowny with no separator added, so one of the two
        /// must supply the separator.
        /// </summary>
        public static bool CzyIstniejeKatalog(string nazwaKatalogu)
        {
            if (Directory.Exists(Ustawienia.KatalogGlowny + nazwaKatalogu))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Searches only the container's direct children and returns the first one whose name
        /// matches exactly (case-sensitive), or null.
        /// </summary>
        public static Control PobierzKontrolkePoNazwie(string nazwa, Control kontener)
        {
            foreach (Control o in kontener.Controls)
                if (o.Name == nazwa)
                    return o;
            return null;
        }

        /// <summary>
        /// The check only skips the call for a folder that already exists; CreateDirectory also
        /// creates any missing parent folders.
        /// </summary>
        public static void TworzKatalog(string nazwaKatalogu)
        {
            if (!Directory.Exists(nazwaKatalogu))
                Directory.CreateDirectory(nazwaKatalogu);
        }

        /// <summary>
        /// Deletes a folder tree bottom-up, because Directory.Delete with false fails on a folder
        /// that is not empty. Errors are shown in a dialog and not rethrown, and the first failure
        /// stops the rest of the deletion.
        /// </summary>
        public static void UsunKatalog(string target_dir)
        {
            try
            {
                string[] fileName = Directory.GetFiles(target_dir);
                string[] dirName = Directory.GetDirectories(target_dir);
                foreach (string file in fileName)
                {
                    // Attributes are reset to Normal first, because File.Delete fails on read-only
                    // files.
                    File.SetAttributes(file, FileAttributes.Normal);
                    File.Delete(file);
                }

                foreach (string dir in dirName)
                {
                    File.SetAttributes(dir, FileAttributes.Normal);
                    UsunKatalog(dir);
                }

                File.SetAttributes(target_dir, FileAttributes.Normal);
                Directory.Delete(target_dir, false);
            }
            catch (IOException err)
            {
                MyError.Pokaz("Bład podczas usuwania katalogu lub jego treści", err.Message, "");
            }
            catch (Exception err)
            {
                MyError.Pokaz("Nieoczekiwany błąd", err.Message, "");
            }
        }

        /// <summary>
        /// Empties a folder the same way UsunKatalog does, but keeps the folder itself; subfolders
        /// are removed completely through UsunKatalog.
        /// </summary>
        public static void CzyscKatalog(string target_dir)
        {
            try
            {
                string[] fileName = Directory.GetFiles(target_dir);
                string[] dirName = Directory.GetDirectories(target_dir);

                foreach (string file in fileName)
                {
                    File.SetAttributes(file, FileAttributes.Normal);
                    File.Delete(file);
                }

                //funkcja rekurencyjna czysci rowniez podkatalogi
                foreach (string dir in dirName)
                {
                    File.SetAttributes(dir, FileAttributes.Normal);
                    UsunKatalog(dir);
                }

                File.SetAttributes(target_dir, FileAttributes.Normal);
            }
            catch (IOException err)
            {
                MyError.Pokaz("Bład podczas usuwania katalogu lub jego treści", err.Message, "");
            }
            catch (Exception err)
            {
                MyError.Pokaz("Nieoczekiwany błąd", err.Message, "");
            }
        }

        /// <summary>
        /// Deletes a folder recursively only when its path contains the system temp path, so paths
        /// outside it are left alone. Any error is swallowed silently.
        /// </summary>
        public static void PlikiTymczasoweUsun(string sciezka)
        {
            try
            {
                if(!string.IsNullOrEmpty(sciezka))
                    if (sciezka.Contains(System.IO.Path.GetTempPath()))
                        if (Directory.Exists(sciezka))
                            Directory.Delete(sciezka,true);
            }
            catch (Exception)
            {
            }
        }
	    /// <summary>
	    /// Turns on the protected DoubleBuffered property through reflection, because it cannot be
	    /// set from outside the control.
	    /// </summary>
	    public static void SetDoubleBuffered(System.Windows.Forms.Control c)
	    {
		    // In a terminal server (remote desktop) session the control is left unchanged.
		    if (System.Windows.Forms.SystemInformation.TerminalServerSession)
			    return;
    			
		    System.Reflection.PropertyInfo aProp = typeof(System.Windows.Forms.Control).GetProperty("DoubleBuffered",System.Reflection.BindingFlags.NonPublic |System.Reflection.BindingFlags.Instance);
    		
		    aProp.SetValue(c, true, null);
	    } 
        #region publiczne metody pubilczen
        /// <summary>
        /// The non-greedy pattern removes everything from each '&lt;' to the next '&gt;', and
        /// (.|\n) lets a tag span line breaks; "&lt;b&gt;Tytuł&lt;/b&gt;" becomes "Tytuł". HTML
        /// entities are not decoded, and a null input makes Regex.Replace throw.
        /// </summary>
        public static string czyscHtml(string tekst)
        {
            string str = Regex.Replace(tekst, @"<(.|\n)*?>", string.Empty);
            return str;
        }

        /// <summary>
        /// Groups 3 and 4 get the current moment, and every other group gets the moment two days
        /// from now; the time of day is kept in both cases.
        /// </summary>
        public static DateTime dataPokazPobierz(int grupa)
        {
            DateTime data = DateTime.Now;

            if (grupa == 3)
            {
                data = DateTime.Now;
            }
            else if (grupa == 4)
            {
                data = DateTime.Now;
            }
            else
            {
                data = data.AddDays(2);
            }

            return data;
        }

        /// <summary>
        /// Produces
        /// LokalizacjaPublikacji/KatalogOkladek/&lt;Rok&gt;/&lt;NazwaPlikuOkladki&gt;_&lt;Id&gt;
        /// followed by the encrypted extension.
        /// </summary>
        public static string PobierzSciezkePlikuOkladki(Produkt produkt)
        {
            return Path.Combine(Ustawienia.LokalizacjaPublikacji, Ustawienia.KatalogOkladek) + Path.DirectorySeparatorChar + produkt.Rok.ToString() + Path.DirectorySeparatorChar + Ustawienia.NazwaPlikuOkladki + "_" + produkt.Id + Ustawienia.RozszerzenieZaszyfrowane;
        }

        /// <summary>
        /// Does nothing for an empty address, and shows a dialog instead of opening the address
        /// when the connection check fails.
        /// </summary>
        public static void PrzejdzDoStronyWWW(string navigateUri)
        {
            if (string.IsNullOrEmpty(navigateUri))
                return;
            if (!InternetConnection.SprawdzPolaczenie(navigateUri))
            {
                MyKomunikatWebBrowser.Pokaz("Błąd połączenia", TekstyProject.Bledy.Inne.BladPolaczenieInternetowe, 0, MyInfoDialog.Teksty.NapisyOk.ZamknijOkno);
                return;
            }
            try
            {
                // The address is handed to the operating system to open with the default
                // associated program.
                Process.Start(new ProcessStartInfo(navigateUri));
            }
            catch
            {
                if (!navigateUri.ToLower().Contains(@"http://"))
                {
                    MyError.Pokaz(TekstyProject.Bledy.Inne.BladOtwarciaAdresuWww, MyInfoDialog.Teksty.NapisyOk.ZamknijOkno);
                }
            }
        }

        /// <summary>
        /// metoda do tworzenia sciezki katalogu produkotw
        /// </summary>
        /// <param name="katalogGlownyProdukt">katalog miesiaca gdzie ma byc publikacja</param>
        /// <returns>sciezka katalogu do tworzenia</returns>
        public static string TworzSciezkeKataloguProduktu(string katalogGlownyProdukt,Produkt produktEdytowany)
        {
            // Returns katalogGlownyProdukt/NumerWRoku_NumerCalkowity_Id, the same stem as the
            // publication file name but with no extension. A blank folder or a null product
            // throws.
            string sciezka = string.Empty;
            if (string.IsNullOrEmpty(katalogGlownyProdukt) || (katalogGlownyProdukt.Trim() == string.Empty))
                throw new Exception("Blad sprawdzenia ścieżki katalogu Gazety");
            if (produktEdytowany == null)
                throw new Exception("Blad sprawdzenia ścieżki katalogu Gazety");
            sciezka = Path.Combine(katalogGlownyProdukt,
                produktEdytowany.NumerWRoku.ToString() + "_" +
                produktEdytowany.NumerCalkowity.ToString() + "_" +
                produktEdytowany.Id);
            return sciezka;
        }

        /// <summary>
        /// Returns the page before the first numbered article page, taken as the number of front
        /// pages. Articles on page 0 or below are ignored, so pages {0, 3, 5} give 2.
        /// </summary>
        public static int GetNumberTableOfContents(List<Artykul> articleList)
        {
            int numberTableOfContents = 0;
            // A null or empty list, or one with no positive page numbers, gives 0.
            if (articleList != null && articleList.Any())
            {
                var contentOnly = articleList.Where(x => x.strona > 0);
                if (contentOnly != null && contentOnly.Any())
                {
                    numberTableOfContents = contentOnly.Min(x => x.strona) - 1;
                }
                else
                {
                    numberTableOfContents = 0;
                }
            }

            return numberTableOfContents;
        }

        #endregion
    }
}
