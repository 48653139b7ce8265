using System;
using System.Linq;

namespace Sm.Core {
    public static class Safe {
        /// <summary>
        /// Входит ли значение в перечисленные.
        /// </summary>
        public static bool In<T>(T value, params T[] values) {
            // Uses default equality; an empty list gives false.
            return values.Contains(value);
        }
    }
}
