using System;

namespace Klasy
{
    /// <summary>
    /// Lista przechowuje Index oraz dwa teksty.
    /// </summary>
    public class MyListItem
    {
        /// <summary>
        /// Wartość
        /// </summary>
        public long Index { get; set; }

        /// <summary>
        /// Dodatkowa wartość (używana np. do id produktyu w liście partii magazynowych)
        /// </summary>
        public long Index2 { get; set; }

        /// <summary>
        /// Wyświetlany tekst przechowywany jako tekst domyślny
        /// </summary>
        public string Text { get; set; }
        public string Text2 { get; set; }
        /// <summary>
        /// Konstruktor pozycji listy
        /// </summary>
        /// <param name="index">Indeks</param>
        /// <param name="index2">Dodatkowy indeks</param>
        /// <param name="text">Tekst</param>
        public MyListItem(long index, long index2, string text)
        {
                // Text2 is not set by this constructor and stays null, unlike the two-text
                // constructor below, which sets it to "".
                this.Index = index;
                this.Index2 = index2;
                this.Text = text;
        }
        /// <summary>
        /// Index2 is set to 0 here, so 0 also stands for "no second number" in items built this
        /// way.
        /// </summary>
        public MyListItem(long index, string text, string text2)
        {
                this.Index = index;
                this.Index2 = 0;
                this.Text = text;
                this.Text2 = text2;

           
        }

        public MyListItem(long index, string text)
        {
                this.Index = index;
                this.Index2 = 0;
                this.Text = text;
                this.Text2 = "";
        }

        /// <summary>
        /// Windows Forms list controls call ToString to display an item when no display member is
        /// set, so the list shows Text. A null Text shows as an empty entry.
        /// </summary>
        public override string ToString() { return this.Text; }

        /// <summary>
        /// Zwraca instancje bieżącego obiektu
        /// </summary>
        public MyListItem Self { get { return this; } }
    }


    

}
