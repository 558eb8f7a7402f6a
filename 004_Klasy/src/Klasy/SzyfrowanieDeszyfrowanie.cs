/*
 * Encrypts and decrypts whole files, Base64 text, serialized Produkt objects and images with AES.
 * Every path goes through Zaszyfruj and Odszyfruj, which build a fresh Aes object from the
 * password in UtworzAes on each call. Each encrypted buffer starts with its own IV, so decrypting
 * needs only the password. Input is always read fully into memory. Only DeszyfrujProdukt turns
 * failures into null; the other methods let exceptions reach the caller.
 */
using System;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using EWydanieBaza.Entities;

namespace Klasy
{
    /// <summary>
    /// Szyfrowanie plików i tekstów publikacji: AES (CBC, PKCS7) z kluczem SHA-256 z hasła.
    /// Zaszyfrowany plik to losowy wektor IV (16 bajtów), po nim szyfrogram.
    /// </summary>
    public static class SzyfrowanieDeszyfrowanie
    {
        /// <summary>
        /// Domyślne hasło szyfrowania (paczki z serwera, produkt inicjacyjny, plik klucza).
        /// </summary>
        public static string getPasswordSzyfrowanie()
        {
            return TekstyProject.Stale.Liczba;
        }

        /// <summary>
        /// Przedrostek hasła publikacji w bibliotece (po nim klucz aktywacji).
        /// </summary>
        public static string getPasswordPrzedrostek()
        {
            // Integer division keeps the first half, rounded down; a 9-character string would give
            // its first 4 characters.
            return TekstyProject.Stale.Liczba.Substring(0, TekstyProject.Stale.Liczba.Length / 2);
        }

        public static void Szyfruj(string plikWe, string plikWy, string haslo)
        {
            File.WriteAllBytes(plikWy, Zaszyfruj(File.ReadAllBytes(plikWe), haslo));
        }

        public static void DeszyfrujISzyfruj(string plikWe, string plikWy, string hasloDeszyfr, string hasloSzyfr)
        {
            // A new random IV is used, so the output differs from the input even when both
            // passwords are equal. If decryption throws, nothing is written.
            File.WriteAllBytes(plikWy, Zaszyfruj(Odszyfruj(File.ReadAllBytes(plikWe), hasloDeszyfr), hasloSzyfr));
        }

        /// <summary>
        /// Zwraca null, gdy pliku nie ma albo nie daje się go odszyfrować.
        /// </summary>
        public static Produkt DeszyfrujProdukt(string plik, string haslo)
        {
            // A missing file, a wrong password, a too-short file and XML that is not a Produkt all
            // end in the catch alike.
            try
            {
                using (var strumien = new MemoryStream(Odszyfruj(File.ReadAllBytes(plik), haslo)))
                {
                    return (Produkt)new XmlSerializer(typeof(Produkt)).Deserialize(strumien);
                }
            }
            catch
            {
                return null;
            }
        }

        public static Image DeszyfrujZdjecie(string plik, string haslo)
        {
            // The stream must stay open for the lifetime of the image.
            return Image.FromStream(new MemoryStream(Odszyfruj(File.ReadAllBytes(plik), haslo)));
        }

        public static string SzyfrujTekst(string tekst, string haslo)
        {
            // Example: 5 UTF-8 bytes pad to 16, and with the 16-byte IV that makes 32 bytes, which
            // Base64 writes as 44 characters.
            return Convert.ToBase64String(Zaszyfruj(Encoding.UTF8.GetBytes(tekst), haslo));
        }

        public static string DeszyfrujTekst(string tekst, string haslo)
        {
            return Encoding.UTF8.GetString(Odszyfruj(Convert.FromBase64String(tekst.Trim()), haslo));
        }

        private static Aes UtworzAes(string haslo)
        {
            var aes = Aes.Create();
            using (var sha = SHA256.Create())
            {
                // SHA-256 turns a password of any length into exactly 32 bytes, so the key is
                // always AES-256.
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(haslo));
            }
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            return aes;
        }

        private static byte[] Zaszyfruj(byte[] dane, string haslo)
        {
            using (var aes = UtworzAes(haslo))
            {
                aes.GenerateIV();
                using (var szyfrator = aes.CreateEncryptor())
                {
                    // PKCS7 always adds 1 to 16 bytes: 20 input bytes give 32, and 16 bytes give
                    // 32 too.
                    var szyfrogram = szyfrator.TransformFinalBlock(dane, 0, dane.Length);
                    var wynik = new byte[aes.IV.Length + szyfrogram.Length];
                    Buffer.BlockCopy(aes.IV, 0, wynik, 0, aes.IV.Length);
                    Buffer.BlockCopy(szyfrogram, 0, wynik, aes.IV.Length, szyfrogram.Length);
                    return wynik;
                }
            }
        }

        private static byte[] Odszyfruj(byte[] dane, string haslo)
        {
            using (var aes = UtworzAes(haslo))
            {
                // BlockSize is 128 bits, so the IV is the first 16 bytes, just as Zaszyfruj wrote
                // it.
                var iv = new byte[aes.BlockSize / 8];
                // Input too short to hold an IV fails with the same exception type that a wrong
                // password causes.
                if (dane.Length < iv.Length)
                    throw new CryptographicException();
                Buffer.BlockCopy(dane, 0, iv, 0, iv.Length);
                aes.IV = iv;
                using (var deszyfrator = aes.CreateDecryptor())
                {
                    // Decrypts everything after the IV and strips the padding. A wrong password,
                    // or a remainder that is not a multiple of 16 bytes, normally throws
                    // CryptographicException.
                    return deszyfrator.TransformFinalBlock(dane, iv.Length, dane.Length - iv.Length);
                }
            }
        }
    }
}
