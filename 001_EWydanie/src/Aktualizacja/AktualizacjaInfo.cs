/*
 * Holds an update's version as four separate text parts, together with a path and an error
 * message, and derives a Version object and an error flag from them. NumerWersji joins the parts
 * with a separator taken from XJNb0Ws1IPHr1BIsjP.xXt8EncJs52fZmINi8.YHaUUFpp1a(10948) and parses
 * the result. It yields null while any part is null or empty. JestBlad treats a blank message as
 * no error. The constructor calls RuntimeSupport.RuntimeInitializer.Initialize.
 */
using System;

namespace EWydanie.Aktualizacja
{
	public class AktualizacjaInfo
	{
		/// <summary>
		/// The version parts are kept as strings, so nothing checks that they are numeric until
		/// NumerWersji parses them.
		/// </summary>
		private string major;
		private string minor;
		private string build;
		private string revision;
		private string sciezka;
		/// <summary>
		/// Error text. JestBlad derives the error state from it, so there is no separate flag to
		/// keep in sync.
		/// </summary>
		private string blad;

		public string Major
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get	{ return major; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set	{ major = value; }
		}

		public string Minor
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get	{ return minor; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set	{ minor = value; }
		}

		public string Build
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get	{ return build; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set	{ build = value; }
		}

		public string Revision
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get	{ return revision; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set	{ revision = value; }
		}

		public string Sciezka
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get	{ return sciezka; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set	{ sciezka = value; }
		}

		public Version NumerWersji
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Only null or empty parts are caught here. A part such as "x" still reaches the
				// Version parser, which throws instead of returning null.
				if (string.IsNullOrEmpty(Major) || string.IsNullOrEmpty(Minor) || string.IsNullOrEmpty(Build) || string.IsNullOrEmpty(Revision))
				{
					return null;
				}

				// With the parts "1", "2", "3" and "4", Join places the separator between each
				// pair and Version parses the four-part string. Whether parsing succeeds depends
				// on that separator matching what Version accepts.
				return new Version(string.Join(XJNb0Ws1IPHr1BIsjP.xXt8EncJs52fZmINi8.YHaUUFpp1a(10948), new string[] { Major, Minor, Build, Revision }));
			}
		}

		public string Blad
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get	{ return blad; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set	{ blad = value; }
		}

		public bool JestBlad
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Trim makes whitespace-only text count as no error. Null gives false, "   " trims
				// to length 0 and gives false, and " x " gives true.
				return (Blad != null && Blad.Trim().Length > 0);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AktualizacjaInfo()
		{
			RuntimeSupport.RuntimeInitializer.Initialize();
		}
	}
}
