/*
 * Exchanges data with an HTTP server by starting the curl program. The constructor fixes the
 * server URI and port, and subclasses call RunCurl with their own arguments to get curl's printed
 * output or its error text.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Threading.Tasks;

namespace Sm.Core.Curl {
    /// <summary>
    /// Обмен с HTTP-сервером через программу curl.
    /// </summary>
    public class CurlTransfer {
        #region Construction

        /// <param name="url">Адрес сервера</param>
        /// <param name="port">Порт, если адрес его не называет</param>
        public CurlTransfer(string url, int port) {
            Uri uri = new Uri(url);
            // The authority is cut from the raw string because Uri fills in the scheme's default
            // port, so uri.Port cannot tell an explicit :80 from no port at all.
            string authority = url.Substring(url.IndexOf("//", StringComparison.Ordinal) + 2).Split('/')[0];
            this.HostUri = authority.LastIndexOf(':') > authority.LastIndexOf(']') ? uri : new UriBuilder(uri) { Port = port }.Uri;
        }

        #endregion

        #region Properties

        public Uri HostUri { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Запускает curl и возвращает напечатанный им ответ, а при ошибке - её текст.
        /// </summary>
        protected string RunCurl(string arguments) {
            // -sS hides the progress meter but still prints errors to stderr.
            ProcessStartInfo info = new ProcessStartInfo("curl", "-sS " + arguments) {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardOutputEncoding = Encoding.UTF8,
                StandardErrorEncoding = Encoding.UTF8
            };
            using (Process process = Process.Start(info)) {
                // Stderr is read asynchronously while stdout is read to the end, so a full stderr
                // pipe cannot stall curl.
                Task<string> error = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                // A nonzero exit returns the stderr text instead of throwing.
                return process.ExitCode == 0 ? output : error.Result;
            }
        }

        #endregion
    }
}
