using System;
using System.Net;

namespace EWydanieMechanizmy
{
    /// <summary>
    /// Sprawdzanie, czy adres odpowiada na zapytanie HTTP.
    /// </summary>
    public static class InternetConnection
    {
        private static HttpWebRequest zapytanie;

        /// <summary>
        /// Prawda, gdy serwer pod adresem odpowiedział (również kodem błędu HTTP).
        /// </summary>
        public static bool SprawdzPolaczenie(string adres)
        {
            try
            {
                var nowe = (HttpWebRequest)WebRequest.Create(adres);
                nowe.Method = "GET";
                nowe.Timeout = 10000;
                zapytanie = nowe;
                using (nowe.GetResponse())
                {
                    return true;
                }
            }
            catch (WebException ex)
            {
                if (ex.Response != null)
                {
                    ex.Response.Close();
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                zapytanie = null;
            }
        }

        /// <summary>
        /// Przerywa trwające sprawdzanie połączenia.
        /// </summary>
        public static void AbortGetWebRequest()
        {
            var trwajace = zapytanie;
            if (trwajace != null)
                trwajace.Abort();
        }
    }
}
