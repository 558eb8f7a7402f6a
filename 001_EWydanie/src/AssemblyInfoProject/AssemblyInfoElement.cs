namespace AssemblyInfoProject
{
    /// <summary>
    /// Informacje o zestawie.
    /// </summary>
    public class AssemblyInfoElement
    {
        public string AssemblyVersion { get; set; }

        public string AssemblyProduct { get; set; }
    }
}
