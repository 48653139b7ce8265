using System;

namespace Sm.Core {
    public static class SafeString {
        /// <summary>
        /// Байты в виде шестнадцатеричной строки без разделителей.
        /// </summary>
        public static string ToHexString(byte[] bytes) {
            // For example, {0x0A, 0xFF} gives "0AFF", with upper-case digits.
            return BitConverter.ToString(bytes).Replace("-", string.Empty);
        }
    }
}
