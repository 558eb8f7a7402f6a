// Stand-in for the NHibernate.Validator library (not served by any registry here): only the members the program uses.
using NHibernate.Validator.Engine;

namespace NHibernate.Validator.Cfg
{
    public static class ValidatorInitializer
    {
        /// <summary>
        /// Ties the engine to an NHibernate configuration. This stand-in validates only when the
        /// program asks (ValidatorEngine.Validate); it adds no save-time listeners.
        /// </summary>
        public static void Initialize(this NHibernate.Cfg.Configuration cfg, ValidatorEngine ve)
        {
        }
    }
}
