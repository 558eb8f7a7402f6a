/*
 * Carries an installer outcome as a boolean error flag plus a path, through plain get/set
 * properties. The two values are independent: setting Error does not clear Sciezka or require it.
 * Unlike AktualizacjaInfo, the error is a flag rather than message text. The constructor calls
 * RuntimeSupport.RuntimeInitializer.Initialize.
 */
using System;

namespace EWydanie.Aktualizacja
{    
    public class InstallerInfo
    {
        private bool error;
        private string sciezka;

        public Boolean Error
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return error; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { error = value; }

        }
        public string Sciezka
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return sciezka; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { sciezka = value; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public InstallerInfo()
        {
			RuntimeSupport.RuntimeInitializer.Initialize();
        }
    }
}
