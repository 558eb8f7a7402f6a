/*
 * Holds the fixed Polish user-facing messages for activation, registration, offline licence
 * release, field validation and save-limit checks. Each message is a read-only static property,
 * and the class is abstract, so callers reach the messages through the type name only. Every
 * getter runs on each access and nothing is cached, which matters for the one message that reads
 * the program name from the settings object. Several messages join their parts with
 * System.Environment.NewLine, so their line breaks follow the running platform's convention. A few
 * messages end in a colon or a space so that further text can be joined straight onto them.
 */
namespace EWydanie.Teksty.Bledy
{
	/// <summary>
	/// Klasa Teksty dotyczące aktywacji
	/// </summary>
	public abstract class Aktywacja
	{
		public static string AktywacjaRejestrBrakUprawnienAdministratora
		{
			get { return "Brak uprawnień do utworzenia programu w haśle komputera (maszyny) lokalnego"; }
		}

		public static string ZwalnianieLicencjiRejestrBrakUprawnienAdministratora
		{
			get { return "Brak uprawnień administratora do zwolnienia licencji w trybie offline. Uruchom program na koncie użytkownika posiadającego prawa administratora."; }
		}

		/// <summary>
		/// Ends with a colon and no trailing space, so any detail a caller joins on follows the
		/// colon directly.
		/// </summary>
		public static string BladWeryfikacjaDanychAktywacji
		{
			get { return "Błąd w weryfikacji danych do aktywacji:"; }
		}

		public static string BladNiezgodnoscDanychAktywacyjnychIWartosciSecure
		{
			get { return "Niezgodność danych aktywacyjnych z wartościami pobranymi z bazy przechowywanej w parametrach rejestru"; }
		}

		public static string BladZapisDanychAktywacyjnych
		{
			get { return "Błąd w procedurze zapisywania danych aktywacji."; }
		}

		public static string BladUsuwanieDanychAktywacyjnych
		{
			get { return "Błąd w procedurze usuwania danych aktywacji."; }
		}

		public static string BladSerwerAktywacjiWeryfikacjaOtrzymanychDanych
		{
			get { return "Wystąpił błąd w weryfikacji danych otrzymanych z serwera aktywacji"; }
		}

		public static string BladWeryfikacjaAktywacjiKomercyjnej
		{
			get { return "Wystąpił błąd w weryfikacji poprawności aktywacji podczas logowania."; }
		}

		public static string BladSprawdzaniePotwierdzeniaAdresuEmail
		{
			get { return "Wystąpił błąd w sprawdzaniu potwierdzenia adresu e-mail podczas logowania."; }
		}

		/// <summary>
		/// Two sentences joined by System.Environment.NewLine, so they show on separate lines; the
		/// first part begins in lower case, unlike the other messages.
		/// </summary>
		public static string BladZadanieWeryfikacjiAdresuEmail
		{
			get { return "zły adres email"
							+ System.Environment.NewLine
							+ "Program nie weryfikuje poprawności adresu email podczas przerwanej rejestracji."; }
		}

		public static string BladNiezidentyfikowanyRodzajAktywacji
		{
			get { return "Procedura usuwania danych aktywacji - niezidentyfikowany rodzaj aktywacji."; }
		}

		public static string BladSerwerAktywacjiBrakPolaczenia
		{
			get { return "Brak połączenia z Internetem lub nie można połączyć się z serwerem - spróbuj później."; }
		}

		public static string BladSerwerAktywacjiBrakOdpowiedzi
		{
			get { return "Brak odpowiedzi z serwera - spróbuj później."; }
		}

		public static string BladRejestracjaAplikacji
		{
			get { return "Błąd podczas rejestracji aplikacji"; }
		}

		public static string BladAktywacjaAplikacji
		{
			get { return "Błąd podczas aktywacji aplikacji"; }
		}

		public static string BladRejestracjaAktywacjaAplikacji
		{
			get { return "Błąd podczas rejestracji i aktywacji aplikacji"; }
		}

		public static string BladDeaktywacjaAplikacji
		{
			get { return "Błąd podczas deaktywacji aplikacji"; }
		}

		public static string BladPrzyciskBrakAkcji
		{
			get { return "Nie wybrano żadnej akcji"; }
		}

		public static string BladAktywacjaWypelnijPole
		{
			get { return "Wypełnij wszystkie pola."; }
		}

		public static string BladAktywacjaPrawidłowoWypelnijPole
		{
			get { return "Wypełnij wszystkie pola prawidłowo."; }
		}

		public static string BladKoniecznaAkceptacjaLicencji
		{
			get { return "Akceptacja licencji jest konieczna do rejestracji programu."; }
		}

		public static string BladWymaganaZgodaPrzetwarzanie
		{
			get { return "Wymagana jest zgoda na przetwarzanie danych osobowych, celem rejestracji programu."; }
		}

		public static string BladWymaganaZgodaOtrzymywanieOdNordazo
		{
			get { return "Wymagana jest zgoda na przetwarzanie danych osobowych, celem otrzymywania informacji handlowych od Grupa NORDAZO Sp. z o.o. z siedzibą w Katowicach."; }
		}

		public static string BladWymaganaZgodaOtrzymywanieOdInni
		{
			get { return "Wymagana jest zgoda na przetwarzanie danych osobowych, celem otrzymywania informacji handlowych od innych podmiotów niż Grupa NORDAZO Sp. z o.o. z siedzibą w Katowicach."; }
		}

		public static string BladWeryfikacjaWprowadzonychDanych
		{
			get { return "Błąd w weryfikacji wprowadzanych danych."; }
		}

		public static string BladAktywacjaPobieranieInformacji
		{
			get { return "Błąd w procedurze aktywacji - pobieranie informacji o danym egzemplarzu."; }
		}

		/// <summary>
		/// Like the activation-data verification message, this ends with a colon and no space, so
		/// appended text needs its own leading space or line break.
		/// </summary>
		public static string BladSprawdzanieOgraniczeniaZapisow
		{
			get { return "Błąd w sprawdzaniu zawartości pliku ograniczającego zapisy:"; }
		}

		public static string BladZapisOgraniczeniaZapisow
		{
			get { return "Błąd w procedurze zapisu informacji ograniczających zapisy."; }
		}

		/// <summary>
		/// Reads EWydanieUstawienia.Ustawienia.NazwaProgramu on every access, so a changed program
		/// name shows up the next time this message is fetched. The string ends with
		/// Environment.NewLine, so any text appended to it starts on a new line.
		/// </summary>
		public static string BladOgraniczenieZapisu
		{
			get { return "Przekroczono liczbę zapisów dla " + EWydanieUstawienia.Ustawienia.NazwaProgramu + "."
							+ System.Environment.NewLine;
			}
		}

		/// <summary>
		/// A prompt and an explanation joined by Environment.NewLine, giving a two-line message.
		/// </summary>
		public static string BladAktywacjaEmailCiagleNiePotwierdzony
		{
			get { return "Wypełnij pole adres e-mail."
							+ System.Environment.NewLine
							+ "Nie otrzymane e-maila potwierdzającego, niestety nie będzie dostarczone najważniejsze informacje i dokumenty dotyczące e-Wydawnictwa.";
			}
		}

		/// <summary>
		/// Ends with a space so that a word appended to it stays separate, e.g. joining "Email"
		/// gives "Wypełnij pole Email". The next property is a second prefix of the same kind with
		/// different wording.
		/// </summary>
		public static string BladWeryfikacjaPolaRejestracjaPoczatek
		{
			get { return "Wypełnij pole "; }
		}

		public static string BladWeryfikacjaPolaAktywacjaPoczatek
		{
			get { return "Wypełnij prawidłowo pole "; }
		}

		/// <summary>
		/// Built from four parts with two Environment.NewLine breaks, so the message spans three
		/// lines, and the last line holds only the full stop.
		/// </summary>
		public static string BladAktywacjaWeryfikacjaNieprawidlowaLicencja
		{
			get { return "Niewłaściwa lub nieważna licencja."
							+ System.Environment.NewLine
							+ "Wprowadź nowy numer licencji lub wybierz rejestrację nowego egzemplarza "
							+ System.Environment.NewLine
							+ ".";
			}
		}
	}
}
