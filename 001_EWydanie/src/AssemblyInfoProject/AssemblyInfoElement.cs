/*
 * Holds the strings that AssemblyInfoClass.Info fills in; any property but AssemblyVersion may be
 * null when the assembly lacks that attribute.
 */
namespace AssemblyInfoProject
{
    /// <summary>
    /// Informacje o zestawie.
    /// </summary>
    public class AssemblyInfoElement
    {
        public string AssemblyVersion { get; set; }

        public string AssemblyFileVersion { get; set; }

        public string AssemblyProduct { get; set; }

        public string AssemblyTitle { get; set; }

        public string AssemblyCompany { get; set; }

        public string AssemblyCopyright { get; set; }
    }
}
