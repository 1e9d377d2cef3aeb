using System;

namespace QUADATO.Harness.Common
{
    /// <summary>
    /// Red-pill mode: a calling program switches it on to have simulated input sources added
    /// beside the real ones.
    /// </summary>
    public static class RedPillMod
    {
        public static bool IsActive { get; set; }

        /// <summary>
        /// Hands the value back, and throws when it is null, naming the owner and the message.
        /// </summary>
        public static T AssertNotNullRedPill<T>(T value, string owner, string message) where T : class
        {
            if (value == null)
                throw new InvalidOperationException(string.Format("Red pill: {0} is null ({1}): {2}", typeof(T).Name, owner, message));

            return value;
        }
    }
}
