// Stand-in for the NHibernate.Validator library (not served by any registry here): only the members the program uses.
using System;
using System.Collections.Generic;

namespace NHibernate.Validator.Engine
{
    public interface INHVConfiguration
    {
        IEnumerable<System.Type> Definitions { get; }
    }
}
