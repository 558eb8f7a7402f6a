namespace EWydanie.Properties {
    /// <summary>
    ///   Klasa zasobu wymagająca ścisłego typu do wyszukiwania zlokalizowanych ciągów itd.
    /// </summary>
    // Ta klasa została wygenerowana automatycznie za pomocą klasy StronglyTypedResourceBuilder
    // klasa za pośrednictwem narzędzia takiego jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć składową, edytuj plik ResX, a następnie ponownie uruchom narzędzie ResGen
    // z opcją /str lub ponownie utwórz projekt programu VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Zwraca wystąpienie ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EWydanie.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Nadpisuje właściwość CurrentUICulture bieżącego wątku dla wszystkich
        ///   przypadków przeszukiwania zasobu za pomocą tej klasy zasobu wymagającego ścisłego typu.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap _01_otworz {
            get {
                object obj = ResourceManager.GetObject("01_otworz", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap _02_czasopisma_online {
            get {
                object obj = ResourceManager.GetObject("02_czasopisma_online", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap _03_zamow {
            get {
                object obj = ResourceManager.GetObject("03_zamow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap _04_aktualizacja {
            get {
                object obj = ResourceManager.GetObject("04_aktualizacja", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap _05_licencja {
            get {
                object obj = ResourceManager.GetObject("05_licencja", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap _06_program {
            get {
                object obj = ResourceManager.GetObject("06_program", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap _07_wroc_na_regal_tytulowy {
            get {
                object obj = ResourceManager.GetObject("07_wroc_na_regal_tytulowy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap _08_wroc_na_regal_wydan {
            get {
                object obj = ResourceManager.GetObject("08_wroc_na_regal_wydan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap _09_idz_do_strony {
            get {
                object obj = ResourceManager.GetObject("09_idz_do_strony", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap _10_jedna_strona {
            get {
                object obj = ResourceManager.GetObject("10_jedna_strona", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap _11_dwie_strony {
            get {
                object obj = ResourceManager.GetObject("11_dwie_strony", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap _12_dopasuj_do_szerokosci {
            get {
                object obj = ResourceManager.GetObject("12_dopasuj_do_szerokosci", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap _13_dopasuj_do_wysokosci {
            get {
                object obj = ResourceManager.GetObject("13_dopasuj_do_wysokosci", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap _14_pelny_ekran {
            get {
                object obj = ResourceManager.GetObject("14_pelny_ekran", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap _15_powieksz {
            get {
                object obj = ResourceManager.GetObject("15_powieksz", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap _16_pomniejsz {
            get {
                object obj = ResourceManager.GetObject("16_pomniejsz", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap _17_drukuj {
            get {
                object obj = ResourceManager.GetObject("17_drukuj", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Szuka zlokalizowanego zasobu typu System.Drawing.Icon podobnego do (Ikona).
        /// </summary>
        public static System.Drawing.Icon AppIcon {
            get {
                object obj = ResourceManager.GetObject("AppIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap archiwum_napis {
            get {
                object obj = ResourceManager.GetObject("archiwum_napis", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap baner_startowy {
            get {
                object obj = ResourceManager.GetObject("baner_startowy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap bi_1 {
            get {
                object obj = ResourceManager.GetObject("bi_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap bi_2 {
            get {
                object obj = ResourceManager.GetObject("bi_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap bi_3 {
            get {
                object obj = ResourceManager.GetObject("bi_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap bi_pusty_1 {
            get {
                object obj = ResourceManager.GetObject("bi_pusty_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap bi_pusty_2 {
            get {
                object obj = ResourceManager.GetObject("bi_pusty_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap bi_pusty_3 {
            get {
                object obj = ResourceManager.GetObject("bi_pusty_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap dod_bi {
            get {
                object obj = ResourceManager.GetObject("dod_bi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap dod_gp {
            get {
                object obj = ResourceManager.GetObject("dod_gp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap dod_ppd {
            get {
                object obj = ResourceManager.GetObject("dod_ppd", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap dod_pv {
            get {
                object obj = ResourceManager.GetObject("dod_pv", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap dod_uipp {
            get {
                object obj = ResourceManager.GetObject("dod_uipp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap dod_zmr {
            get {
                object obj = ResourceManager.GetObject("dod_zmr", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap dodatki_napis {
            get {
                object obj = ResourceManager.GetObject("dodatki_napis", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap gp_1 {
            get {
                object obj = ResourceManager.GetObject("gp_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap gp_dod_1 {
            get {
                object obj = ResourceManager.GetObject("gp_dod_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap gp_dod_pusty_1 {
            get {
                object obj = ResourceManager.GetObject("gp_dod_pusty_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap gp_pusty_1 {
            get {
                object obj = ResourceManager.GetObject("gp_pusty_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap informacja_o_programie {
            get {
                object obj = ResourceManager.GetObject("informacja_o_programie", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap kartki {
            get {
                object obj = ResourceManager.GetObject("kartki", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap kreska {
            get {
                object obj = ResourceManager.GetObject("kreska", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap left_corner {
            get {
                object obj = ResourceManager.GetObject("left_corner", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap logogofin {
            get {
                object obj = ResourceManager.GetObject("logogofin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap miniatura_next {
            get {
                object obj = ResourceManager.GetObject("miniatura_next", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap miniatura_prev1 {
            get {
                object obj = ResourceManager.GetObject("miniatura_prev1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap okladka_pusta {
            get {
                object obj = ResourceManager.GetObject("okladka_pusta", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap okladka_pusta1 {
            get {
                object obj = ResourceManager.GetObject("okladka_pusta1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap otworz_off {
            get {
                object obj = ResourceManager.GetObject("otworz_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap otworz_over {
            get {
                object obj = ResourceManager.GetObject("otworz_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pobierz_off {
            get {
                object obj = ResourceManager.GetObject("pobierz_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pobierz_over {
            get {
                object obj = ResourceManager.GetObject("pobierz_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap polka {
            get {
                object obj = ResourceManager.GetObject("polka", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap polka_spod {
            get {
                object obj = ResourceManager.GetObject("polka_spod", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap powrot_off {
            get {
                object obj = ResourceManager.GetObject("powrot_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap powrot_over {
            get {
                object obj = ResourceManager.GetObject("powrot_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ppd_1 {
            get {
                object obj = ResourceManager.GetObject("ppd_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ppd_2 {
            get {
                object obj = ResourceManager.GetObject("ppd_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ppd_3 {
            get {
                object obj = ResourceManager.GetObject("ppd_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ppd_pusty_1 {
            get {
                object obj = ResourceManager.GetObject("ppd_pusty_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ppd_pusty_2 {
            get {
                object obj = ResourceManager.GetObject("ppd_pusty_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ppd_pusty_3 {
            get {
                object obj = ResourceManager.GetObject("ppd_pusty_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap przelacznikRok {
            get {
                object obj = ResourceManager.GetObject("przelacznikRok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pv_1 {
            get {
                object obj = ResourceManager.GetObject("pv_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pv_2 {
            get {
                object obj = ResourceManager.GetObject("pv_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pv_3 {
            get {
                object obj = ResourceManager.GetObject("pv_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pv_pusty_1 {
            get {
                object obj = ResourceManager.GetObject("pv_pusty_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pv_pusty_2 {
            get {
                object obj = ResourceManager.GetObject("pv_pusty_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap pv_pusty_3 {
            get {
                object obj = ResourceManager.GetObject("pv_pusty_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap regal_gora {
            get {
                object obj = ResourceManager.GetObject("regal_gora", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap right_corner {
            get {
                object obj = ResourceManager.GetObject("right_corner", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap rokStrzalkaNext {
            get {
                object obj = ResourceManager.GetObject("rokStrzalkaNext", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap rokStrzalkaPrev {
            get {
                object obj = ResourceManager.GetObject("rokStrzalkaPrev", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap sciaga_1 {
            get {
                object obj = ResourceManager.GetObject("sciaga_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap sciaga_pusty_1 {
            get {
                object obj = ResourceManager.GetObject("sciaga_pusty_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap sp_2 {
            get {
                object obj = ResourceManager.GetObject("sp_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap sp_pusty_2 {
            get {
                object obj = ResourceManager.GetObject("sp_pusty_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap strzalka_w_lewo {
            get {
                object obj = ResourceManager.GetObject("strzalka_w_lewo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap strzalka_w_lewo_panel {
            get {
                object obj = ResourceManager.GetObject("strzalka_w_lewo_panel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap strzalka_w_lewo_panel_white {
            get {
                object obj = ResourceManager.GetObject("strzalka_w_lewo_panel_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap strzalka_w_lewo_v2 {
            get {
                object obj = ResourceManager.GetObject("strzalka_w_lewo_v2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap strzalka_w_lewo_v2_end {
            get {
                object obj = ResourceManager.GetObject("strzalka_w_lewo_v2_end", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap strzalka_w_prawo_panel {
            get {
                object obj = ResourceManager.GetObject("strzalka_w_prawo_panel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap strzalka_w_prawo_panel_whit {
            get {
                object obj = ResourceManager.GetObject("strzalka_w_prawo_panel_whit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap strzalka_w_prawo_v2 {
            get {
                object obj = ResourceManager.GetObject("strzalka_w_prawo_v2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap strzalka_w_prawo_v2_end {
            get {
                object obj = ResourceManager.GetObject("strzalka_w_prawo_v2_end", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap tloTytulPolka {
            get {
                object obj = ResourceManager.GetObject("tloTytulPolka", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap uipp_1 {
            get {
                object obj = ResourceManager.GetObject("uipp_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap uipp_2 {
            get {
                object obj = ResourceManager.GetObject("uipp_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap uipp_3 {
            get {
                object obj = ResourceManager.GetObject("uipp_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap uipp_pusty_1 {
            get {
                object obj = ResourceManager.GetObject("uipp_pusty_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap uipp_pusty_2 {
            get {
                object obj = ResourceManager.GetObject("uipp_pusty_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap uipp_pusty_3 {
            get {
                object obj = ResourceManager.GetObject("uipp_pusty_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap wait {
            get {
                object obj = ResourceManager.GetObject("wait", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap zmr_1 {
            get {
                object obj = ResourceManager.GetObject("zmr_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap zmr_2 {
            get {
                object obj = ResourceManager.GetObject("zmr_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap zmr_3 {
            get {
                object obj = ResourceManager.GetObject("zmr_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap zmr_pusty_1 {
            get {
                object obj = ResourceManager.GetObject("zmr_pusty_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap zmr_pusty_2 {
            get {
                object obj = ResourceManager.GetObject("zmr_pusty_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany obiekt typu System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap zmr_pusty_3 {
            get {
                object obj = ResourceManager.GetObject("zmr_pusty_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
