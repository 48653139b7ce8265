/*
 * Runs the emulator's jobs through the shown window against the test service and checks the text
 * each button or query adds to the result box. Queries are picked by the text of their combo box
 * item. The order queries send the number in tbDocOC, which the tests fill from a newly created
 * order.
 */
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Sm.Core;
using Xunit;

namespace YandexEda.Emulator.Tests {
    /// <summary>
    /// По тесту на работу из ../shared/JOBS.md, через окно, как его запускает Program.
    /// </summary>
    public class JobTests : FormTest {
        [Fact]
        public void StartShowsSavedFieldsAndSevenQueries() {
            // The setting is set before the form is built, so the form is expected to load its
            // fields from settings when it starts.
            Properties.Settings.Default.ClientId = "saved-id";
            using (var form = new MainForm()) {
                form.Show();
                Assert.Equal("Эмулятор Яндекс Еды", form.Text);
                Assert.Equal("saved-id", form.Controls.Find("tbClientId", true)[0].Text);
                Assert.Equal(7, ((ComboBox)form.Controls.Find("cbQuery", true)[0]).Items.Count);
            }
        }

        [Theory]
        [InlineData("btAuthOrder")]
        [InlineData("btAuthNomenclature")]
        public void AuthorisationShowsToken(string button) {
            this.Click(button);
            Assert.Equal("bearer", JObject.Parse(this.LastAnswer).Value<string>("token_type"));
        }

        [Fact]
        public void RestaurantsListsBothPlaces() {
            this.Click("btAuthOrder");
            this.Query("Выдача списка заведений партнера");
            // The service lists the id, title and address of each place in its places.json, so
            // both titles must be there.
            Assert.Contains("Пиццерия на Ленина", this.LastAnswer);
            Assert.Contains("Суши у моря", this.LastAnswer);
        }

        [Fact]
        public void CompositionListsItemsOfTheChosenPlace() {
            this.Click("btAuthNomenclature");
            // The service looks the place up by the id in the path; place 2's menu must hold
            // Филадельфия and not the first place's Маргарита.
            this.Get<NumericUpDown>("nmLocation").Value = 2;
            this.Query("Актуальная номенклатура продуктов");
            Assert.Contains("Филадельфия", this.LastAnswer);
            Assert.DoesNotContain("Маргарита", this.LastAnswer);
        }

        [Fact]
        public void AvailabilityListsStockAndRefusesMissingPlace() {
            this.Click("btAuthNomenclature");
            this.Get<NumericUpDown>("nmLocation").Value = 1;
            this.Query("Список продуктов с указанием их остатков");
            // Availability answers carry only itemId and stock; 12 is the stock of the first item
            // of place 1 in places.json.
            Assert.Equal(12, JObject.Parse(this.LastAnswer)["items"][0].Value<int>("stock"));

            this.Get<NumericUpDown>("nmLocation").Value = 3;
            this.Query("Список продуктов с указанием их остатков");
            // curl runs without --fail, so a 404 still exits 0 and the service's JSON error body
            // becomes the answer; the service gives 404 when no place has the id.
            Assert.Equal(404, JObject.Parse(this.LastAnswer).Value<int>("code"));
        }

        [Fact]
        public void CreateOrderShowsFileFieldAndNewOrderId() {
            this.Get<ComboBox>("cbQuery").SelectedItem = "Выдача списка заведений партнера";
            // The file field is expected to show only for the order-creation query.
            Assert.False(this.Get<Control>("bePostedFile").Visible);
            this.CreateOrder();
            Assert.True(this.Get<Control>("bePostedFile").Visible);
        }

        [Fact]
        public void OrderInfoShowsTheOrder() {
            this.Get<TextBox>("tbDocOC").Text = this.CreateOrder();
            this.Query("Выдача актуальной информации о заказе в системе ресторана");
            // The service returns the stored order, including the eatsId test-1 that CreateOrder
            // wrote into the posted file.
            Assert.Equal("test-1", JObject.Parse(this.LastAnswer).Value<string>("eatsId"));
        }

        [Fact]
        public void CancelOrderAnswersOkAndStatusBecomesCancelled() {
            this.Get<TextBox>("tbDocOC").Text = this.CreateOrder();
            // Cancelling only sets the status to CANCELLED; the order stays, so the following
            // status query still finds it.
            this.Query("Отмена заказа в системе ресторана");
            this.Query("Выдача актуального статуса заказа в системе ресторана");
            Assert.Equal("CANCELLED", JObject.Parse(this.LastAnswer).Value<string>("status"));
            // Каждый ответ встает над прежними, под чертой
            string[] answers = this.Result.Split(new[] { new string('-', 100) }, System.StringSplitOptions.None);
            // answers[0] is the status answer and answers[1] is the cancel answer just below it.
            Assert.Equal("OK", JObject.Parse(answers[1]).Value<string>("result"));
        }

        [Fact]
        public void OrderStatusIsNew() {
            this.Get<TextBox>("tbDocOC").Text = this.CreateOrder();
            this.Query("Выдача актуального статуса заказа в системе ресторана");
            // The service sets a new order's status to NEW when it creates the order.
            Assert.Equal("NEW", JObject.Parse(this.LastAnswer).Value<string>("status"));
        }

        [Fact]
        public void FieldsAreSavedOnClose() {
            // Файл настроек переживает прогон: значения каждый раз новые
            string value = System.Guid.NewGuid().ToString("N");
            // Nothing is sent to this port; only the fields are saved when the form closes.
            this.Fill("127.0.0.1:" + FreePort(), value, "secret-" + value);
            this.Get<TextBox>("tbDocOC").Text = "order-" + value;
            this.Form.Close();
            // Reload rereads the stored settings, so the new form sees what Close wrote and not
            // the cached values.
            Properties.Settings.Default.Reload();
            using (var form = new MainForm()) {
                Assert.Equal(value, form.Controls.Find("tbClientId", true)[0].Text);
                Assert.Equal("secret-" + value, form.Controls.Find("tbClientSecret", true)[0].Text);
                Assert.Equal("order-" + value, form.Controls.Find("tbDocOC", true)[0].Text);
            }
        }

        [Theory]
        [InlineData(" ", "id", "secret", "Не задан IP-адрес службы InfoGate")]
        [InlineData("127.0.0.1", "", "secret", "Не задан Client ID")]
        [InlineData("127.0.0.1", "id", "", "Не задан Client Secret")]
        public void MissingFieldRaisesUserException(string ipAddress, string clientId, string clientSecret, string message) {
            // A single space is expected to count as a missing address.
            this.Fill(ipAddress, clientId, clientSecret);
            // PerformClick calls the click handler directly, so its UserException reaches the test
            // instead of the message box set up in Program.
            Assert.Equal(message, Assert.Throws<UserException>(() => this.Click("btAuthOrder")).Message);
        }

        [Fact]
        public void ServiceDownShowsCurlError() {
            // Nothing listens on a fresh free port, so curl fails to connect with error 7 and its
            // stderr text becomes the answer.
            this.Fill("127.0.0.1:" + FreePort(), "emulator-test", "secret");
            this.Query("Выдача списка заведений партнера");
            Assert.StartsWith("curl: (7)", this.LastAnswer);
        }
    }
}
