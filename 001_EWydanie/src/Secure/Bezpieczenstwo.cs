using System.Security.Cryptography;
using System.Text;

namespace EWydanie.Secure
{
    /// <summary>
    /// Szyfrowanie danych zapisywanych w rejestrze (DPAPI) i skrót tekstu
    /// </summary>
    public class Bezpieczenstwo
    {
        public byte[] Zaszyfruj(byte[] dane, DataProtectionScope zakres)
        {
            return ProtectedData.Protect(dane, null, zakres);
        }

        public byte[] Odszyfruj(byte[] dane, DataProtectionScope zakres)
        {
            return ProtectedData.Unprotect(dane, null, zakres);
        }

        /// <summary>
        /// Skrót SHA-256 tekstu zapisanego w UTF-8
        /// </summary>
        public static byte[] iWark6HNlb(string tekst)
        {
            using (var sha = SHA256.Create())
                return sha.ComputeHash(Encoding.UTF8.GetBytes(tekst ?? string.Empty));
        }
    }
}
