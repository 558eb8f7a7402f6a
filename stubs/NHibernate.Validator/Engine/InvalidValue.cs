// Stand-in for the NHibernate.Validator library (not served by any registry here): only the members the program uses.
using System;

namespace NHibernate.Validator.Engine
{
    public class InvalidValue
    {
        public InvalidValue(string message, System.Type entityType, string propertyName, object value, object entity)
        {
            Message = message;
            EntityType = entityType;
            PropertyName = propertyName;
            Value = value;
            Entity = entity;
        }

        public string Message { get; private set; }
        public System.Type EntityType { get; private set; }
        public string PropertyName { get; private set; }
        public object Value { get; private set; }
        public object Entity { get; private set; }
    }
}
