// Stand-in for the two SOAP 1.1 web services the program calls and for the files they point at:
// the activation service (contract AktywacjaWebService.AppRegPortType), a licence server that refuses
// every operation, and the publications service (contract EWydanieWebService.NordazoEWydaniePortType),
// which answers from a catalogue folder: katalog.xml (a list of EWydanieWebService.Produkt written by
// XmlSerializer; none means an empty catalogue) with the package files named in Sciezka beside it, and each
// cover under the package's name with the extension .jpg. Every file in the folder is also served by plain GET.
// Start: mono Serwer.exe <port> <catalogue folder>   (listens on 127.0.0.1 only)
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace Serwer
{
    internal static class Program
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static string _katalog;

        private static void Main(string[] args)
        {
            _katalog = Path.GetFullPath(args[1]);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[0]) + "/");
            listener.Start();
            Console.WriteLine("Serwer: http://127.0.0.1:" + args[0] + "/, katalog " + _katalog);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Obsluz(context));
            }
        }

        private static void Obsluz(HttpListenerContext context)
        {
            try
            {
                if (context.Request.HttpMethod == "POST")
                    Odpowiedz(context, 200, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(Soap11(context)));
                else
                {
                    string plik = Path.Combine(_katalog, Path.GetFileName(Uri.UnescapeDataString(context.Request.Url.AbsolutePath)));
                    if (File.Exists(plik))
                        Odpowiedz(context, 200, "application/octet-stream", File.ReadAllBytes(plik));
                    else if (Path.HasExtension(plik))
                        Odpowiedz(context, 404, "text/plain", Encoding.UTF8.GetBytes("Brak pliku."));
                    else
                        Odpowiedz(context, 200, "text/plain", Encoding.UTF8.GetBytes("Serwer zastępczy."));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                Odpowiedz(context, 500, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(new XDocument(Koperta(new XElement(Soap + "Fault",
                    new XElement("faultcode", "s:Server"), new XElement("faultstring", ex.Message)))).ToString()));
            }
        }

        private static void Odpowiedz(HttpListenerContext context, int kod, string typ, byte[] tresc)
        {
            context.Response.StatusCode = kod;
            context.Response.ContentType = typ;
            context.Response.ContentLength64 = tresc.Length;
            context.Response.OutputStream.Write(tresc, 0, tresc.Length);
            context.Response.Close();
        }

        private static XElement Koperta(XElement tresc)
        {
            return new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap), new XElement(Soap + "Body", tresc));
        }

        /// <summary>Every operation has the action urn:s: dispatch on the element inside the Body.</summary>
        private static string Soap11(HttpListenerContext context)
        {
            XElement zadanie = XDocument.Load(context.Request.InputStream).Descendants(Soap + "Body").Elements().First();
            XNamespace ns = zadanie.Name.Namespace;
            string operacja = zadanie.Name.LocalName;
            string adres = "http://" + context.Request.Url.Authority + "/";
            XElement czesc;
            switch (operacja)
            {
                case "PobierzPublikacjeInfo":
                    czesc = Publikacja(zadanie, adres, false);
                    break;
                case "PobierzPublikacjeInfoZOkladka":
                    czesc = Publikacja(zadanie, adres, true);
                    break;
                case "PobierzListePublikacjiInfo":
                case "PobierzListePublikacjiInfoOkladki":
                case "PobierzListePublikacjiInfoOkladkiMax":
                    czesc = Lista(zadanie, adres, operacja != "PobierzListePublikacjiInfo");
                    break;
                case "DataTestowa":
                    throw new InvalidOperationException("Serwer zastępczy nie podaje daty.");
                default:
                    // The licence server: every activation operation is refused, no key and no licence is given.
                    czesc = new XElement(operacja == "RodzajKontaPobierz" ? "RodzajKonta"
                        : operacja == "WyswietlDaneLogowania" ? "WyswietlDaneLogowania"
                        : operacja == "WyslijKodAktywacyjny" || operacja == "PrzypomnijNazweUzytkownika" ? "KomunikatStatus"
                        : "komunikatAktywacja",
                        new XElement("Status", "false"), new XElement("TrescKomunikatu", "Serwer zastępczy nie aktywuje programu."));
                    break;
            }
            // The Mono WCF client reads the response part and its fields qualified in the contract namespace.
            foreach (XElement e in czesc.DescendantsAndSelf())
                e.Name = ns + e.Name.LocalName;
            return new XDocument(Koperta(new XElement(ns + (operacja + "Response"), czesc))).ToString();
        }

        private static string Wartosc(XElement e, string nazwa)
        {
            XElement w = e.Elements().FirstOrDefault(x => x.Name.LocalName == nazwa);
            return w == null ? "" : w.Value;
        }

        private static bool Rowne(XElement produkt, string nazwa, XElement zadanie, string parametr)
        {
            return Wartosc(produkt, nazwa) == Wartosc(zadanie, parametr);
        }

        private static int Numer(XElement produkt)
        {
            return int.Parse(Wartosc(produkt, "NumerWRoku"));
        }

        private static XElement[] Katalog()
        {
            string plik = Path.Combine(_katalog, "katalog.xml");
            return File.Exists(plik) ? XDocument.Load(plik).Root.Elements().ToArray() : new XElement[0];
        }

        /// <summary>A copy of the catalogue record with Sciezka at this server's URL of its package or cover.</summary>
        private static XElement Kopia(XElement produkt, string adres, bool okladka)
        {
            XElement kopia = new XElement(produkt);
            foreach (XElement p in kopia.DescendantsAndSelf().Where(x => x.Name.LocalName == "Produkt"))
            {
                string plik = Wartosc(p, "Sciezka");
                p.SetElementValue("Sciezka", adres + Uri.EscapeDataString(okladka ? Path.ChangeExtension(plik, ".jpg") : plik));
            }
            if (kopia.Element("PowiazaneProdukty") == null)
                kopia.Add(new XElement("PowiazaneProdukty"));
            return kopia;
        }

        private static XElement Publikacja(XElement zadanie, string adres, bool okladka)
        {
            string id = Wartosc(zadanie, "id");
            string numer = Wartosc(zadanie, "numerWRoku");
            XElement produkt = Katalog()
                .Where(p => (id != "" && Wartosc(p, "Id") == id) || (Rowne(p, "IdProduktRodzic", zadanie, "idProduktRodzic") && Rowne(p, "Rok", zadanie, "rok")
                    && (okladka ? Rowne(p, "IdTyp", zadanie, "idTyp") && (numer == "0" || Wartosc(p, "NumerWRoku") == numer) : Wartosc(p, "NumerWRoku") == numer)))
                .OrderByDescending(Numer).FirstOrDefault();
            if (produkt == null)
                return new XElement("komunikatEWydanie", new XElement("Status", "false"), new XElement("PublikacjaInfo", new XElement("PowiazaneProdukty")),
                    new XElement("TrescKomunikatu", "Brak publikacji w katalogu."), new XElement("NaglowekKomunikatu", "Publikacja"), new XElement("KodBledu", "1"));
            return new XElement("komunikatEWydanie", new XElement("Status", "true"), new XElement("PublikacjaInfo", Kopia(produkt, adres, okladka).Elements()));
        }

        private static XElement Lista(XElement zadanie, string adres, bool okladka)
        {
            string idProdukt = Wartosc(zadanie, "idProdukt");
            XElement[] lista = Katalog().Where(p => Rowne(p, "Rok", zadanie, "rok")
                && (idProdukt == "" ? true : Wartosc(p, "IdProduktRodzic") == idProdukt || Wartosc(p, "IdProdukt") == idProdukt)).ToArray();
            if (idProdukt == "")
                lista = lista.GroupBy(p => Wartosc(p, "IdProduktRodzic")).Select(g => g.OrderByDescending(Numer).First()).ToArray();
            if (lista.Length == 0)
                return new XElement("komunikatEWydanieLista", new XElement("Status", "false"),
                    new XElement("TrescKomunikatu", "Brak publikacji w katalogu."), new XElement("KodBledu", "1"));
            return new XElement("komunikatEWydanieLista", new XElement("Status", "true"),
                new XElement("PublikacjaInfoLista", lista.Select(p => Kopia(p, adres, okladka))));
        }
    }
}
