using System.Windows.Forms;
using EWydanieBaza.Entities;
using ObrysowywanieKontrolkiProject.Controls;
using ObrysowywanieKontrolkiProject.Entities;
using ObrysowywanieKontrolkiProject.Enums;
using EWydanieUstawienia;
using Klasy;
using EWydanie.Aktywacja;
using EWydanie.AktywacjaWebService;
using AssemblyInfoProject;
using MyInfoDialog;
using TekstyProject;



namespace EWydanie
{
    /// <summary>
    /// Klasa wyzwalana w momencie kliknięcia w wydanie przez użytkownika. Wyświetla informacje na temat wydania (data wydania, zdjęcie, adekwatne informacje)
    /// </summary>
    public partial class OknoKsiazka : Form
    {
        /// <summary>
        /// Refreshes the thumbnail list for the edition currently held in Produkt, so Produkt must
        /// be set before this is called.
        /// </summary>
        private void odswiezMiniatury()
        {
            // The year is derived from Produkt via pobierzRok rather than passed separately,
            // keeping it consistent with the edition's number and Id.
            WypelnijMiniatury(Produkt.NumerCalkowity, pobierzRok(Produkt), Produkt.Id, S8dGNdEqM8);
        }
    }
}
