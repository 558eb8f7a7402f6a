using System.Reflection;

namespace AssemblyInfoProject
{
    /// <summary>
    /// Odczytuje informacje o zestawie z jego atrybutów.
    /// </summary>
    public class AssemblyInfoClass
    {
        public AssemblyInfoElement Info(Assembly assembly)
        {
            AssemblyProductAttribute produkt = (AssemblyProductAttribute)assembly.GetCustomAttribute(typeof(AssemblyProductAttribute));
            return new AssemblyInfoElement
            {
                AssemblyVersion = assembly.GetName().Version.ToString(),
                AssemblyProduct = produkt == null ? null : produkt.Product
            };
        }
    }
}
