/*
 * Pairs a parent product id with a year in two settable integer properties, filled either
 * afterwards or by the constructor.
 */
using System.Runtime.CompilerServices;

namespace Klasy
{
    public class IdProduktRodzicRok
    {
        public int idProduktRodzic { get; set; }
        public int rok { get; set; }

        /// <summary>
        /// Leaves both properties at zero until set.
        /// </summary>
        public IdProduktRodzicRok()
        {

        }

        public IdProduktRodzicRok(int _idProduktRodzic, int _rok)
        {
            idProduktRodzic = _idProduktRodzic;
            rok = _rok;
        }
    }

}
