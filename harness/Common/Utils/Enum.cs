using System.Collections.Generic;
using System.Linq;

namespace QUADATO.Harness.Common.Utils
{
    public static class Enum<T> where T : struct
    {
        /// <summary>
        /// The values of the enum T, typed.
        /// </summary>
        public static IEnumerable<T> GetValues()
        {
            return System.Enum.GetValues(typeof(T)).Cast<T>();
        }
    }
}
