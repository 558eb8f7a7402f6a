/*
 * Holds the static operations behind a publication. It saves a Produkt with its links to other
 * products, deletes a Produkt with its relations, unpacks and decrypts a product file, and copies
 * a folder tree while encrypting or re-encrypting each file. The database methods each open their
 * own NHibernate session and run in one transaction. The folder walks pass paths and keys down
 * through recursion. Locations are shared through static fields in Ustawienia: Wypakuj's result is
 * stored there before the product file is read, and JestPlikPublikacji checks a path that
 * setSciezkaLokalizacjaPublikacji leaves there.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using EWydanieUstawienia;
using NHibernate.Validator.Engine;
using EWydanieBaza;
using EWydanieBaza.Entities;
using MyInfoDialog;

namespace Klasy
{
    public class Publikacja
    {
        /// <summary>
        /// Stany pobrania pliku publikacji (Produkt.StatusPobrania).
        /// </summary>
        public static class PlikPublikacji
        {
            public const int Spakowany = 1;
        }

        /// <summary>
        /// Saves a product and rebuilds its relations to linked products in one transaction, so a
        /// failure leaves the stored product and its relations as they were and reaches the
        /// caller. A product that fails validation is not saved; the messages are shown.
        /// </summary>
        public static void zapiszHistorie(Produkt produkt)
        {
            // Validation messages are shown in the error dialog; any failure skips saving
            // entirely.
            var bledyWalidacji = NHibernateSessionManager.Validate(produkt).Select(x => x.Message).ToList();
            if (bledyWalidacji.Any())
            {
                MyError.Pokaz(string.Join(Environment.NewLine, bledyWalidacji));
            }
            else
            {
                // The session is opened only after validation passes. Every entity loaded below
                // belongs to this one session, so changes to loaded instances are tracked and
                // written when the session is flushed.
                using (var sesja = NHibernateSessionManager.Instance.GetSession())
                {
                    if (produkt != null)
                    {
                        // Loaded before the transaction starts. A null result means no stored row
                        // has this Id, and the passed object is then saved as it is (the else
                        // branch).
                        var produktZBazy = Produkt.PobierzProduktZBazy(produkt.Id, sesja);

                        using (var transaction = sesja.BeginTransaction())
                        {
                            if (produktZBazy != null)
                            {
                                // The values are copied onto the instance the session already
                                // tracks instead of saving the passed object, so the session holds
                                // one instance for this Id. Id and PowiazaneProdukty are not
                                // copied, and DataModyfikacji takes the current time rather than
                                // the caller's value.
                                produktZBazy.StatusPobrania = produkt.StatusPobrania;
                                produktZBazy.Indeks = produkt.Indeks;
                                produktZBazy.IdProdukt = produkt.IdProdukt;
                                produktZBazy.IdProduktRodzic = produkt.IdProduktRodzic;
                                produktZBazy.Grupa = produkt.Grupa;
                                produktZBazy.IloscStron = produkt.IloscStron;
                                produktZBazy.IloscWRoku = produkt.IloscWRoku;
                                produktZBazy.DataModyfikacji = DateTime.Now;
                                produktZBazy.DataWydania = produkt.DataWydania;
                                produktZBazy.Miniatura = produkt.Miniatura;
                                produktZBazy.MiniaturaNieaktywna = produkt.MiniaturaNieaktywna;
                                produktZBazy.Nazwa = produkt.Nazwa;
                                produktZBazy.NazwaSkrocona = produkt.NazwaSkrocona;
                                produktZBazy.NumerCalkowity = produkt.NumerCalkowity;
                                produktZBazy.NumerWRoku = produkt.NumerWRoku;
                                produktZBazy.Rok = produkt.Rok;
                                produktZBazy.PrzedrostekDopelniacza = produkt.PrzedrostekDopelniacza;
                                produktZBazy.PublikacjaDarmowa = produkt.PublikacjaDarmowa;
                                produktZBazy.PobieranaZDodatkami = produkt.PobieranaZDodatkami;
                                produktZBazy.IdTyp = produkt.IdTyp;
                                produktZBazy.NazwaGrupy = produkt.NazwaGrupy;
                                produktZBazy.IdRodzic = produkt.IdRodzic;

                                sesja.SaveOrUpdate(produktZBazy);

                                // The loop below removes each of these from
                                // produktZBazy.ProduktRelacjaProdukt1, so they are treated as the
                                // relations where this product is Produkt1.
                                var relacjeProduktu = ProduktRelacja.PobierzProduktRelacjaZBazy(produkt.Id, sesja);
                                Produkt.PobierzListeProduktow(ProduktRelacja.PobierzIdRelacjaZBazy(produkt.Id, sesja), sesja);

                                if (produkt.PowiazaneProdukty != null && produkt.PowiazaneProdukty.Any())
                                {
                                    foreach (var produktRelacja in relacjeProduktu)
                                    {
                                        // Taken out of both products' sets first, or their
                                        // cascade would save the deleted relation again. The
                                        // sets clear the relation's product on removal; its
                                        // key and hash need them, so they are put back.
                                        var produkt2 = produktRelacja.Produkt2;
                                        produkt2.ProduktRelacjaProdukt2.Remove(produktRelacja);
                                        produktRelacja.Produkt2 = produkt2;
                                        produktZBazy.ProduktRelacjaProdukt1.Remove(produktRelacja);
                                        produktRelacja.Produkt1 = produktZBazy;
                                        sesja.Delete(produktRelacja);
                                    }
                                }
                            }
                            else
                            {
                                // A product with no stored row is inserted from the caller's
                                // object, and no stored relations are deleted for it.
                                sesja.SaveOrUpdate(produkt);
                            }

                            // The deletes are sent now, inside the transaction, so a relation
                            // between the same two products can be saved again below; the
                            // deletes and the new rows are committed, or rolled back, together.
                            sesja.Flush();

                            if (produkt.PowiazaneProdukty != null && produkt.PowiazaneProdukty.Any())
                            {
                                foreach (var produkt1 in produkt.PowiazaneProdukty)
                                {
                                    // Each linked product is looked up by Id. If it is stored, its
                                    // stored StatusPobrania is copied back onto the caller's
                                    // object and the stored instance is saved. If it is not
                                    // stored, the caller's object is inserted so the new relation
                                    // has a row to point to.
                                    var powiazanyZBazy = Produkt.PobierzProduktZBazy(produkt1.Id, sesja);

                                    if (powiazanyZBazy != null)
                                    {
                                        produkt1.StatusPobrania = powiazanyZBazy.StatusPobrania;
                                        sesja.SaveOrUpdate(powiazanyZBazy);
                                    }
                                    else
                                    {
                                        sesja.SaveOrUpdate(produkt1);
                                    }

                                    // A new relation row is added for every linked product on each
                                    // call; the old rows for this product are deleted above, and
                                    // only when linked products are present.
                                    var relacja = new ProduktRelacja();
                                    relacja.Produkt1 = produkt;
                                    relacja.Produkt2 = produkt1;
                                    sesja.SaveOrUpdate(relacja);
                                }
                            }

                            // If any step above throws, Commit is not reached. Disposing the
                            // uncommitted transaction then undoes the flushed deletes as well.
                            transaction.Commit();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unpacks the archive at sciezka, decrypts the file nazwaPliku inside it with klucz and
        /// returns the Produkt. It returns null when that file does not exist or decryption yields
        /// nothing.
        /// </summary>
        public static Produkt PobierzDaneZTempa(string sciezka, string nazwaPliku, string klucz, bool usunZTemp)
        {
            Produkt produkt = null;

            // This static field is overwritten on every call, so code that reads it later sees the
            // folder of the latest unpack.
            EWydanieUstawienia.Ustawienia.sciezkaWypakowanaPublikacja = Wypakuj(sciezka);
            var sciezkaDoProduktu = Path.Combine(EWydanieUstawienia.Ustawienia.sciezkaWypakowanaPublikacja, nazwaPliku);

            if (File.Exists(sciezkaDoProduktu))
            {

                produkt = SzyfrowanieDeszyfrowanie.DeszyfrujProdukt(sciezkaDoProduktu, klucz);
                if (produkt != null)
                {
                    // Removing the handler before adding it keeps at most one subscription of this
                    // handler on the object.
                    produkt.PropertyChanged -= new PropertyChangedEventHandler(odpietPunktTeren_PropertyChanged);
                    produkt.PropertyChanged += new PropertyChangedEventHandler(odpietPunktTeren_PropertyChanged);
                }
            }

            if (usunZTemp)
            {
                // Runs whether or not the file was found or decrypted. It deletes the folder that
                // holds the product file; for a nazwaPliku with no folder part that is the
                // unpacked folder itself. The returned Produkt is already in memory by then.
                Mechanizmy.PlikiTymczasoweUsun(Path.GetDirectoryName(sciezkaDoProduktu));
            }

            return produkt;
        }

        static void odpietPunktTeren_PropertyChanged(object c, PropertyChangedEventArgs o)
        {
        }

        /// <summary>
        /// A new Pakowanie is created per call, and the temp-folder path it reports is returned
        /// unchanged.
        /// </summary>
        public static string Wypakuj(string sciezka)
        {
            var pakowanie = new Pakowanie();
            return pakowanie.UnpackToTempFolder(sciezka);
        }

        /// <summary>
        /// Deletes a stored product with its relations in one transaction. A null product skips
        /// everything; a product with no stored row still commits an empty transaction.
        /// </summary>
        public static void UsunPublikacje(Produkt produkt)
        {
            using (var sesja = NHibernateSessionManager.Instance.GetSession())
            {
                if (produkt != null)
                {
                    var produktDoUsuniecia = Produkt.PobierzProduktZBazy(produkt.Id, sesja);
                    // Loaded with the same query that zapiszHistorie uses, before the transaction
                    // begins.
                    var relacjeProduktu = ProduktRelacja.PobierzProduktRelacjaZBazy(produkt.Id, sesja);

                    using (var transaction = sesja.BeginTransaction())
                    {
                        if (produktDoUsuniecia != null)
                        {
                            if (relacjeProduktu.Any())
                            {
                                foreach (var produktRelacja in relacjeProduktu)
                                {
                                    // Taken out of the linked product's set first, or its cascade
                                    // would save the deleted relation again. The set clears the
                                    // relation's product on removal; its key needs it, so it is
                                    // put back.
                                    var produkt2 = produktRelacja.Produkt2;
                                    produkt2.ProduktRelacjaProdukt2.Remove(produktRelacja);
                                    produktRelacja.Produkt2 = produkt2;
                                    sesja.Delete(produktRelacja);
                                }
                            }

                            // Relations naming this product as Produkt2 are deleted with it by
                            // cascade; for the same reason they leave their Produkt1's set first.
                            foreach (var produktRelacja in produktDoUsuniecia.ProduktRelacjaProdukt2.ToList())
                            {
                                var produkt1 = produktRelacja.Produkt1;
                                produkt1.ProduktRelacjaProdukt1.Remove(produktRelacja);
                                produktRelacja.Produkt1 = produkt1;
                            }

                            // The delete, the relation deletes and the cascades are sent when
                            // Commit flushes the session.
                            sesja.Delete(produktDoUsuniecia);
                        }

                        transaction.Commit();                            
                    }
                }
            }
        }

        /// <summary>
        /// Encrypts every matching file of rootZrodlo into rootCel + NazwaKataloguRodzica, then
        /// repeats this for each subfolder. A non-null klucz replaces the default key, and
        /// recursive calls pass the chosen key on, so every level uses the same one.
        /// </summary>
        public static void PobierzKatalogiISzyfruj(string rootZrodlo, string rootCel, string NazwaKataloguRodzica, string klucz)
        {
            var kluczSzyfrowania = SzyfrowanieDeszyfrowanie.getPasswordSzyfrowanie();
            if (klucz != null)
            {
                kluczSzyfrowania = klucz;
            }

            FileInfo[] plikiKatZrodlowego = null;
            var katZrodloInfo = new DirectoryInfo(rootZrodlo);

            try
            {
                // The search pattern comes from a resource string. GetFiles looks at this folder
                // only; subfolders are reached through the recursion below.
                plikiKatZrodlowego = katZrodloInfo.GetFiles(MyInfoDialog.Langs.RecentlyUsedRes.Szukaj);
                // No separator is added between rootCel and NazwaKataloguRodzica. For example,
                // rootCel "C:\out\" with name "pub" gives "C:\out\pub"; its subfolder "img" then
                // recurses with rootCel "C:\out\pub\img" and an empty name.
                if (!Directory.Exists(rootCel + NazwaKataloguRodzica))
                {
                    Directory.CreateDirectory(rootCel + NazwaKataloguRodzica);
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                // The error is shown and not rethrown. If GetFiles failed, the list stays null and
                // the method returns. If only CreateDirectory failed, the files are still
                // processed.
                MyError.Pokaz(MyInfoDialog.Langs.EwydanieRes.Tworzenie_publikacji, ex.Message, MyInfoDialog.Langs.MainRes.Error);
            }
            catch (DirectoryNotFoundException ex)
            {
                MyError.Pokaz(MyInfoDialog.Langs.EwydanieRes.Tworzenie_publikacji, ex.Message, MyInfoDialog.Langs.MainRes.Error);
            }

            // Returning here also skips every subfolder of this folder.
            if (plikiKatZrodlowego == null)
                return;

            foreach (FileInfo f in plikiKatZrodlowego)
            {
                // Each encrypted copy keeps the source file's name inside the target folder.
                SzyfrowanieDeszyfrowanie.Szyfruj(f.FullName,
                                                       rootCel + NazwaKataloguRodzica + Path.DirectorySeparatorChar + f.Name,
                                                       kluczSzyfrowania);

            }

            // Subfolders go inside the target folder (rootCel and the parent-folder name) with a
            // separator, and the parent-folder argument is empty for all levels below the first.
            var podKatZrodlowe = katZrodloInfo.GetDirectories();
            for (int i = 0; i < podKatZrodlowe.Length; i++)
            {
                PobierzKatalogiISzyfruj(podKatZrodlowe[i].FullName, rootCel + NazwaKataloguRodzica + Path.DirectorySeparatorChar + podKatZrodlowe[i].Name, string.Empty, kluczSzyfrowania);
            }
        }

        /// <summary>
        /// Walks the tree as PobierzKatalogiISzyfruj does. Each file is decrypted with
        /// kluczDeszyfrowania and encrypted again into the matching target path, with the same
        /// error handling and separator rules.
        /// </summary>
        public static void PobierzKatalogiDeszyfrujISzyfruj(string rootZrodlo, string rootCel, string NazwaKataloguRodzica, string kluczDeszyfrowania, string kluczSzyfrowania)
        {
            FileInfo[] plikiKatZrodlowego = null;
            var katZrodloInfo = new DirectoryInfo(rootZrodlo);

            try
            {
                plikiKatZrodlowego = katZrodloInfo.GetFiles(MyInfoDialog.Langs.RecentlyUsedRes.Szukaj);
                if (!Directory.Exists(rootCel + NazwaKataloguRodzica))
                {
                    Directory.CreateDirectory(rootCel + NazwaKataloguRodzica);
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                MyError.Pokaz(MyInfoDialog.Langs.EwydanieRes.Tworzenie_publikacji, ex.Message, MyInfoDialog.Langs.MainRes.Error);
            }
            catch (DirectoryNotFoundException ex)
            {
                MyError.Pokaz(MyInfoDialog.Langs.EwydanieRes.Tworzenie_publikacji, ex.Message, MyInfoDialog.Langs.MainRes.Error);
            }

            if (plikiKatZrodlowego == null)
                return;

            foreach (FileInfo f in plikiKatZrodlowego)
            {
                // Files with the initiation-archive extension, or named exactly like the
                // initiation XML file, get kluczDeszyfrowania as both keys, so they keep their
                // current key. All other files move to kluczSzyfrowania. Both tests are exact,
                // case-sensitive string matches.
                if (Path.GetExtension(f.FullName) == Ustawienia.RozszerzenieSpakowanegoArchiwumInicjacyjnego
                    || f.Name == Ustawienia.PlikXmlProduktInicjacyjny)
                {
                    SzyfrowanieDeszyfrowanie.DeszyfrujISzyfruj(f.FullName,
                                                           rootCel + NazwaKataloguRodzica + Path.DirectorySeparatorChar + f.Name,
                                                           kluczDeszyfrowania,
                                                           kluczDeszyfrowania);
                }
                else
                {
                    SzyfrowanieDeszyfrowanie.DeszyfrujISzyfruj(f.FullName,
                                                           rootCel + NazwaKataloguRodzica + Path.DirectorySeparatorChar + f.Name,
                                                           kluczDeszyfrowania,
                                                           kluczSzyfrowania);
                }

            }

            // Each subfolder recurses with an empty parent-folder name and both keys passed on
            // unchanged.
            var podKatZrodlowe = katZrodloInfo.GetDirectories();
            for (int i = 0; i < podKatZrodlowe.Length; i++)
            {
                PobierzKatalogiDeszyfrujISzyfruj(podKatZrodlowe[i].FullName,
                                                 rootCel + NazwaKataloguRodzica + Path.DirectorySeparatorChar + podKatZrodlowe[i].Name, 
                                                 string.Empty, 
                                                 kluczDeszyfrowania, 
                                                 kluczSzyfrowania);
            }
        }

        /// <summary>
        /// setSciezkaLokalizacjaPublikacji first writes the packed-archive path for this product
        /// into Ustawienia.sciezkaLokalizacjaPublikacji, and the check reads that field. The call
        /// order therefore matters, and the path stays set for other code after the method returns.
        /// </summary>
        public static bool JestPlikPublikacji(Produkt produkt)
        {
            Mechanizmy.setSciezkaLokalizacjaPublikacji(produkt, Ustawienia.RozszerzenieSpakowanegoArchiwum);
            if (File.Exists(EWydanieUstawienia.Ustawienia.sciezkaLokalizacjaPublikacji))
                return true;

            return false;
        }
    }
}
