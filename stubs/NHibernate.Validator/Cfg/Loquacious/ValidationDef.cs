// Stand-in for the NHibernate.Validator library (not served by any registry here): only the members the program uses.
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using NHibernate.Validator.Engine;

namespace NHibernate.Validator.Cfg.Loquacious
{
    /// <summary>
    /// Rules for type T, defined in the constructor of a subclass:
    /// Define(x => x.Property).Satisfy(value => ...).WithMessage("...").
    /// </summary>
    public class ValidationDef<T> : IValidationDefinition
    {
        private readonly List<PropertyRule> reguly = new List<PropertyRule>();

        public System.Type EntityType { get { return typeof(T); } }

        public IEnumerable<PropertyRule> Rules { get { return reguly; } }

        public PropertyDefinition<TProperty> Define<TProperty>(Expression<Func<T, TProperty>> property)
        {
            var czlon = (MemberExpression)property.Body;
            var pobierz = property.Compile();
            return new PropertyDefinition<TProperty>(czlon.Member.Name, o => pobierz((T)o), reguly);
        }

        public class PropertyDefinition<TProperty>
        {
            private readonly string nazwa;
            private readonly Func<object, object> pobierz;
            private readonly List<PropertyRule> reguly;

            internal PropertyDefinition(string nazwa, Func<object, object> pobierz, List<PropertyRule> reguly)
            {
                this.nazwa = nazwa;
                this.pobierz = pobierz;
                this.reguly = reguly;
            }

            public IRuleArgs Satisfy(Func<TProperty, bool> isValid)
            {
                var regula = new PropertyRule(nazwa, pobierz, v => isValid((TProperty)v));
                reguly.Add(regula);
                return regula;
            }
        }
    }
}
