/*
 * Saves and loads a single user setting, the publication location, as XML. ToObject reads it from
 * a given path, or returns a new instance set to Ustawienia.KatalogMojeDokumenty when the
 * directory or file is missing. ToXML writes to a temporary file first, then copies that file over
 * the target, creating the target directory if needed.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using EWydanieUstawienia;

namespace EWydanie.Konfiguracja
{
    public class KonfiguracjaUzytkownika
    {
        public String lokalizacjaPublikacji { get; set; }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances when
        /// reading the file.
        /// </summary>
        public KonfiguracjaUzytkownika() { }
        public KonfiguracjaUzytkownika(String _lokalizacjaPublikacji)
        {
            lokalizacjaPublikacji = _lokalizacjaPublikacji;
        }

        public static KonfiguracjaUzytkownika ToObject(String sciezka)
        {
            if (!Directory.Exists(Path.GetDirectoryName(sciezka)) || (!File.Exists(sciezka)))
            {
                return new KonfiguracjaUzytkownika(Ustawienia.KatalogMojeDokumenty);
            }
            else
            {
                XmlSerializer reader = new XmlSerializer(typeof(KonfiguracjaUzytkownika));
                using StreamReader file = new StreamReader(sciezka);
                KonfiguracjaUzytkownika overview = (KonfiguracjaUzytkownika)reader.Deserialize(file);
                file.Close();
                return overview;
            }
        }

        public static void ToXML(KonfiguracjaUzytkownika konfiguracja, String sciezka)
        {
            // Each call gets its own temporary file name from a new GUID.
            String sciezkaTmp = Path.Combine((String)Ustawienia.SciezkaTymczasowa,
                Guid.NewGuid().ToString() + EWydanieUstawienia.Ustawienia.RozszerzenieXml);
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(sciezka)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(sciezka));
                }
                TextWriter writer = null;
                try
                {
                    writer = new StreamWriter(sciezkaTmp);
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(KonfiguracjaUzytkownika));
                    xmlSerializer.Serialize(writer, konfiguracja);

                    writer.Close();
                    // The copy runs only after the writer is closed, so the target is overwritten
                    // only with complete output. If serialization fails, the existing file is left
                    // as it was.
                    File.Copy(sciezkaTmp, sciezka, true);
                }
                finally
                {
                    if (writer != null)
                        writer.Dispose();
                }
            }
            finally
            {
                try
                {
                    // The temporary file is deleted whether or not the save succeeded. Any error
                    // from deleting it is ignored, so it cannot hide an earlier exception.
                    File.Delete(sciezkaTmp);
                }
                catch
                {
                }
            }
        }
    }
}
