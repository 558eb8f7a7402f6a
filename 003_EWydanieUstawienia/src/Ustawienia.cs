namespace EWydanieUstawienia
{
    using AqAWKUKtCV86RQvVGT;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Klasa defineiująca ustawienia aplikacji.
    /// </summary>    
    public abstract class Ustawienia
    {
        /// <summary>
        /// Runs once, before the first use of any static member. Only these four members get values
        /// here; the path fields and LokalizacjaPublikacji stay null until other code assigns them.
        /// Path.Combine throws ArgumentNullException when PlikBazaEWydaniePelnaSciezka is read
        /// before LokalizacjaPublikacji is set.
        /// </summary>
        static Ustawienia()
        {
            // The list starts empty rather than null, so callers can call Contains or Add without
            // a null check. A single instance is shared by the whole process, so changes made
            // anywhere are seen everywhere.
            Ustawienia.ListaProduktowNieWyswietlaj = new List<int>();
            // Transparent means an unselected cover draws no visible background behind its
            // outline.
            Ustawienia.ObrysTloStandardowe = Color.Transparent;
            // Alpha 0x32 is 50 out of 255, so the selected background is gray at about 20%
            // opacity, and the cover stays visible through it.
            Ustawienia.ObrysTloZaznaczony = Color.FromArgb(0x32, Color.Gray);
            // This is a public field, not a constant, so layout code may change it at run time.
            // The value 2 holds only until something overwrites it.
            Ustawienia.SzerokoscOdstepuMiniatury = 2;
        }

        /// <summary>
        /// This field is public and can be replaced as well as changed. Assigning null here would
        /// break callers that rely on the empty list set in the static constructor.
        /// </summary>
        public static List<int> ListaProduktowNieWyswietlaj;

        /// <summary>
        /// Kolor zaznaczonego elementu okładki.
        /// </summary>
        public static Color ObrysTloZaznaczony;

        /// <summary>
        /// Kolor niezaznaczonego elementu okładki.
        /// </summary>
        public static Color ObrysTloStandardowe;

        /// <summary>
        /// This field is null until assigned. It is separate from the LokalizacjaPublikacji
        /// property, and setting one does not update the other.
        /// </summary>
        public static string sciezkaLokalizacjaPublikacji;

        /// <summary>
        /// This field is null until assigned, and nothing in this class sets it.
        /// </summary>
        public static string sciezkaWypakowanaPublikacja;

        /// <summary>
        /// Ilość wyświetlanych książek na pojedyncznej półce.
        /// </summary>
        public static int IloscKsiazekNaPolce => 6;

        /// <summary>
        /// Odstęp pomiędzy poszczególnymi miniaturami.
        /// </summary>
        public static int SzerokoscOdstepuMiniatury;
    
        /// <summary>
        /// Ogólny czas pomiędzy przeładowaniem sprawdzania licencji.
        /// </summary>
        public static int CykliczneSprawdzanieLicencji => 20;

        /// <summary>
        /// Nazwa programu wyświetlana w logu zdarzeń.
        /// </summary>
        public static string NazwaProgramu => (string) GetStringAt(0);

        /// <summary>
        /// Katalog główny programu. W przypadku wersji WWW jest to wyłącznie zmienna przechowująca docelowy katalog. 
        /// </summary>
        public static string KatalogGlowny => (string) GetStringAt(0x20);

        /// <summary>
        /// Katalog gdzie należy umieścić wszystkie dodatkowe pliki znajdujące się na produkcie np. grafiki.
        /// </summary>
        public static string KatalogMiniaturyDodatki => (string) GetStringAt(0x42);

        /// <summary>
        /// Nazwa plików klucza (tworzonych przez generator)
        /// </summary>
        public static string PlikKlucza => (string) GetStringAt(0x6c);

        /// <summary>
        /// Domyślna wysokość strony w Wydaniu Elektronicznym na podstawie formatu A4
        /// </summary>
        public static int DomyslnaWysokoscStrony => 297;

        /// <summary>
        /// Domyślna szerokość strony w Wydaniu Elektronicznym na podstawie formatu A4
        /// </summary>
        public static int DomyslnaSzerokoscStrony => 210;

        /// <summary>
        /// Rozszerzenie pliku odszyfrowanego
        /// </summary>
        public static string RozszerzenieOdszyfrowane => (string) GetStringAt(0x88);

        /// <summary>
        /// Rozszerzenie pliku SVGZ
        /// </summary>
        public static string RozszerzenieSvgz => (string) GetStringAt(0x94);

        /// <summary>
        /// Rozszerzenie pliku zaszyfrowanego
        /// </summary>
        public static string RozszerzenieZaszyfrowane => (string) GetStringAt(0x88);

        /// <summary>
        /// Rozszerzenie pliku odszyfrowanego
        /// </summary>
        public static string RozszerzenieOdszyfrowaneWww => (string) GetStringAt(0x88);

        /// <summary>
        /// Rozszerzenie pliku zaszyfrowanego
        /// </summary>
        public static string RozszerzenieZaszyfrowaneWww => (string) GetStringAt(0x88);

        /// <summary>
        /// Rozszerzenie pliku zaszyfrowanego (zakodowanego)
        /// </summary>
        public static string RozszerzenieSpakowanegoArchiwum => (string) GetStringAt(0xa2);

        /// <summary>
        /// Rozszerzenie pliku zaszyfrowanego (zakodowanego) Initial
        /// </summary>
        public static string RozszerzenieSpakowanegoArchiwumInicjacyjnego => (string) GetStringAt(0xa2);

        /// <summary>
        /// Rozszerzenie pliku niezaszyfrowanego (niezakodowanego)
        /// </summary>
        public static string RozszerzenieArchiwumNiezaszyfrowanego => (string) GetStringAt(0xc2);

        /// <summary>
        /// Rozszerzenie pliku opisującego zaszyfrowany catalog
        /// </summary>
        public static string RozszerzenieSpakowanegoArchiwumOpis => (string) GetStringAt(0);

        /// <summary>
        /// Rozszerzenie pliku opisującego zaszyfrowany catalog Initial
        /// </summary>
        public static string RozszerzenieSpakowanegoArchiwumOpisInicjacyjnego => (string) GetStringAt(0);

        /// <summary>
        /// Plik xml produktu
        /// </summary>
        public static string PlikXmlProduktInicjacyjny => (string) GetStringAt(0xce);

        /// <summary>
        /// Plik xml produktu
        /// </summary>
        public static string PlikXmlProdukt => (string) GetStringAt(0x100);

        /// <summary>
        /// Plik xml artykułu
        /// </summary>
        public static string PlikXmlArtykul => (string) GetStringAt(0x11a);

        /// <summary>
        /// Pełna ścieżka podkatalogu tymczasowego
        /// </summary>
        public static string SciezkaTymczasowa => Path.Combine(Path.GetTempPath(), (string) GetStringAt(0x134));

        /// <summary>
        /// Katalog w wydaniu elektronicznym z grafikami
        /// </summary>
        public static string KatalogGrafik => (string) GetStringAt(0x152);

        /// <summary>
        /// Katalog w wydaniu elektronicznym ze spłaszczonymi grafikami
        /// </summary>
        public static string KatalogSvgz => (string) GetStringAt(0x15e);

        /// <summary>
        /// Katalog w wydaniu elektronicznym ze spisem treści
        /// </summary>
        public static string KatalogSpisTresci => (string) GetStringAt(0x16a);

        /// <summary>
        /// Katalog w wydaniu elektronicznym z miniaturami
        /// </summary>
        public static string KatalogMiniatury => (string) GetStringAt(0x184);

        /// <summary>
        /// Katalog w wydaniu elektronicznym z okładkami
        /// </summary>
        public static string KatalogOkladek => (string) GetStringAt(0x19a);

        /// <summary>
        /// Pierwsza część nazwy pliku okładki
        /// </summary>
        public static string NazwaPlikuOkladki => (string) GetStringAt(0x1ac);

        /// <summary>
        /// Pierwsza część nazwy pliku okładki
        /// </summary>
        public static string NazwaPlikuOkladkiWww => (string) GetStringAt(0x1be);

        /// <summary>
        /// Pierwsza część nazwy pliku okładki
        /// </summary>
        public static string NazwaPlikuOkladkiWwwDrugi => (string) GetStringAt(0x1d6);

        /// <summary>
        /// Pierwsza część nazwy pliku okładki
        /// </summary>
        public static string NazwaPlikuOkladkiWwwTrzeci => (string) GetStringAt(0x1f4);

        /// <summary>
        /// Katalogu osobny dla produktów inicjacyjnych
        /// </summary>
        public static string KatalogInicjacyjny => (string) GetStringAt(0x212);

        /// <summary>
        /// Katalog użytkownika w których znajdują się dane program (ApplicationData)
        /// </summary>
        public static string KatalogUstawieniaUzytkownika => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), (string) GetStringAt(0x22c));

        /// <summary>
        /// Katalog użytkownika personal
        /// </summary>
        public static string KatalogMojeDokumenty => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), (string) GetStringAt(0));

        /// <summary>
        /// Katalog gdzie znajdują się publikacje elektroniczne prawidłowo zainstalowane
        /// </summary>
        public static string LokalizacjaPublikacji { get; set; }

        /// <summary>
        /// Pełna ścieżka pliku konfiguracyjnego użytkownika
        /// </summary>
        public static string SciezkaKonfiguracjaUzytkownika => Path.Combine(Ustawienia.KatalogUstawieniaUzytkownika, (string) GetStringAt(0x24a));

        /// <summary>
        /// Nazwa pliku akutalnej bazy danych w wersji elektronicznej
        /// </summary>
        public static string PlikBazaEWydanieNazwa => (string) GetStringAt(0x284);

        /// <summary>
        /// 0x7e1 is 2017 in decimal, matching the name.
        /// </summary>
        public static int GP2017 => 0x7e1;

        /// <summary>
        /// Like every string property here, this is looked up again on each read and not stored.
        /// </summary>
        public static string NumerOstatniegoGP2017 => (string) GetStringAt(0x4a8);

        /// <summary>
        /// The result is a string, not a DateTime, so callers must parse it themselves.
        /// </summary>
        public static string DataOstatniegoGP2017 => (string) GetStringAt(0x4ba);

        /// <summary>
        /// 0x67 is 103 in decimal.
        /// </summary>
        public static int GPNumer => 0x67;

        /// <summary>
        /// Katalog gdzie znajdują się pliki konfiguracyjne i licencyjne
        /// </summary>
        public static string LicencjaKatalog => (string) GetStringAt(0x2cc);

        /// <summary>
        /// Nazwa pliku licencji
        /// </summary>
        public static string NazwaPlikuLicencji => (string) GetStringAt(0x2b8);

        /// <summary>
        /// Rozszerzenie pliku PDF
        /// </summary>
        public static string PlikPdfRozszerzenie => (string) GetStringAt(0x2e0);

        /// <summary>
        /// Rozszerzenie pliku PDF opis
        /// </summary>
        public static string PlikPdfRozszerzenieOpis => (string) GetStringAt(0x2ea);

        /// <summary>
        /// Rozszerzenie pliku XML
        /// </summary>
        public static string RozszerzenieXml => ".xml";

        /// <summary>
        /// Pełna ścieżka bazy danych w wersji elektronicznej
        /// </summary>
        public static string PlikBazaEWydaniePelnaSciezka => Path.Combine(LokalizacjaPublikacji, Ustawienia.PlikBazaEWydanieNazwa).Replace((string) GetStringAt(0x2fe), (string) GetStringAt(0x306));

        /// <summary>
        /// Pierwsze uruchomienie po instalacji - czas przypomnienia
        /// </summary>
        public static int PrzypomnieniePierwszeKoniecAbonamentu => 0xe;

        /// <summary>
        /// Drugie uruchomienie po instalacji
        /// </summary>
        public static int PrzypomnienieOstateczneKoniecAbonamentu => 3;

        /// <summary>
        /// Link do sklepu
        /// </summary>
        public static string LinkSklep => (string) GetStringAt(0x310);

        /// <summary>
        /// Link zakupu full dostępu do SGK
        /// </summary>
        public static string LinkSgk => (string) GetStringAt(0x340);

        /// <summary>
        /// Link czasopism księgowych
        /// </summary>
        public static string LinkCzasopismaKsiegowych => (string) GetStringAt(0x372);

        /// <summary>
        /// Link gazety podatkowej
        /// </summary>
        public static string LinkGazetaPodatkowa => (string) GetStringAt(0x3ba);

        /// <summary>
        /// Link mailing
        /// </summary>
        public static string LinkMailing => (string) GetStringAt(0x3f8);

        /// <summary>
        /// Link reset password
        /// </summary>
        public static string LinkResetPassword => (string) GetStringAt(0x44e);

        /// <summary>
        /// Every string property calls this on each read, so no value is cached in this class.
        /// Several properties pass the same index: 0 for NazwaProgramu, both archive description
        /// extensions and the Personal subfolder; 0x88 for all four encrypted and decrypted
        /// extensions; 0xa2 for both packed archive extensions. Properties that share an index
        /// always return the same string.
        /// </summary>
        internal static object GetStringAt(int index)
        {
            // The result comes back as object. Each caller casts it to string, and that cast
            // throws InvalidCastException if the returned value is anything other than a string or
            // null.
            return RO94LvMYL40p7oVBXC.HWuhPOkTf(index);
        }
    }
}
