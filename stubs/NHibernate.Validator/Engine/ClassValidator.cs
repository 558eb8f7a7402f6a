// Stand-in for the NHibernate.Validator library (not served by any registry here): only the members the program uses.
using System;
using System.Collections.Generic;
using System.Linq;

namespace NHibernate.Validator.Engine
{
    /// <summary>
    /// The rules of one entity type.
    /// </summary>
    public class ClassValidator : IClassValidator
    {
        private readonly System.Type typ;
        private readonly List<PropertyRule> reguly;

        public ClassValidator(System.Type typ, IEnumerable<PropertyRule> reguly)
        {
            this.typ = typ;
            this.reguly = reguly.ToList();
        }

        public IEnumerable<Attribute> GetMemberConstraints(string propertyName)
        {
            return reguly.Where(r => r.PropertyName == propertyName).Cast<Attribute>();
        }

        public InvalidValue[] GetInvalidValues(object entity)
        {
            return (from r in reguly
                    let wartosc = r.GetValue(entity)
                    where !r.IsValid(wartosc, null)
                    select new InvalidValue(r.Message, typ, r.PropertyName, wartosc, entity)).ToArray();
        }
    }
}
