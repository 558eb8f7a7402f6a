// Stand-in for the NHibernate.Validator library (not served by any registry here): only the members the program uses.
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate.Validator.Cfg.Loquacious;

namespace NHibernate.Validator.Engine
{
    /// <summary>
    /// Holds a ClassValidator for each type that has ValidationDef rules in the configuration.
    /// </summary>
    public class ValidatorEngine
    {
        private readonly Dictionary<System.Type, ClassValidator> walidatory = new Dictionary<System.Type, ClassValidator>();

        public void Configure(INHVConfiguration config)
        {
            walidatory.Clear();
            var definicje = config.Definitions.Select(t => (IValidationDefinition)Activator.CreateInstance(t));
            foreach (var grupa in definicje.GroupBy(d => d.EntityType))
                walidatory[grupa.Key] = new ClassValidator(grupa.Key, grupa.SelectMany(d => d.Rules));
        }

        public IClassValidator GetValidator<T>()
        {
            ClassValidator walidator;
            return walidatory.TryGetValue(typeof(T), out walidator) ? walidator : null;
        }

        /// <summary>
        /// The failing rules of the entity's type; empty when the type has no rules.
        /// </summary>
        public InvalidValue[] Validate(object entity)
        {
            ClassValidator walidator;
            return walidatory.TryGetValue(entity.GetType(), out walidator) ? walidator.GetInvalidValues(entity) : new InvalidValue[0];
        }
    }
}
