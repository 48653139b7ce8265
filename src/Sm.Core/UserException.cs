using System;

namespace Sm.Core {
    /// <summary>
    /// Ошибка, текст которой показывается пользователю.
    /// </summary>
    public class UserException : Exception {
        /// <summary>
        /// Program's ThreadException handler shows the message as it is.
        /// </summary>
        public UserException(string message) : base(message) {
        }
    }
}
