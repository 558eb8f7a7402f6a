/*
 * Holds the program's publication texts as get-only static properties, each returning a fixed
 * literal, so there is no shared state and no call order to keep. Sections hold plural names,
 * product names, cover-resource prefixes, group names and tooltip texts. Several names come in a
 * base form and a Typ3 form that adds a special-edition suffix, and several separate properties
 * return identical strings, so editing one never changes the others.
 */
namespace Klasy.Klasy
{
    /// <summary>
    /// Nazwy produktów, grup i treści chmurek. Pola *_Slownie / *_BezSlownie to przedrostki nazw
    /// okładek w zasobach programu, szukanych jako "&lt;przedrostek&gt;_&lt;IdTyp&gt;".
    /// </summary>
    public static class Gazeta
    {
        // Nazwy w liczbie mnogiej
        public static string Skrot { get { return "Skróty"; } }
        public static string RzeczyoBiznesie { get { return "Rzeczy o biznesie"; } }
        public static string MonitorPolski { get { return "Monitor Polski"; } }
        /// <summary>
        /// KomunikatTyp2 and Komunikat both return "Komunikaty", so callers cannot tell them apart
        /// by their text.
        /// </summary>
        public static string KomunikatTyp2 { get { return "Komunikaty"; } }
        public static string RealneDzieje { get { return "Realne dzieje"; } }
        public static string InformacjaSejmowa { get { return "Informacje sejmowe"; } }
        /// <summary>
        /// Each plural Typ3 name is its base plus " – wydania specjalne", e.g. RealneDzieje "Realne
        /// dzieje" becomes "Realne dzieje – wydania specjalne"; the singular Typ3 names below add "
        /// – wydanie specjalne" instead, so renaming a product means editing both forms.
        /// </summary>
        public static string RzeczyoBiznesieTyp3 { get { return "Rzeczy o biznesie – wydania specjalne"; } }
        public static string MonitorPolskiTyp3 { get { return "Monitor Polski – wydania specjalne"; } }
        public static string Komunikat { get { return "Komunikaty"; } }
        public static string RealneDziejeTyp3 { get { return "Realne dzieje – wydania specjalne"; } }

        // Produkty
        public static string Sobotnia { get { return "Gazeta Sobotnia"; } }
        public static string GPS { get { return "GPS"; } }
        /// <summary>
        /// GPEditionPolishNazwa is in the genitive, "wydania polskiego", while GPEditionPolish
        /// holds the nominative "Wydanie polskie"; they cannot replace each other in a sentence.
        /// </summary>
        public static string GPEditionPolishNazwa { get { return "wydania polskiego"; } }
        public static string GPEditionPolish { get { return "Wydanie polskie"; } }
        public static string GpCd { get { return "Gazeta na CD"; } }
        public static string Cd { get { return "CD"; } }
        public static string GpMonitorPolski { get { return "Gazeta – Monitor Polski"; } }
        /// <summary>
        /// GpMonitorPolskiNazwa, MonitorPolskiNazwa and the plural-section MonitorPolski all return
        /// "Monitor Polski" as separate literals.
        /// </summary>
        public static string GpMonitorPolskiNazwa { get { return "Monitor Polski"; } }
        public static string InformacjaSejmowaBiezaca_ProduktPelnaNazwa { get { return "Bieżąca informacja sejmowa"; } }
        public static string MonitoruSadowyOgloszenUpadlosciowych { get { return "Monitor Sądowy Ogłoszeń Upadłościowych"; } }
        public static string OgloszeniaUpadlosci { get { return "Ogłoszenia upadłościowe"; } }
        public static string RadzcyPrezydentaRpNazwa { get { return "Radcy Prezydenta RP"; } }
        /// <summary>
        /// Long and short forms sit in pairs, e.g. RadzcyPrezydentaRpNazwa "Radcy Prezydenta RP"
        /// with RPR "RPR", or GpCd "Gazeta na CD" with Cd "CD".
        /// </summary>
        public static string RPR { get { return "RPR"; } }
        public static string RzeczyoBiznesieNazwa { get { return "Rzeczy o biznesie"; } }
        public static string MonitorPolskiNazwa { get { return "Monitor Polski"; } }
        public static string KomunikatyOrganowNazwa { get { return "Komunikaty organów"; } }
        public static string RealneDzieje_ProduktPelnaNazwa { get { return "Realne dzieje"; } }
        public static string ZbiorDokumentowPrezydentaRP { get { return "Zbiór dokumentów Prezydenta RP"; } }
        public static string ZbiorDokById { get { return "Zbiór dokumentów"; } }
        public static string MonitorZwiazkowZawodowychNazwa { get { return "Monitor Związków Zawodowych"; } }
        public static string MonitorZwiazkowZawodowych { get { return "Monitor ZZ"; } }
        public static string PolitykaNr_ProduktPelnaNazwa { get { return "Polityka – numer"; } }
        public static string PolitykaNr { get { return "Polityka"; } }
        /// <summary>
        /// Politykadata and ZbiorDokumentowPrezydentaRpData are genitive forms, "Polityki" and
        /// "Zbioru dokumentów Prezydenta RP", unlike the nominative PolitykaNr and
        /// ZbiorDokumentowPrezydentaRpNr.
        /// </summary>
        public static string Politykadata { get { return "Polityki"; } }
        public static string RadzcyPrezydentaRpNazwaTyp3 { get { return "Radcy Prezydenta RP – wydanie specjalne"; } }
        public static string RzeczyoBiznesieNazwaTyp3 { get { return "Rzeczy o biznesie – wydanie specjalne"; } }
        public static string MonitorPolskiNazwaTyp3 { get { return "Monitor Polski – wydanie specjalne"; } }
        public static string KomunikatyOrganowNazwaTyp3 { get { return "Komunikaty organów – wydanie specjalne"; } }
        public static string RealneDzieje_ProduktPelnaNazwaTyp3 { get { return "Realne dzieje – wydanie specjalne"; } }
        public static string ZbiorDokumentowPrezydentaRpNrPelnaNazwa { get { return "Zbiór dokumentów Prezydenta RP – numer"; } }
        public static string ZbiorDokumentowPrezydentaRpNr { get { return "Zbiór dokumentów Prezydenta RP"; } }
        public static string ZbiorDokumentowPrezydentaRpData { get { return "Zbioru dokumentów Prezydenta RP"; } }
        public static string KonkursKierunekInnowacja { get { return "Konkurs Kierunek Innowacja"; } }
        /// <summary>
        /// WG returns "Konkursy", the same text as GrupaNazwa6.
        /// </summary>
        public static string WG { get { return "Konkursy"; } }

        // Przedrostki okładek w zasobach (z napisem / bez napisu)
        public static string GPSNumer_Slownie { get { return "bi"; } }
        /// <summary>
        /// Each BezSlownie prefix is its Slownie partner plus "_pusty"; with the pattern above and
        /// IdTyp 2, GPSNumer_Slownie gives "bi_2" and GPSNumer_BezSlownie gives "bi_pusty_2".
        /// </summary>
        public static string GPSNumer_BezSlownie { get { return "bi_pusty"; } }
        public static string CdNumer_Slownie { get { return "ppd"; } }
        public static string CdNumer_BezSlownie { get { return "ppd_pusty"; } }
        public static string GpMonitorPolskiSlownie { get { return "pv"; } }
        public static string GpMonitorPolskiBezSlownie { get { return "pv_pusty"; } }
        public static string SK_Slownie { get { return "uipp"; } }
        public static string SK_BezSlownie { get { return "uipp_pusty"; } }
        public static string MSOU_Slownie { get { return "zmr"; } }
        public static string MSOU_BezSlownie { get { return "zmr_pusty"; } }
        public static string ZD_Slownie { get { return "sp"; } }
        public static string ZD_BezSlownie { get { return "sp_pusty"; } }
        public static string MZZ_Slownie { get { return "gp"; } }
        public static string MZZ_BezSlownie { get { return "gp_pusty"; } }
        public static string PolitykaNr_SlownieNazwa { get { return "sciaga"; } }
        public static string PolitykaNr_BezSlownieNazwa { get { return "sciaga_pusty"; } }
        /// <summary>
        /// This pair returns the same "gp" and "gp_pusty" as MZZ_Slownie and MZZ_BezSlownie, so
        /// under that pattern both products name the same cover resources for a given IdTyp.
        /// </summary>
        public static string ZbiorDokumentowPrezydentaRpNrSlownieNazwa { get { return "gp"; } }
        public static string ZbiorDokumentowPrezydentaRpNrBezSlownieNazwa { get { return "gp_pusty"; } }

        // Grupy
        public static string GrupaNazwa0 { get { return "Pozostałe"; } }
        public static string GrupaNazwa1 { get { return "Gazety"; } }
        public static string GrupaNazwa2 { get { return "Dodatki"; } }
        public static string GrupaNazwa3 { get { return "Monitory"; } }
        public static string GrupaNazwa4 { get { return "Czasopisma"; } }
        public static string GrupaNazwa5 { get { return "Dokumenty"; } }
        public static string GrupaNazwa6 { get { return "Konkursy"; } }
        public static string GrupaNazwa7 { get { return "Archiwum"; } }

        // Chmurki
        public static string ChmurkaOpis { get { return "Opis:"; } }
        public static string ChmurkaNaglowek { get { return "Dodatek do gazety"; } }
        /// <summary>
        /// Repeats the text of InformacjaSejmowaBiezaca_ProduktPelnaNazwa, "Bieżąca informacja
        /// sejmowa", as a separate literal.
        /// </summary>
        public static string InformacjaSejmowaBiezacaNazwa { get { return "Bieżąca informacja sejmowa"; } }
        public static string statystycznaNarodowej { get { return "z danymi statystyki narodowej"; } }
        public static string MonitorPolskiOpis { get { return "Urzędowe ogłoszenia i komunikaty"; } }
    }
}
