/*
 * Runs update work on one background thread at a time. That work is either a version check, which
 * reads an XML-serialized AktualizacjaInfo from a web address, or an installer download into the
 * temp folder. Results go back to a window through Invoke or BeginInvoke. Two ManualResetEvents
 * are shared with the worker: StopThread sets _kill, and the worker polls it through
 * ProcessKillThread between steps. On seeing it, the worker sets _signal so StopThread can stop
 * waiting.
 */
#region using directives

using System;
using System.Threading;
using System.Net;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Reflection;
using EWydanie.Okna;
using EWydanie;
using EWydanie.Teksty;
using EWydanieMechanizmy;

#endregion using directives

namespace EWydanie.Aktualizacja
{
   /// <summary>
   /// Klasa odpowiedzialna za aktualizację programu
   /// </summary>
   public class AktualizacjaAplikacji
   {
      #region Pola

      /// <summary>
      /// Signature used to run the window's OnCheckForUpdateFinished on its own thread; the info
      /// passed may be null when a check was already running.
      /// </summary>
      public delegate void DelegateCheckForUpdateFinished(AktualizacjaInfo info);

      /// <summary>
      /// Signature used to hand the download result to the window.
      /// </summary>
      public delegate void DelegateDownloadInstallerFinished(InstallerInfo info);

      /// <summary>
      /// Only one of this and _oknoGlowne is non-null, depending on the constructor; ZwrocInfo
      /// chooses its target by which one is set.
      /// </summary>
      private readonly OknoAktualizacjaAplikacji _okno;

      private readonly OknoGlowne _oknoGlowne;

      /// <summary>
      /// Stop request: set by StopThread and reset before each new worker starts, so a request
      /// aimed at an earlier run cannot cancel the next one.
      /// </summary>
      private readonly ManualResetEvent _kill;

      /// <summary>
      /// Set by the worker once it has noticed _kill, acknowledging the stop to StopThread.
      /// </summary>
      private readonly ManualResetEvent _signal;

      /// <summary>
      /// Current worker; a new one is started only when this is null or no longer alive.
      /// </summary>
      private Thread _thread;

      /// <summary>
      /// Address the version description is read from in sprawdzDostepnaWersje.
      /// </summary>
      private string _DostepnaWersjaAdres;

      /// <summary>
      /// Passed to InternetConnection.SprawdzPolaczenie before the version address is opened.
      /// </summary>
      private string _CommandLine;

      #endregion

      #region Właściwości

      /// <summary>
      /// Pobiera wersję obecnie działającego programu.
      /// </summary>
      public static Version AktualnaWersja
      {
          get
          {
              return Assembly.GetEntryAssembly().GetName().Version;
          }
      }


      #endregion Właściwości

      #region Konstruktor

      /// <summary>
      /// Konstruktor
      /// </summary>
      public AktualizacjaAplikacji(OknoAktualizacjaAplikacji okno)
      {
          this._DostepnaWersjaAdres = "";
          this._CommandLine = "";
          _okno = okno;
          _oknoGlowne = null;
          this._kill = new ManualResetEvent(false);
          this._signal = new ManualResetEvent(false);
      }

      /// <summary>
      /// Konstruktor
      /// </summary>
      public AktualizacjaAplikacji(OknoGlowne okno)
      {
          this._DostepnaWersjaAdres = "";
          this._CommandLine = "";
          _okno = null;
          _oknoGlowne = okno;
          this._kill = new ManualResetEvent(false);
          this._signal = new ManualResetEvent(false);
      }
      #endregion Konstruktor

      #region Metody

      /// <summary>
      /// Starts the download on a new thread unless a worker is still alive, in which case the call
      /// does nothing and no callback follows.
      /// </summary>
      public void PobieranieAktualizacji(AktualizacjaInfo aktualizacjaInfo)
      {
          if (_thread == null || !_thread.IsAlive)
          {
              var ts = new ThreadStart(() => PobierzInstalator(aktualizacjaInfo));
              _thread = new Thread(ts);
              // Events are cleared before Start so the new worker cannot see a stop meant for a
              // previous one.
              _kill.Reset();
              _signal.Reset();
              _thread.Start();
          }
      }

      /// <summary>
      /// Sprawdza dostępne wersje aktualizacji oprogramowania.
      /// </summary>
      public void SprawdzDostepnaWersje()
      {
          if (_thread == null || !_thread.IsAlive)
          {
              _thread = new Thread(sprawdzDostepnaWersje);
              _kill.Reset();
              _signal.Reset();
              _thread.Start();
          }
          else
          {
              // While a worker is busy, the window still gets its callback, but with null instead
              // of a result.
              ZwrocInfo(null);
          }
      }

      /// <summary>
      /// Metoda sprawdzania dostępnej wersji oprogramowania.
      /// </summary>
      private void sprawdzDostepnaWersje()
      {
          // Default object returned with only Blad filled when there is no connection or any step
          // throws.
          AktualizacjaInfo info = new AktualizacjaInfo();

          TextReader textReader = null;
          Stream stream = null;

          try
          {
              if (InternetConnection.SprawdzPolaczenie(_CommandLine))
              {
                  stream = new WebClient().OpenRead(_DostepnaWersjaAdres);

                  var xmlSerializer = new XmlSerializer(typeof(AktualizacjaInfo));
                  textReader = new StreamReader(stream);

                  info = xmlSerializer.Deserialize(textReader) as AktualizacjaInfo;
              }
              else
              {
                  info.Blad = TekstyProject.Bledy.Inne.BladPolaczenieInternetoweOgolny;
              }
          }

          catch (Exception)
          {
              // Any failure opening, reading or parsing the response is reported by setting the
              // error text.
              info.Blad = EWydanie.Teksty.Bledy.Aktualizacja.BladSprawdzanieAktualizacji;
          }
          finally
          {
              // The reader is closed before the stream it wraps.
              if (textReader != null)
              {
                  textReader.Close();
              }
              if (stream != null)
              {
                  stream.Close();
              }
          }

          ZwrocInfo(info);
      }

      /// <summary>
      /// Metoda delegująca do wątku głównego informację o zakończeniu sprawdzania wersji.
      /// </summary>
      /// <param name="info">Informacja na temat dostępnej aktualizacji.</param>
      private void ZwrocInfo(AktualizacjaInfo info)
      {

          if (_okno != null)
          {
              // Invoke blocks the worker until the window's handler has returned.
              _okno.Invoke(new DelegateCheckForUpdateFinished(_okno.OnCheckForUpdateFinished), new object[] { info });
          }
          else if (_oknoGlowne != null)
          {
              try
              {
                  // Exceptions from invoking the main window are swallowed here, unlike in the
                  // branch above.
                  _oknoGlowne.Invoke(new DelegateCheckForUpdateFinished(_oknoGlowne.OnCheckForUpdateFinished), new object[] { info });
              }
              catch
              {
              }
          }
          else
          {
              return;
          }
      }

      /// <summary>
      /// Pobiera określony zasób internetowy i zapisuje go w pliku tymczasowym.
      /// </summary>
      /// <param name="aktualizacjaInfo">informacje o pobieranym pliku</param>
      private void PobierzInstalator(AktualizacjaInfo aktualizacjaInfo)
      {
          // Checking before any network work lets a stop that arrived right after Start end the
          // thread at once.
          if (ProcessKillThread())
          {
              //Wyłączenie się wywołanego wątku
              return;
          }

          string fpath = string.Empty;
          InstallerInfo installerInfo = new InstallerInfo();

          try
          {
              // Sciezka must parse as an absolute URI; otherwise the constructor throws and the
              // catch reports Error.
              Uri url = new Uri(aktualizacjaInfo.Sciezka);

              // The name and extension come from the URL path; for example, ".../setup.exe" gives
              // "setup" and ".exe".
              string fileName = Path.GetFileNameWithoutExtension(url.LocalPath);

              string extension = Path.GetExtension(url.LocalPath);

              // The response, its stream and the output file are closed on every way out of this
              // block, so a cancelled or failed download leaves no open handle and no locked file.
              using WebResponse webResponse = WebRequest.Create(url).GetResponse();

              int totalBytes = 0;

              // Looks for a response header whose name matches the application name, ignoring
              // case, and parses its value as the expected byte count. Values that fail to parse
              // are skipped, leaving totalBytes at 0, which means read until the stream ends.
              for (int i = 0; i < webResponse.Headers.Count; i++)
              {
                  try
                  {
                      string s = webResponse.Headers.Get(i);

                      if (webResponse.Headers.GetKey(i).ToLower() == Teksty.Nazwy.Aplikacja.NazwaAplikacji.ToLower())
                      {
                          totalBytes = Convert.ToInt32(s);
                      }
                  }
                  catch (Exception)
                  {
                  }
              }

              if (ProcessKillThread())
              {
                  //Wyłączenie się wywołanego wątku
                  return;
              }

              fpath = Path.Combine(Path.GetTempPath(), fileName + extension);

              // The old file is deleted if possible. If it survives, a random name is used
              // instead: GetRandomFileName's dot becomes an underscore, so "abcd1234.xyz" with
              // ".exe" gives "abcd1234_xyz.exe".
              if (File.Exists(fpath))
              {
                  try
                  {
                      File.Delete(fpath);
                  }
                  catch
                  {
                  }

                  if (File.Exists(fpath))
                  {
                      string nameRndPart = Path.GetRandomFileName().Replace('.', '_');
                      nameRndPart += extension;
                      fpath = Path.Combine(Path.GetTempPath(), nameRndPart);
                  }
              }

              using Stream inputStream = webResponse.GetResponseStream();

              // Counts bytes already written to the file.
              int bytesToRead = 0;
              byte[] buffer = new byte[8192];
              using FileStream outStream = new FileStream(fpath, FileMode.CreateNew);

              while (true)
              {
                  // With a known length, the loop ends once that many bytes have been copied.
                  if (totalBytes != 0 && bytesToRead >= totalBytes)
                  {
                      break;
                  }

                  int size = 8192;
                  // The last read is capped to what remains; for example, with totalBytes 20000
                  // and 16384 copied, size becomes 3616.
                  if (totalBytes != 0 && (bytesToRead + size) > totalBytes)
                  {
                      size = totalBytes - bytesToRead;
                  }

                  // Read may return fewer bytes than requested, and 0 marks the end of the
                  // response.
                  int fileBytes = inputStream.Read(buffer, 0, size);

                  if (fileBytes > 0)
                  {
                      outStream.Write(buffer, 0, fileBytes);
                  }
                  else
                  {
                      break;
                  }

                  // The stop request is polled after every chunk; returning here skips the
                  // callback entirely.
                  if (ProcessKillThread())
                  {
                      //Wyłączenie się wywołanego wątku
                      return;
                  }

                  bytesToRead += fileBytes;
              }

              //Zamykanie zapisywania pliku
              outStream.Close();

              inputStream.Close();

              // The path is recorded only after the copy loop has finished without exception.
              installerInfo.Sciezka = fpath;
          }
          catch
          {
              installerInfo.Error = true;

              // fpath is still empty if the failure happened before a target path was chosen, so
              // there is nothing to delete.
              if (fpath.Length > 0)
              {
                  try
                  {
                      File.Delete(fpath);
                  }
                  catch
                  {
                  }
              }
          }

          // A stopped worker reports nothing. BeginInvoke queues the callback without waiting for
          // it, and only _okno is used here.
          if (!ProcessKillThread())
          {
              _okno.BeginInvoke(new DelegateDownloadInstallerFinished(_okno.OnDownloadInstallerinished), new object[] { installerInfo });
          }
      }

      /// <summary>
      /// Zatrzymywanie wątków w programie
      /// </summary>
      public void StopThread()
      {
          if (_thread != null)
          {
              if (_thread.IsAlive)
              {
                  // After setting _kill, this waits up to 100 ms at a time for _signal and calls
                  // Exe.CzekajNaWykonanieOperacji between waits. It stops once the worker
                  // acknowledges or the thread ends.
                  _kill.Set();

                  WaitHandle[] waitHandles = new WaitHandle[]{
            _signal
        };

                  while (_thread.IsAlive)
                  {
                      if (WaitHandle.WaitAll(waitHandles, 100, true))
                      {
                          break;
                      }

                      Exe.CzekajNaWykonanieOperacji();
                  }
              }
          }
      }

      /// <summary>
      /// Metoda sprawdza wartość obiektu <code>ManualResetEvent</code>. 
      /// Jeżeli jest ustawiony, sygnalizuje zakończenie wątku i zwraca true.
      /// </summary>
      private bool ProcessKillThread()
      {
          // A zero timeout polls the event without blocking the worker.
          if (_kill.WaitOne(0, true))
          {
              // Setting _signal releases the wait loop in StopThread.
              _signal.Set();
              return true;
          }
          return false;
      }
      #endregion Metody
   }
}
