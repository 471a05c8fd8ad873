// Stand-in for TinyIoC (TinyIoCContainer), which no registry here serves. The app's own
// src/TinyIoC/Enums.cs keeps the TinyIoC enums; this container needs none of them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace TinyIoC
{
    public class TinyIoCResolutionException : Exception
    {
        public TinyIoCResolutionException(Type type)
            : base("Unable to resolve type: " + type.FullName)
        {
        }

        public TinyIoCResolutionException(Type type, Exception innerException)
            : base("Unable to resolve type: " + type.FullName, innerException)
        {
        }
    }

    /// <summary>How a registration makes its instance.</summary>
    public sealed class RegisterOptions
    {
        private readonly TinyIoCContainer.Registration _registration;

        internal RegisterOptions(TinyIoCContainer.Registration registration)
        {
            _registration = registration;
        }

        /// <summary>One shared instance, made on first resolve.</summary>
        public RegisterOptions AsSingleton()
        {
            _registration.SetSingleton(true);
            return this;
        }

        /// <summary>A new instance on each resolve.</summary>
        public RegisterOptions AsMultiInstance()
        {
            _registration.SetSingleton(false);
            return this;
        }
    }

    public sealed class TinyIoCContainer
    {
        private readonly Dictionary<Type, Registration> _registrations = new Dictionary<Type, Registration>();

        /// <summary>Registers a concrete type: a new instance on each resolve unless AsSingleton.</summary>
        public RegisterOptions Register<RegisterType>()
            where RegisterType : class
        {
            return Register(typeof(RegisterType), typeof(RegisterType));
        }

        /// <summary>Registers an implementation for a type: one shared instance unless AsMultiInstance.</summary>
        public RegisterOptions Register<RegisterType, RegisterImplementation>()
            where RegisterType : class
            where RegisterImplementation : class, RegisterType
        {
            return Register(typeof(RegisterType), typeof(RegisterImplementation));
        }

        public bool Unregister<RegisterType>()
            where RegisterType : class
        {
            lock (_registrations)
                return _registrations.Remove(typeof(RegisterType));
        }

        public RegisterType Resolve<RegisterType>()
            where RegisterType : class
        {
            return (RegisterType)Resolve(typeof(RegisterType));
        }

        /// <summary>Resolves a registered type, or builds an unregistered concrete class.</summary>
        public object Resolve(Type resolveType)
        {
            var registration = Find(resolveType);
            if (registration != null)
                return registration.GetInstance();

            if (!IsConstructable(resolveType))
                throw new TinyIoCResolutionException(resolveType);
            return Construct(resolveType);
        }

        private RegisterOptions Register(Type registerType, Type implementationType)
        {
            // The lifetime here follows only whether the two types differ, so a concrete base
            // class registered with a subclass gets one shared instance. TinyIoC makes a singleton
            // by default only when the registered type is an interface or abstract class, and
            // otherwise builds a new instance on each resolve.
            var registration = new Registration(this, implementationType, registerType != implementationType);
            lock (_registrations)
                _registrations[registerType] = registration;
            return new RegisterOptions(registration);
        }

        private Registration Find(Type type)
        {
            lock (_registrations)
                return _registrations.TryGetValue(type, out var registration) ? registration : null;
        }

        private static bool IsConstructable(Type type)
        {
            var info = type.GetTypeInfo();
            return info.IsClass && !info.IsAbstract && !info.ContainsGenericParameters && type != typeof(string);
        }

        private bool CanResolve(Type type)
        {
            var registration = Find(type);
            if (registration != null)
                type = registration.ImplementationType;
            else if (!IsConstructable(type))
                return false;
            return Constructors(type).Any(c => c.GetParameters().All(p => CanResolve(p.ParameterType)));
        }

        private static IEnumerable<ConstructorInfo> Constructors(Type type)
        {
            return type.GetTypeInfo().DeclaredConstructors
                .Where(c => c.IsPublic && !c.IsStatic)
                .OrderByDescending(c => c.GetParameters().Length);
        }

        /// <summary>Builds the type with its greediest constructor whose parameters all resolve.</summary>
        internal object Construct(Type type)
        {
            var constructor = Constructors(type)
                .FirstOrDefault(c => c.GetParameters().All(p => CanResolve(p.ParameterType)));
            if (constructor == null)
                throw new TinyIoCResolutionException(type);

            var arguments = constructor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray();
            try
            {
                return constructor.Invoke(arguments);
            }
            catch (TargetInvocationException e)
            {
                throw new TinyIoCResolutionException(type, e.InnerException);
            }
        }

        internal sealed class Registration
        {
            private readonly TinyIoCContainer _container;
            private bool _singleton;
            private object _instance;

            public Registration(TinyIoCContainer container, Type implementationType, bool singleton)
            {
                _container = container;
                ImplementationType = implementationType;
                _singleton = singleton;
            }

            public Type ImplementationType { get; }

            public void SetSingleton(bool singleton)
            {
                lock (this)
                {
                    _singleton = singleton;
                    _instance = null;
                }
            }

            public object GetInstance()
            {
                if (!_singleton)
                    return _container.Construct(ImplementationType);

                lock (this)
                    return _instance ?? (_instance = _container.Construct(ImplementationType));
            }
        }
    }
}
