// Stand-in for the NHibernate.Validator library (not served by any registry here): only the members the program uses.
using NHibernate.Validator.Engine;

namespace NHibernate.Validator.Cfg
{
    public static class Environment
    {
        public static ISharedEngineProvider SharedEngineProvider { get; set; }
    }
}
