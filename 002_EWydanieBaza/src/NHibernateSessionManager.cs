using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EWydanieBaza.Entities;
using EWydanieBaza.Listeners;
using EWydanieBaza.Validation;
using EWydanieUstawienia;
using FluentNHibernate.Cfg;
using FluentNHibernate.Cfg.Db;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Event;
using NHibernate.Tool.hbm2ddl;
using NHibernate.Validator.Cfg;
using NHibernate.Validator.Cfg.Loquacious;
using NHibernate.Validator.Engine;
using NHibernate.Validator.Event;
using Environment = NHibernate.Validator.Cfg.Environment;
using FluentConfiguration = NHibernate.Validator.Cfg.Loquacious.FluentConfiguration;

namespace EWydanieBaza
{
    /// <summary>
    /// Process-wide holder of the single session factory. It is built once, in the static
    /// constructor, the first time the type is touched.
    /// </summary>
    public class NHibernateSessionManager
    {
        public static readonly NHibernateSessionManager Instance;

        /// <summary>
        /// A static constructor runs exactly once per AppDomain, so Instance is built once even
        /// when several threads reach it together.
        /// </summary>
        static NHibernateSessionManager()
        {
            Instance = new NHibernateSessionManager();
        }

        #region Thread-safe, lazy Singleton

        /// <summary>
        /// Initializes the NHibernate session factory upon instantiation.
        /// </summary>
        private NHibernateSessionManager()
        {
            // Always true here, since a new instance starts with no factory. A readonly field may
            // still be assigned more than once inside the constructor.
            if (_sessionFactory == null)
            {
                // The database file is missing only on first run. That path builds a mapping-free
                // factory first and creates tblInstytucja with raw SQL.
                if (!File.Exists(Ustawienia.PlikBazaEWydaniePelnaSciezka))
                {
                    // Opening a session on a SQLite file factory creates the empty file, so the
                    // check inside GetFirstTimeSessionFactory then finds it.
                    _sessionFactory = DobbySessionFactory();
                    // "if not exists" makes the statement a no-op when the table is already there.
                    using (var sesja = GetSession())
                    {
                        var query = sesja.CreateSQLQuery(
                    @"create table if not exists tblInstytucja
                        (
                         Id char(36) not null primary key,Nazwa nvarchar(255) null,Pwia nvarchar(3) null,KodSubregionu nchar(5) null,Lat float null,Lng float null,DataDodania datetime not null,DataModyfikacji datetime not null
                        )");
                        query.ExecuteUpdate();
                    }
                    // The mapping-free factory is closed before the mapped one replaces it.
                    _sessionFactory.Close();
                }
                // Runs on every start. By this point the file exists, so the schema step inside
                // takes the SchemaUpdate branch.
                _sessionFactory = GetFirstTimeSessionFactory();
            }
        }
        #endregion

        private readonly ISessionFactory _sessionFactory;

        /// <summary>
        /// Closes the shared factory only if it is still open, so calling this twice does nothing
        /// the second time.
        /// </summary>
        public void CloseSessionFactory()
        {
            if (Instance != null && Instance._sessionFactory != null)
                if (Instance._sessionFactory.IsClosed == false)
                    Instance._sessionFactory.Close();
        }

        /// <summary>
        /// Every call opens a new session. The caller owns it and must dispose it.
        /// </summary>
        public ISession GetSession()
        {
            return _sessionFactory.OpenSession();
        }

        /// <summary>
        /// Opening a session forces the singleton to be built, so the first-run schema work happens
        /// now rather than on first real use.
        /// </summary>
        public void Initialize()
        {
            Instance.GetSession().Dispose();
        }

        /// <summary>
        /// A factory with no mappings, used only to open a connection to the file and run raw SQL
        /// before the mapped factory exists.
        /// </summary>
        private ISessionFactory DobbySessionFactory()
        {
            return
                Fluently.Configure().Database(
                                              SQLiteConfiguration.Standard.UsingFile(
                                                  Ustawienia.PlikBazaEWydaniePelnaSciezka))
                    .BuildSessionFactory();
        }

        /// <summary>
        /// Builds the mapped factory. On each build it also creates or updates the schema,
        /// registers listeners and wires the shared validator engine.
        /// </summary>
        private ISessionFactory GetFirstTimeSessionFactory()
        {
            return
                Fluently.Configure().Database(
                                              SQLiteConfiguration.Standard.UsingFile(
                                                  Ustawienia.PlikBazaEWydaniePelnaSciezka)).Mappings(
                                                      m => m.FluentMappings.AddFromAssemblyOf
                                                                <NHibernateSessionManager>())
                                                         .ExposeConfiguration(
                                                             (configuration =>
                                                              {
                                                                  // SchemaExport drops and recreates every mapped
                                                                  // table. SchemaUpdate only adds missing tables and
                                                                  // columns and keeps existing data.
                                                                  if (!File.Exists(Ustawienia.PlikBazaEWydaniePelnaSciezka))
                                                                      new SchemaExport(configuration).Create(false, true);
                                                                  else
                                                                      new SchemaUpdate(configuration).Execute(false, true);

                                                                  // Listeners run in array order, so dates are stamped
                                                                  // before the soft-delete check sees the entity.
                                                                  configuration.SetListeners(ListenerType.PreInsert,
                                                                                             new IPreInsertEventListener[]
                                                                                                 {
                                                                                                     new DataDodaniaModyfikacjiListener
                                                                                                         (),
                                                                                                     new SoftDeleteListener(),
                                                                                             });
                                                                  // Same order on update, so the change date is
                                                                  // refreshed on every update.
                                                                  configuration.SetListeners(ListenerType.PreUpdate,
                                                                                             new IPreUpdateEventListener[]
                                                                                                 {
                                                                                                     new DataDodaniaModyfikacjiListener
                                                                                                         (),
                                                                                                     new SoftDeleteListener(),
                                                                                             });
                                                                  // The shared provider must be set before GetEngine,
                                                                  // which is read from it on the next line and later
                                                                  // by the static Validate methods.
                                                                  Environment.SharedEngineProvider =
                                                                      new NHibernateSharedEngineProvider();
                                                                  var engine =
                                                                      (ValidatorEngine)
                                                                      Environment
                                                                          .SharedEngineProvider
                                                                          .GetEngine();

                                                                  var nhvc = new FluentConfiguration();
                                                                  // UseExternal takes rules from ValidationDef classes
                                                                  // rather than attributes. AvoidingDDLConstraints
                                                                  // keeps the rules out of the generated schema.
                                                                  nhvc.SetDefaultValidatorMode(ValidatorMode.UseExternal)
                                                                      .IntegrateWithNHibernate.
                                                                      AvoidingDDLConstraints().RegisteringListeners();

                                                                  //apply the configuration
                                                                  engine.Configure(nhvc);

                                                                  //insert recived cfg into ValidatorInitializer
                                                                  ValidatorInitializer.Initialize(configuration, engine);
                                                              })
                        )
                    .BuildSessionFactory();
        }

        /// <summary>
        /// <para>Validates a object of class for which validator configuration is defined using the <see cref="ValidationDef{TClass}" />.</para>
        /// <para>Please use <see cref="ValidationDef{TClass}" /> and the Fluent Interface for configuring the Validator.</para>
        /// </summary>
        /// <param name="entity">The entity to be validated.</param>
        /// <returns>list of InvalidValues, Empty if there is no validation error.</returns>
        /// <seealso cref="ValidationDef{TClass}" />
        public static List<InvalidValue> Validate(object entity)
        {
            // Needs the shared engine provider, which is set only when the mapped factory is
            // built.
            return Environment.SharedEngineProvider.GetEngine().Validate(entity).ToList();
        }

        /// <summary>
        /// <para>Validates a value of a property of an object of a concrete class against all constraints defined for
        /// the property using the Fluent Interface.</para>
        /// <para>Please use <see cref="ValidationDef{TClass}" /> and the Fluent Interface for configuring the Validator.</para>
        /// </summary>
        /// <typeparam name="T">The concrete type of the object wich property should be validated.</typeparam>
        /// <param name="parameters">List of parameters to validation</param>
        /// <returns>list of strings, Empty if there is no validation error.</returns>
        /// <seealso cref="ValidationDef{TClass}" />
        public static List<string> Validate<T>(List<ValidationParameter> parameters)
        {
            var listaBledow = new List<string>();
            // An empty list returns an empty result without touching the engine.
            if (parameters.Any())
            {
                var engine = Environment.SharedEngineProvider.GetEngine();
                // If there is no engine or no validator for T, the result is an empty list, the
                // same as passing validation.
                if (engine != null)
                {
                    var validator = engine.GetValidator<T>();
                    if (validator != null)
                        foreach (var parameter in parameters)
                        {
                            // Messages from all parameters go into one flat list in parameter
                            // order. The list does not say which property each message came from.
                            listaBledow.AddRange(BuildMsg<T>(parameter, validator));
                        }
                }
            }
            return listaBledow;
        }

        /// <summary>
        /// <para>Validates a value of a property of an object of a concrete class against all constraints defined for
        /// the property using the Fluent Interface.</para>
        /// <para>Please use <see cref="ValidationDef{TClass}" /> and the Fluent Interface for configuring the Validator.</para>
        /// </summary>
        /// <typeparam name="T">The concrete type of the object wich property should be validated.</typeparam>
        /// <param name="parametr">parametr to validacja</param>
        /// <returns>list of strings, Empty if there is no validation error.</returns>
        /// <seealso cref="ValidationDef{TClass}" />
        public static List<string> Validate<T>(ValidationParameter parametr)
        {
            return Validate<T>(new List<ValidationParameter> { parametr });
        }

        /// <summary>
        /// <para>Validates a value of a property of an object of a concrete class against all constraints defined for
        /// the property using the Fluent Interface.</para>
        /// <para>Please use <see cref="ValidationDef{TClass}" /> and the Fluent Interface for configuring the Validator.</para>
        /// </summary>
        /// <typeparam name="T">The concrete type of the object wich property should be validated.</typeparam>
        /// <param name="parameter">Parametr to validation</param>
        /// <param name="validator">uzywany walidator</param>
        /// <param name="typ">szczegulny typ - na razie nie uzywany</param>
        /// <returns>list of strings, Empty if there is no validation error.</returns>
        /// <seealso cref="ValidationDef{TClass}" />
        private static List<string> BuildMsg<T>(ValidationParameter parameter, IClassValidator validator, Type typ = null)
        {
            var listaBledowInner = new List<string>();
            // Constraints are looked up by property name only, so a name with no rules yields no
            // messages.
            var constraints = validator.GetMemberConstraints(parameter.PropertyName);
            // Optional filter to one exact constraint type. A subclass of that type does not
            // match.
            if (typ != null)
                constraints = constraints.Where(x => x.GetType().Equals(typ));
            foreach (var coll in constraints)
            {
                IValidator innerValidator = null;
                // A constraint can be a validator itself or can expose one through
                // IValidatorInstanceProvider. Any other kind is skipped.
                var innerValidator1 = coll as IValidator;
                if (innerValidator1 != null)
                    innerValidator = innerValidator1;
                else
                {
                    var instanceProvider = coll as IValidatorInstanceProvider;
                    if (instanceProvider != null)
                        innerValidator = instanceProvider.Validator;
                }
                if (innerValidator != null)
                {
                    // The value is checked on its own, with a null context, so rules that need the
                    // whole entity or other properties cannot see them.
                    if (innerValidator.IsValid(parameter.PropertyValue, null))
                        continue;
                    var args = coll as IRuleArgs;
                    // A failed rule with no message adds nothing, so an empty result can still
                    // hide failures.
                    if (args != null && !string.IsNullOrEmpty(args.Message))
                        listaBledowInner.Add(args.Message);
                }
            }

            return listaBledowInner;
        }
    }
}
