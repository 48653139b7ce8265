/*
 * Checks rules that need no window, such as port defaulting and form-body escaping with file
 * cleanup, and window rules that need the test service: token scheme checks and hex order ids.
 */
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace YandexEda.Emulator.Tests {
    /// <summary>
    /// Правила классов, на которых стоят работы; окно им не нужно.
    /// </summary>
    public class RuleTests {
        [Theory]
        [InlineData("http://127.0.0.1", 8080)]
        [InlineData("http://127.0.0.1:9000", 9000)]
        [InlineData("http://127.0.0.1:80", 80)]
        public void PortIsTakenWhenUrlNamesNone(string url, int port) {
            // The 8080 case shows the port taken when the URL names none, while :80 stays 80
            // although it is the http default.
            Assert.Equal(port, new YandexCurlTransfer(url, null).HostUri.Port);
        }

        [Fact]
        public void FileCreatorWritesEscapedFormBodyAndDeletesIt() {
            string fileName;
            using (var file = new FileCreator(new JObject(new JProperty("client id", "a&b=c"), new JProperty("scope", "read write")))) {
                fileName = file.FileName;
                // A space becomes %20, & becomes %26 and = becomes %3D, so the value a&b=c cannot
                // split into extra pairs.
                Assert.Equal("client%20id=a%26b%3Dc&scope=read%20write", File.ReadAllText(fileName));
            }
            Assert.False(File.Exists(fileName));
        }
    }

    /// <summary>
    /// Правила окна, на которых стоят работы.
    /// </summary>
    public class FormRuleTests : FormTest {
        [Fact]
        public void QueryWithoutTokenOfItsSchemeIsRefused() {
            // This test's form holds no token yet, so the service refuses the order query.
            this.Query("Выдача списка заведений партнера");
            Assert.Equal(401, JObject.Parse(this.LastAnswer).Value<int>("code"));

            this.Click("btAuthNomenclature");
            // A nomenclature token is refused for an order query.
            this.Query("Выдача списка заведений партнера");
            Assert.Equal(401, JObject.Parse(this.LastAnswer).Value<int>("code"));

            // Неудачная авторизация сбрасывает прежний токен
            this.Click("btAuthOrder");
            this.Get<TextBox>("tbClientSecret").Text = "wrong";
            this.Click("btAuthOrder");
            this.Query("Выдача списка заведений партнера");
            Assert.Equal(401, JObject.Parse(this.LastAnswer).Value<int>("code"));
        }

        [Fact]
        public void OrderIdGoesAsHexOfItsUtf8() {
            this.Click("btAuthOrder");
            this.Get<TextBox>("tbDocOC").Text = "Заказ №1";
            this.Query("Выдача актуальной информации о заказе в системе ресторана");
            // The service turns the hex path back into Заказ №1 and reports it missing, which
            // shows that the text round-trips through UTF-8 hex.
            Assert.Equal("Заказ Заказ №1 не найден", JObject.Parse(this.LastAnswer).Value<string>("description"));
        }
    }
}
