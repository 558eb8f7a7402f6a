// Stand-in for the NHibernate.Validator library (not served by any registry here): only the members the program uses.
using System;
using System.Collections.Generic;
using NHibernate.Validator.Engine;

namespace NHibernate.Validator.Cfg.Loquacious
{
    /// <summary>
    /// Engine settings: the validator mode and the ValidationDef types whose rules the engine uses.
    /// </summary>
    public class FluentConfiguration : IFluentConfiguration, INhIntegration, INHVConfiguration
    {
        private readonly List<System.Type> definicje = new List<System.Type>();

        public ValidatorMode DefaultMode { get; private set; }

        public IEnumerable<System.Type> Definitions { get { return definicje; } }

        public IFluentConfiguration SetDefaultValidatorMode(ValidatorMode mode)
        {
            DefaultMode = mode;
            return this;
        }

        public IFluentConfiguration Register(IEnumerable<System.Type> definitions)
        {
            definicje.AddRange(definitions);
            return this;
        }

        public INhIntegration IntegrateWithNHibernate { get { return this; } }

        public INhIntegration AvoidingDDLConstraints() { return this; }

        public void RegisteringListeners() { }
    }
}
