using System.Reflection;

namespace AssemblyInfoProject
{
    /// <summary>
    /// Odczytuje informacje o zestawie z jego atrybutów.
    /// </summary>
    public class AssemblyInfoClass
    {
        /// <summary>
        /// An absent attribute leaves its matching property null instead of throwing; the assembly
        /// version comes from the assembly name and is the only value read without a null check.
        /// </summary>
        public AssemblyInfoElement Info(Assembly assembly)
        {
            AssemblyProductAttribute produkt = assembly.GetCustomAttribute<AssemblyProductAttribute>();
            AssemblyFileVersionAttribute wersjaPliku = assembly.GetCustomAttribute<AssemblyFileVersionAttribute>();
            AssemblyTitleAttribute tytul = assembly.GetCustomAttribute<AssemblyTitleAttribute>();
            AssemblyCompanyAttribute firma = assembly.GetCustomAttribute<AssemblyCompanyAttribute>();
            AssemblyCopyrightAttribute prawa = assembly.GetCustomAttribute<AssemblyCopyrightAttribute>();
            return new AssemblyInfoElement
            {
                AssemblyVersion = assembly.GetName().Version.ToString(),
                AssemblyFileVersion = wersjaPliku == null ? null : wersjaPliku.Version,
                AssemblyProduct = produkt == null ? null : produkt.Product,
                AssemblyTitle = tytul == null ? null : tytul.Title,
                AssemblyCompany = firma == null ? null : firma.Company,
                AssemblyCopyright = prawa == null ? null : prawa.Copyright
            };
        }
    }
}
