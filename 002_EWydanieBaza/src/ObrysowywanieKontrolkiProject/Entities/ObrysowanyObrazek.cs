using System.Collections.Generic;

namespace ObrysowywanieKontrolkiProject.Entities
{
    /// <summary>
    /// Obrysy jednej strony publikacji; zapisywany w XML produktu.
    /// </summary>
    public class ObrysowanyObrazek
    {
        public int NumerStrony { get; set; }

        public List<Obrys> Obrysy { get; set; }
    }
}
