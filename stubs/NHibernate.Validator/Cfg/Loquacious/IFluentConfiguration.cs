// Stand-in for the NHibernate.Validator library (not served by any registry here): only the members the program uses.
namespace NHibernate.Validator.Cfg.Loquacious
{
    public interface IFluentConfiguration
    {
        INhIntegration IntegrateWithNHibernate { get; }
    }
}
