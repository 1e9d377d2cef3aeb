/*
 * Scans every type of every loaded assembly for a matching registration and creates the first one
 * found with its parameterless constructor. Single-instance results are cached under the requested
 * type, so later calls skip the scan.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace QUADATO.Harness.Common.IoC
{
    /// <summary>
    /// Finds, among the loaded assemblies, the class marked [IoCRegister(typeof(T), ...)] and
    /// creates it; gives null where no class is registered for T.
    /// </summary>
    public static class SimpleIoCContainer
    {
        private static readonly Dictionary<Type, object> _singleInstances = new Dictionary<Type, object>();

        public static T GetInstance<T>() where T : class
        {
            object instance;
            if (_singleInstances.TryGetValue(typeof(T), out instance))
                return (T)instance;

            foreach (Type type in AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes()))
            {
                // Passing false means a registration on a base class does not count for a
                // subclass.
                IoCRegisterAttribute register = type.GetCustomAttribute<IoCRegisterAttribute>(false);
                if (register == null || register.RegisteredType != typeof(T))
                    continue;

                instance = Activator.CreateInstance(type);
                if (register.Life == LifeDefinition.SingleInstance)
                    _singleInstances[typeof(T)] = instance;
                return (T)instance;
            }

            // A miss is not cached, so every call for an unregistered type repeats the full scan.
            return null;
        }
    }
}
