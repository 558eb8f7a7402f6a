/*
 * Declares the validator definition for ProduktRelacja entities; its constructor registers no
 * property constraints.
 */
using EWydanieBaza.Entities;
using NHibernate.Validator.Cfg.Loquacious;

namespace EWydanieBaza.Validation.Rules
{
    public class ProduktRelacjaRules : ValidationDef<ProduktRelacja>
    {
        public ProduktRelacjaRules()
        {
        }
    }
}
