using System;

namespace QUADATO.Harness.Common.IoC
{
    /// <summary>
    /// Marks a class as the one the container creates when asked for the registered type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class IoCRegisterAttribute : Attribute
    {
        public IoCRegisterAttribute(Type registeredType, LifeDefinition life)
        {
            RegisteredType = registeredType;
            Life = life;
        }

        public Type RegisteredType { get; private set; }

        public LifeDefinition Life { get; private set; }
    }

    public enum LifeDefinition
    {
        /// <summary>
        /// The container creates the class once and hands the same object back on every call.
        /// </summary>
        SingleInstance
    }
}
