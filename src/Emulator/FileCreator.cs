/*
 * Writes a form-encoded request body to a temporary file that callers pass on by name, and deletes
 * that file on Dispose, so the file lives only as long as the object.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace YandexEda.Emulator {
    /// <summary>
    /// Временный файл с телом запроса application/x-www-form-urlencoded; удаляется при освобождении.
    /// </summary>
    internal class FileCreator : IDisposable {
        #region Construction

        public FileCreator(JObject values) {
            this.FileName = Path.GetTempFileName();
            // Each name and value is percent-escaped and the pairs are joined with &; for example,
            // {"scope":"read write"} gives scope=read%20write.
            File.WriteAllText(this.FileName, string.Join("&", values.Properties().Select(p => Uri.EscapeDataString(p.Name) + "=" + Uri.EscapeDataString((string)p.Value))));
        }

        #endregion

        #region Properties

        public string FileName { get; }

        #endregion

        #region IDisposable

        public void Dispose() {
            File.Delete(this.FileName);
        }

        #endregion
    }
}
