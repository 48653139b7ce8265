namespace YandexEda.Emulator {
    /// <summary>
    /// Схема авторизации Яндекс Еды.
    /// </summary>
    internal enum YandexEdaSchema {
        /// <summary>
        /// Each schema has its own authorisation button and token.
        /// </summary>
        Order,
        Nomenclature
    }
}
