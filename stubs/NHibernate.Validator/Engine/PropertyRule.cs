// Stand-in for the NHibernate.Validator library (not served by any registry here): only the members the program uses.
using System;

namespace NHibernate.Validator.Engine
{
    /// <summary>
    /// One rule on one property: a constraint that is its own validator and carries its message.
    /// </summary>
    public class PropertyRule : Attribute, IValidator, IRuleArgs
    {
        private readonly Func<object, bool> czyPoprawna;

        public PropertyRule(string propertyName, Func<object, object> getValue, Func<object, bool> isValid)
        {
            PropertyName = propertyName;
            GetValue = getValue;
            czyPoprawna = isValid;
        }

        public string PropertyName { get; private set; }

        public Func<object, object> GetValue { get; private set; }

        public string Message { get; set; }

        public IRuleArgs WithMessage(string message)
        {
            Message = message;
            return this;
        }

        public bool IsValid(object value, IConstraintValidatorContext constraintValidatorContext)
        {
            return czyPoprawna(value);
        }
    }
}
