/*
 * Holds one record in fourteen settable properties, filled either one by one after the
 * parameterless constructor or all at once through the full constructor, and can nest further
 * Artykul instances through a list of the same type.
 */
using System.Collections.Generic;

namespace EWydanieBaza.Entities
{
    public class Artykul
    {
        public int idArtykul { get; set; }

        public int powiazanie { get; set; }

        public int idPismo { get; set; }

        public string id { get; set; }

        public string tytul { get; set; }
        
        public string tresc { get; set; }

        public string tytulTxt { get; set; }

        public string trescTxt { get; set; }

        public string symbol { get; set; }

        public int strona { get; set; }

        public bool nieprzeszukuj { get; set; }

        public bool matka { get; set; }

        public string podtytul { get; set; }

        /// <summary>
        /// Nothing in this class creates this list, so it is null unless a caller assigns one.
        /// </summary>
        public List<Artykul> powiazaneArtykuly { get; set; }

        public Artykul(int _idArtykul, int _powiazanie, int _idPismo, string _id, string _tytul, string _tresc, string _tytulTxt, string _trescTxt, string _symbol, 
            int _strona, bool _nieprzeszukuj, bool _matka, string _podtytul, List<Artykul> _powiazaneArtykuly)
        {
            idArtykul = _idArtykul;
            powiazanie = _powiazanie;
            idPismo = _idPismo;
            id = _id;
            tytul = _tytul;
            tresc = _tresc;
            tytulTxt = _tytulTxt;
            trescTxt = _trescTxt;
            symbol = _symbol;
            strona = _strona;
            nieprzeszukuj = _nieprzeszukuj;
            matka = _matka;
            podtytul = _podtytul;
            // The caller's list reference is stored as is, not copied, so later changes to that
            // list show through this property.
            powiazaneArtykuly = _powiazaneArtykuly;
        }

        /// <summary>
        /// Leaves every property at its default: numbers 0, flags false, and strings and the list
        /// null.
        /// </summary>
        public Artykul()
        {
        }
    }
}
