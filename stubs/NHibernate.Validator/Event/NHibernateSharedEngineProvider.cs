// Stand-in for the NHibernate.Validator library (not served by any registry here): only the members the program uses.
using NHibernate.Validator.Engine;

namespace NHibernate.Validator.Event
{
    /// <summary>
    /// Hands out one engine for the whole process.
    /// </summary>
    public class NHibernateSharedEngineProvider : ISharedEngineProvider
    {
        private readonly ValidatorEngine engine = new ValidatorEngine();

        public ValidatorEngine GetEngine()
        {
            return engine;
        }
    }
}
