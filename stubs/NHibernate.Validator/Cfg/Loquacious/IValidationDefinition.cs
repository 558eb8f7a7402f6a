// Stand-in for the NHibernate.Validator library (not served by any registry here): only the members the program uses.
using System;
using System.Collections.Generic;
using NHibernate.Validator.Engine;

namespace NHibernate.Validator.Cfg.Loquacious
{
    public interface IValidationDefinition
    {
        System.Type EntityType { get; }
        IEnumerable<PropertyRule> Rules { get; }
    }
}
