/*
 * Packs a file or a folder tree into a ZIP archive with SharpZipLib and extracts such archives
 * into a folder. Packing writes to a GUID-named .tmp file in Ustawienia.SciezkaTymczasowa and
 * copies it to the target. In the password variant, the characters of haslo are also written in
 * front of the archive bytes. Unpacking works on a temp copy: it strips that leading prefix if
 * present, then reads the entries with the same haslo. Each file is written under the target
 * folder unless its resolved path lies outside it. Spakuj recurses into subfolders and builds
 * backslash-separated entry names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

using EWydanieUstawienia;
using ICSharpCode.SharpZipLib.Zip;

namespace Klasy
{
	public class Pakowanie
	{
		/// <summary>
		/// Used both as the ZIP password and as the prefix written before the archive, so packing
		/// and unpacking must share this value.
		/// </summary>
		static string haslo = "u76Asd^$@$%&goau^Q^^#Qvadc^s1q9wzD$12xa[oi56*7";

		/// <summary>
		/// Pakowanie zipa z hasłem. Na początek gotowego archiwum dopisywana jest fraza z hasłem.
		/// </summary>
		/// <param name="sciezkaZrodlowa"></param>
		/// <param name="sciezkaDocelowa"></param>
		public void PackZip(string sciezkaZrodlowa, string sciezkaDocelowa)
		{
			var sciezkaKatalogu = Ustawienia.SciezkaTymczasowa;

			if (!Directory.Exists(sciezkaKatalogu))
				Directory.CreateDirectory(sciezkaKatalogu);

			// A fresh GUID name keeps concurrent calls from writing to the same temp file.
			var sciezkaTymczasowa = Path.Combine(sciezkaKatalogu, Guid.NewGuid().ToString() + ".tmp");

			try
			{
				using (var zipFile = new ZipOutputStream(File.Create(sciezkaTymczasowa)))
				{
					// Level 9 is SharpZipLib's strongest compression.
					zipFile.SetLevel(9);
					zipFile.Password = haslo;
					this.Spakuj(zipFile, sciezkaZrodlowa, string.Empty);
					// Finish writes the central directory. Close then releases the .tmp file, so
					// DodajHasloDoZipa can reopen it and overwrite it.
					zipFile.Finish();
					zipFile.Close();
					DodajHasloDoZipa(sciezkaTymczasowa);
				}
				// The prefixed archive is only copied to the target once it is complete, so a
				// failure while packing leaves no partial target file.
				var katalogi = Path.GetDirectoryName(sciezkaDocelowa);
				// Missing target folders are created, and an existing target file is overwritten. A
				// bare file name has no folder to create and goes to the current folder.
				if (string.IsNullOrEmpty(katalogi) || Directory.Exists(katalogi))
					File.Copy(sciezkaTymczasowa, sciezkaDocelowa, true);
				else
				{
					Directory.CreateDirectory(katalogi);
					File.Copy(sciezkaTymczasowa, sciezkaDocelowa, true);
				}
			}
			finally
			{
				// A failed delete is ignored, so any exception from packing or copying is the one
				// that propagates.
				try
				{
					File.Delete(sciezkaTymczasowa);
				}
				catch
				{ 
				}
			}
		}

		/// <summary>
		/// Pakowanie zipa bez hasła.
		/// </summary>
		/// <param name="sciezkaZrodlowa"></param>
		/// <param name="sciezkaDocelowa"></param>
		public void SpakujZipBezHasla(string sciezkaZrodlowa, string sciezkaDocelowa)
		{
			var sciezkaKatalogu = Ustawienia.SciezkaTymczasowa;

			if (!Directory.Exists(sciezkaKatalogu))
				Directory.CreateDirectory(sciezkaKatalogu);

			var sciezkaTymczasowa = Path.Combine(sciezkaKatalogu, Guid.NewGuid().ToString() + ".tmp");

			try
			{
				using (var zipFile = new ZipOutputStream(File.Create(sciezkaTymczasowa)))
				{
					zipFile.SetLevel(9);
					this.Spakuj(zipFile, sciezkaZrodlowa, string.Empty);
					zipFile.Finish();
					zipFile.Close();
				}
				// Target folders are handled the same way as in PackZip.
				var katalogi = Path.GetDirectoryName(sciezkaDocelowa);

				if (string.IsNullOrEmpty(katalogi) || Directory.Exists(katalogi))
					File.Copy(sciezkaTymczasowa, sciezkaDocelowa, true);
				else
				{
					Directory.CreateDirectory(katalogi);
					File.Copy(sciezkaTymczasowa, sciezkaDocelowa, true);
				}
			}
			finally
			{
				try
				{
					File.Delete(sciezkaTymczasowa);
				}
				catch
				{ 
				}
			}
		}

		/// <summary>
		/// Builds a new temp file holding haslo's characters followed by the whole archive, then
		/// copies it over the source path.
		/// </summary>
		private static void DodajHasloDoZipa(string sciezkaZrodlowa)
		{
			var sciezkaKatalogu = Ustawienia.SciezkaTymczasowa;

			string sciezkaTymczasowa = Path.Combine(sciezkaKatalogu, Guid.NewGuid().ToString() + ".tmp");

			try
			{
				using (FileStream zrodloZip = File.OpenRead(sciezkaZrodlowa))
				{
					using (BinaryReader reader = new BinaryReader(zrodloZip))
					{
						// The GUID name is new, so Append simply creates the file and starts
						// writing at offset zero.
						using (FileStream dodaneHasloStream = new FileStream(sciezkaTymczasowa, FileMode.Append, FileAccess.Write, FileShare.None))
						{
							using (BinaryWriter zapis = new BinaryWriter(dodaneHasloStream))
							{
								char[] stworzoneHaslo = haslo.ToCharArray();

								// BinaryWriter writes the char array without a length prefix,
								// using its default UTF-8 encoding.
								zapis.Write(stworzoneHaslo);

								// The whole archive is read into memory in one call and written
								// after the prefix.
								zapis.Write(reader.ReadBytes((int)reader.BaseStream.Length));
							}
						}
					}
				}
				File.Copy(sciezkaTymczasowa, sciezkaZrodlowa, true);
			}
			finally
			{
				if (File.Exists(sciezkaTymczasowa))
					File.Delete(sciezkaTymczasowa);
			}
		}

		/// <summary>
		/// Copies the file in chunks of haslo's character count and drops only the first chunk, and
		/// only when it decodes to haslo. A file without the prefix is therefore copied unchanged.
		/// </summary>
		private static void UsunHasloZeZipa(string sciezkaZrodlowa)
		{
			var sciezkaKatalogu = Ustawienia.SciezkaTymczasowa;

			string sciezkaTymczasowa = Path.Combine(sciezkaKatalogu, Guid.NewGuid().ToString() + ".tmp");

			try
			{
				using (var zrodloZip = File.OpenRead(sciezkaZrodlowa))
				{
					using (var wynikowyStream = new FileStream(sciezkaTymczasowa, FileMode.CreateNew, FileAccess.Write, FileShare.None))
					{
						using (BinaryWriter zapis = new BinaryWriter(wynikowyStream))
						{
							using (BinaryReader reader = new BinaryReader(zrodloZip))
							{
								var dlugosc = (int)reader.BaseStream.Length;
								byte[] buff;

								// The last chunk can be shorter than the others. A zero-length
								// file never enters the loop and yields an empty result.
								for (int i = 0; i < dlugosc; i += buff.Length)
								{
									buff = reader.ReadBytes(haslo.ToCharArray().Length);
									if (i == 0 && Encoding.Default.GetString(buff) == haslo)
										continue;

									zapis.Write(buff);
								}
							}
						}

					}
				}
				File.Copy(sciezkaTymczasowa, sciezkaZrodlowa, true);
			}
			finally
			{
				if (File.Exists(sciezkaTymczasowa))
					File.Delete(sciezkaTymczasowa);
			}
		}

		private void Spakuj(ZipOutputStream zipFile, string sciezka, string folderWZipie)
		{
			var bufKata = new byte[4096];
			var pathParts = string.Empty;
			var pliki = new List<string>();

			// A single file gets no entry prefix, because folderWZipie is empty on the top call.
			if (File.Exists(sciezka))
			{
				pliki.Add(sciezka);
				pathParts = Path.GetDirectoryName(sciezka);
			}
			else if (Directory.Exists(sciezka))
			{
				pliki = Directory.GetFiles(sciezka).ToList();
				pathParts = folderWZipie;
			}

			foreach (var file in pliki)
			{
				var nowyplik = string.Empty;

				if (!string.IsNullOrEmpty(folderWZipie))
					nowyplik = pathParts + @"\";

				nowyplik = nowyplik + Path.GetFileName(file);

				var entry = new ZipEntry(nowyplik);

				// Entries carry the packing time, not the source file's time; Unpack later applies
				// this time to the extracted files.
				entry.DateTime = DateTime.Now;
				zipFile.PutNextEntry(entry);

				using (FileStream fs = File.OpenRead(file))
				{
					int sourceBytes;

					// The final Read returns 0, so the loop makes one zero-byte Write and then
					// stops.
					do
					{
						sourceBytes = fs.Read(bufKata, 0, bufKata.Length);
						zipFile.Write(bufKata, 0, sourceBytes);
					}
					while (sourceBytes > 0);
				}
			}

			// A file source has no subfolders to visit.
			if (!Directory.Exists(sciezka))
				return;

			var katalogi = Directory.GetDirectories(sciezka);
			foreach (var katalog in katalogi)
			{
				// Entry names carry the whole relative folder path. With source a containing
				// b\c\x.txt, the entry is "b\c\x.txt", and the files of b get "b\". Top-level files
				// get no prefix because folderWZipie is empty there.
				Spakuj(zipFile, katalog, (string.IsNullOrEmpty(pathParts) ? string.Empty : pathParts + @"\") + Path.GetFileName(katalog));
			}
		}

		/// <summary>
		/// Returns a new GUID folder path under the temp folder. WypakujZip creates it only when it
		/// writes an entry, and Unpack does not rethrow errors, so the folder may be missing or
		/// incomplete.
		/// </summary>
		public string UnpackToTempFolder(string sciezkaZrodlowa)
		{
			var sciezkaKatalogu = Ustawienia.SciezkaTymczasowa;
			var awaryjable = Path.Combine(sciezkaKatalogu, Guid.NewGuid().ToString());
			this.Unpack(sciezkaZrodlowa, awaryjable);
			return awaryjable;
		}

		public void Unpack(string sciezkaZrodlowa, string sciezkaWynikowa)
		{
			var sciezkaKatalogu = Ustawienia.SciezkaTymczasowa;
			if (!Directory.Exists(sciezkaKatalogu))
				Directory.CreateDirectory(sciezkaKatalogu);

			var sciezkaTymczasowa = Path.Combine(sciezkaKatalogu, Guid.NewGuid().ToString() + ".tmp");

			try
			{
				// Working on a copy leaves the source archive unmodified.
				File.Copy(sciezkaZrodlowa, sciezkaTymczasowa, true);

				var attr = File.GetAttributes(sciezkaTymczasowa);
				// File.Copy carries attributes over. A read-only copy would make the overwrite in
				// UsunHasloZeZipa fail.
				File.SetAttributes(sciezkaTymczasowa, attr & ~FileAttributes.ReadOnly);

				UsunHasloZeZipa(sciezkaTymczasowa);

				using (var zIn = new ZipInputStream(File.OpenRead(sciezkaTymczasowa)))
				{
					zIn.Password = haslo;
					ZipEntry entry;
					while ((entry = zIn.GetNextEntry()) != null)
					{
						// Folder entries are skipped; folders are created from the file paths
						// instead.
						if (!entry.IsFile)
							continue;
						WypakujZip(zIn, entry, sciezkaWynikowa);
					}
				}
			}
			catch 
			{ }
			finally
			{
				if (File.Exists(sciezkaTymczasowa))
					File.Delete(sciezkaTymczasowa);
			}
		}

		private bool WypakujZip(ZipInputStream stream, ZipEntry katalogi, string sciezka)
		{
			var pliki = string.Empty;

			// A rooted name loses its root. For example, "C:\data\x.txt" has the root "C:\"
			// (length 3) removed, giving "data\x.txt".
			if (!Path.IsPathRooted(katalogi.Name))
			{
				pliki = katalogi.Name;
			}
			else
			{
				var directoryName = Path.GetPathRoot(katalogi.Name);
				directoryName = katalogi.Name.Substring(directoryName.Length);
				pliki = Path.Combine(Path.GetDirectoryName(directoryName), Path.GetFileName(katalogi.Name));
			}

			var newFullPath = Path.Combine(sciezka, pliki);

			var pelnaSciezka = Path.GetFullPath(newFullPath);

			// The entry is skipped when its resolved path is outside the target. With target
			// "out", the entry "..\x.txt" resolves beside "out" and returns false.
			if (pliki.Length != 0 && !LezyWKatalogu(sciezka, pelnaSciezka))
				return false;

			var outputDir = Path.GetDirectoryName(pelnaSciezka);

			if (!Directory.Exists(outputDir))
			{
				try
				{
					Directory.CreateDirectory(outputDir);
				}
				catch
				{
					return false;
				}
			}

			// An empty name creates the folder only and writes no file.
			if (pliki.Length == 0)
				return true;

			using (var streamWriter = File.Create(newFullPath))
			{
				byte[] buff = new byte[4096];
				// i starts at 1 so the loop body runs once. Reading stops after Read returns 0.
				for (int i = 1; i > 0;)
				{
					i = stream.Read(buff, 0, buff.Length);
					streamWriter.Write(buff, 0, i);
				}
			}
			File.SetLastWriteTime(newFullPath, katalogi.DateTime);
			return true;
		}

		private static bool LezyWKatalogu(string katalog, string pelnaSciezka)
		{
			// An empty folder means the current folder. The trailing separator stops "C:\out" from
			// matching "C:\outer\x.txt", and the comparison ignores case.
			var baza = Path.GetFullPath(string.IsNullOrEmpty(katalog) ? "." : katalog);
			if (!baza.EndsWith(Path.DirectorySeparatorChar.ToString()))
				baza += Path.DirectorySeparatorChar;
			return pelnaSciezka.StartsWith(baza, StringComparison.OrdinalIgnoreCase);
		}
	}
}
