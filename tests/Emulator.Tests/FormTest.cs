/*
 * Base class for window tests. One test InfoGate service starts in-process on a free loopback port
 * for the whole run, and each test gets a new shown MainForm with that address and the service's
 * credentials already filled in. Helpers find controls by name, press buttons, pick queries and
 * read the result box, where the newest answer sits above the first line of 100 dashes. Parallel
 * runs are off because the tests share the service, its order numbering and the form settings.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace YandexEda.Emulator.Tests {
    /// <summary>
    /// Показанное главное окно и заглушка InfoGate на свободном порту 127.0.0.1, одна на все тесты.
    /// </summary>
    public abstract class FormTest : IDisposable {
        #region Private fields

        /// <summary>
        /// The static initializer starts the service once, on first use of FormTest, and its
        /// background listener lives for the whole run.
        /// </summary>
        static readonly int ServicePort = StartService();

        internal readonly MainForm Form = new MainForm();

        #endregion

        #region Construction

        protected FormTest() {
            this.Form.Show();
            this.Fill("127.0.0.1:" + ServicePort, "emulator-test", "secret");
        }

        static int StartService() {
            int port = FreePort();
            InfoGate.Program.Start(port, "emulator-test", "secret");
            return port;
        }

        #endregion

        #region Supporting methods

        /// <summary>
        /// Lets the OS pick a free port and then releases it. Tests that need an address where
        /// nothing listens use it without starting anything there.
        /// </summary>
        protected static int FreePort() {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        protected T Get<T>(string name) where T : Control {
            // Searches nested containers too; [0] throws if no control has that name.
            return (T)this.Form.Controls.Find(name, true)[0];
        }

        protected void Fill(string ipAddress, string clientId, string clientSecret) {
            this.Get<TextBox>("tbIPAddress").Text = ipAddress;
            this.Get<TextBox>("tbClientId").Text = clientId;
            this.Get<TextBox>("tbClientSecret").Text = clientSecret;
        }

        protected string Result {
            get {
                return this.Get<TextBox>("tbResult").Text;
            }
        }

        /// <summary>
        /// Последний ответ: то, что стоит над первой чертой.
        /// </summary>
        protected string LastAnswer {
            get {
                return this.Result.Substring(0, this.Result.IndexOf(new string('-', 100), StringComparison.Ordinal));
            }
        }

        protected void Click(string button) {
            this.Get<Button>(button).PerformClick();
        }

        protected void Query(string query) {
            this.Get<ComboBox>("cbQuery").SelectedItem = query;
            this.Click("btQuery");
        }

        protected string CreateOrder() {
            this.Click("btAuthOrder");
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "{ \"eatsId\": \"test-1\", \"restaurantId\": \"1\", \"items\": [ { \"id\": \"101\", \"quantity\": 1, \"price\": 450 } ] }");
            this.Get<Control>("bePostedFile").Text = file;
            this.Query("Создание заказа в системе ресторана");
            File.Delete(file);
            string id = JObject.Parse(this.LastAnswer).Value<string>("orderId");
            // Пустой номер открыл бы окно сообщения и остановил тесты
            Assert.False(string.IsNullOrEmpty(id), this.LastAnswer);
            return id;
        }

        #endregion

        #region IDisposable

        public void Dispose() {
            this.Form.Dispose();
        }

        #endregion
    }
}
