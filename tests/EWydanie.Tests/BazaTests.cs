/*
 * A collection fixture points Ustawienia.LokalizacjaPublikacji at a new temporary folder before
 * any test of the "Baza" collection runs. When the collection ends it closes the session factory
 * and then deletes the folder. Each test saves Produkt rows through Zapisz, one session and
 * transaction per row, and reads them back with Produkt's static lookups. All tests share one
 * database, so each uses its own ids and IdProduktRodzic values (100 to 105 and 17), which keeps
 * one test's rows out of another's queries.
 */
using System;
using System.IO;
using System.Linq;
using EWydanieBaza;
using EWydanieBaza.Entities;
using EWydanieUstawienia;
using Xunit;

namespace EWydanie.Tests
{
    /// <summary>
    /// NHibernateSessionManager is one per process and reads the database path once, so every
    /// database test shares one fresh temporary folder and runs in this one collection.
    /// </summary>
    [CollectionDefinition("Baza", DisableParallelization = true)]
    public class BazaKolekcja : ICollectionFixture<BazaFolder>
    {
    }

    public class BazaFolder : IDisposable
    {
        public BazaFolder()
        {
            // Set in the constructor, before any test opens the first session.
            Ustawienia.LokalizacjaPublikacji = OknoGlowneTests.NowyKatalog("ewydanie-testy");
            Directory.CreateDirectory(Ustawienia.LokalizacjaPublikacji);
        }

        public void Dispose()
        {
            // The factory is closed before the folder is deleted, so no open connection still
            // holds the database file.
            NHibernateSessionManager.Instance.CloseSessionFactory();
            Directory.Delete(Ustawienia.LokalizacjaPublikacji, true);
        }
    }

    [Collection("Baza")]
    public class BazaTests
    {
        /// <summary>
        /// Every row gets Rok 2020 and IdTyp 1; the string fields receive empty strings instead of
        /// being left null.
        /// </summary>
        private static Produkt Zapisz(string id, int idProdukt, int idProduktRodzic, int numerWRoku, DateTime dataWydania, int grupa = 0)
        {
            var produkt = new Produkt { Id = id, IdProdukt = idProdukt, IdProduktRodzic = idProduktRodzic, Rok = 2020, IdTyp = 1, NumerWRoku = numerWRoku, DataWydania = dataWydania, Grupa = grupa, Nazwa = "N" + id, NazwaSkrocona = "", PrzedrostekDopelniacza = "", NazwaGrupy = "", Miniatura = "", MiniaturaNieaktywna = "" };
            using (var sesja = NHibernateSessionManager.Instance.GetSession())
            using (var transakcja = sesja.BeginTransaction())
            {
                sesja.Save(produkt);
                // The commit writes the row before Zapisz returns, so a later, separate session
                // can see it.
                transakcja.Commit();
            }
            return produkt;
        }

        [Fact]
        public void PierwszaSesjaTworzyPlikBazyISchemat()
        {
            using (var sesja = NHibernateSessionManager.Instance.GetSession())
            {
                Assert.True(File.Exists(Ustawienia.PlikBazaEWydaniePelnaSciezka));
                // sqlite_master is SQLite's own catalogue of tables.
                var tabele = sesja.CreateSQLQuery("select name from sqlite_master where type = 'table'").List<string>();
                Assert.Contains("Produkt", tabele);
                Assert.Contains("ProduktRelacja", tabele);
                Assert.Contains("tblInstytucja", tabele);
            }
        }

        [Fact]
        public void ZapisanyProduktJestWBazieZDataDodania()
        {
            // One second earlier tolerates a DataDodania stored at whole-second precision: a save
            // at 12:00:00.7 stored as 12:00:00 still passes against 11:59:59.7.
            var przed = DateTime.Now.AddSeconds(-1);
            Zapisz("z1", 1, 100, 1, new DateTime(2020, 1, 1));

            var produkt = Produkt.PobierzProduktZBazy("z1");

            Assert.Equal("Nz1", produkt.Nazwa);
            Assert.Equal(2020, produkt.Rok);
            Assert.True(produkt.DataDodania >= przed);
            Assert.Null(produkt.DataModyfikacji);
        }

        [Fact]
        public void ZmianaProduktuStawiaDateModyfikacji()
        {
            Zapisz("m1", 1, 101, 1, new DateTime(2020, 1, 1));
            using (var sesja = NHibernateSessionManager.Instance.GetSession())
            using (var transakcja = sesja.BeginTransaction())
            {
                // The product is loaded in the same session that commits, so the changed
                // NumerWRoku is saved on commit and DataModyfikacji is then expected to be set.
                Produkt.PobierzProduktZBazy("m1", sesja).NumerWRoku = 2;
                transakcja.Commit();
            }

            Assert.NotNull(Produkt.PobierzProduktZBazy("m1").DataModyfikacji);
        }

        [Fact]
        public void PolkaJestPosortowanaIBezProduktowNieWyswietlaj()
        {
            // Rows are inserted as p3, p1, p2b, p2a, so the expected p1, p2a, p2b, p3 must come
            // from the query; it rises in both NumerWRoku and DataWydania.
            Zapisz("p3", 31, 102, 3, new DateTime(2020, 3, 1));
            Zapisz("p1", 32, 102, 1, new DateTime(2020, 1, 1));
            Zapisz("p2b", 33, 102, 2, new DateTime(2020, 2, 2));
            Zapisz("p2a", 34, 102, 2, new DateTime(2020, 2, 1));
            Zapisz("ukryty", 35, 102, 4, new DateTime(2020, 4, 1));
            // This static list keeps IdProdukt 35 after the test, and no other row here uses 35.
            Ustawienia.ListaProduktowNieWyswietlaj.Add(35);

            var lista = Produkt.PobierzListeProduktowDlaRodzicaIRoku(102, 2020, 1);

            Assert.Equal(new[] { "p1", "p2a", "p2b", "p3" }, lista.Select(p => p.Id));
        }

        [Fact]
        public void DlaRodzica17ProduktyNieWyswietlajZostaja()
        {
            Zapisz("r17", 36, 17, 1, new DateTime(2020, 1, 1));
            Ustawienia.ListaProduktowNieWyswietlaj.Add(36);

            // Single passes only if row 36 is returned even though it is in the hidden list,
            // because its parent is 17.
            Assert.Single(Produkt.PobierzListeProduktowDlaRodzicaIRoku(17, 2020, 1));
        }

        [Fact]
        public void ListaProduktowGrupyBezInnychGrup()
        {
            Zapisz("g1", 61, 105, 1, new DateTime(2020, 1, 1), 7);
            Zapisz("g2", 62, 105, 2, new DateTime(2020, 1, 1), 8);

            // g2 shares parent and year with g1 but has Grupa 8, so only g1 is expected.
            Assert.Equal(new[] { "g1" }, Produkt.PobierzListeProduktowZBazy(7).Select(p => p.Id));
        }

        [Fact]
        public void DwaPasujaceWydaniaDajaNull()
        {
            Zapisz("d1", 51, 104, 1, new DateTime(2020, 1, 1));
            Zapisz("d2", 52, 104, 1, new DateTime(2020, 1, 2));

            // d1 and d2 differ only in id, IdProdukt and DataWydania, so both match and the lookup
            // is expected to return null rather than either row.
            Assert.Null(Produkt.PobierzProduktZBazy(104, 1, 2020, 1));
        }

        [Fact]
        public void RelacjaJestWBazieIWZbiorzeProduktu()
        {
            var produkt1 = Zapisz("a1", 41, 103, 1, new DateTime(2020, 1, 1));
            var produkt2 = Zapisz("a2", 42, 103, 2, new DateTime(2020, 1, 1));
            using (var sesja = NHibernateSessionManager.Instance.GetSession())
            using (var transakcja = sesja.BeginTransaction())
            {
                sesja.Save(new ProduktRelacja { Produkt1 = produkt1, Produkt2 = produkt2 });
                transakcja.Commit();
            }

            using (var sesja = NHibernateSessionManager.Instance.GetSession())
            {
                // The relation is found through a1, the id on its Produkt1 side; Single holds
                // because parent 103 is used by no other test.
                var relacja = ProduktRelacja.PobierzProduktRelacjaZBazy("a1", sesja).Single();
                Assert.Equal("a2", relacja.Produkt2.Id);
                // The product's relation set is keyed on the same column as the relation row.
                Assert.Same(relacja, Produkt.PobierzProduktZBazy("a2", sesja).ProduktRelacjaProdukt2.Single());
            }
        }
    }
}
