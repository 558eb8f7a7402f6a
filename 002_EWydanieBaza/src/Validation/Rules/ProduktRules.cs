/*
 * Declares the validator definition for Produkt entities, whose constructor registers no property
 * constraints.
 */
using EWydanieBaza.Entities;
using NHibernate.Validator.Cfg.Loquacious;

namespace EWydanieBaza.Validation.Rules
{
    public class ProduktRules : ValidationDef<Produkt>
    {
        public ProduktRules()
        {
        }
    }
}
