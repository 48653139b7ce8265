/*
 * Provides a desktop form for sending test requests to a service at an address the user enters.
 * The constructor restores the field values from user settings, and closing the form writes them
 * back. Every button first runs UpdateModelFromControls, which validates the address and
 * credentials into _parameters. The authentication buttons then obtain a token into _accessToken,
 * and the query button dispatches on the selected combo text to one Do method. Each Do method
 * builds a YandexCurlTransfer from the address and current token, then prepends the returned text
 * to the result box through ShowResult.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Sm.Core;

namespace YandexEda.Emulator {
    internal partial class MainForm : Form {
        #region Private fields

        /// <summary>
        /// Rebuilt from the text boxes on every button click. It stays null until the first click,
        /// so no Do method may run before UpdateModelFromControls.
        /// </summary>
        QueryParameters _parameters;

        /// <summary>
        /// Holds the token from the last DoAuthentication call, or empty when none was received.
        /// Every query passes it on, and an empty value makes requests go out without an
        /// Authorization header.
        /// </summary>
        string _accessToken = string.Empty;

        #endregion

        #region Properties

        /// <summary>
        /// Shared settings instance. Values assigned to it persist only after Save, which
        /// MainForm_FormClosing calls.
        /// </summary>
        private Properties.Settings MainSettings {
            get {
                return Properties.Settings.Default;
            }
        }

        #endregion

        #region Construction

        public MainForm() {
            InitializeComponent();

            this.tbIPAddress.Text = MainSettings.IPAddress;
            this.tbClientId.Text = MainSettings.ClientId;
            this.tbClientSecret.Text = MainSettings.ClientSecret;
            // The saved Location must lie in the spinner's range of 0 to 1000000, otherwise
            // setting Value throws and the form fails to open.
            this.nmLocation.Value = MainSettings.Location;
            this.bePostedFile.Text = MainSettings.PostedFile;

            // The items must exist before the saved Query is assigned. In a DropDownList combo,
            // Text only takes effect when it matches an item, so a stale or empty saved value
            // leaves nothing selected. btQuery_Click then reports a missing query.
            this.FillQueryCombobox();
            this.cbQuery.Text = MainSettings.Query;
            this.tbDocOC.Text = MainSettings.DocOC;
        }

        /// <summary>
        /// These strings are also the case labels in btQuery_Click and the text tested in
        /// cbQuery_SelectedIndexChanged, so an entry renamed or added here must be changed there
        /// too.
        /// </summary>
        private void FillQueryCombobox() {
            this.cbQuery.Items.Add("Выдача списка заведений партнера");
            this.cbQuery.Items.Add("Актуальная номенклатура продуктов");
            this.cbQuery.Items.Add("Список продуктов с указанием их остатков");
            this.cbQuery.Items.Add("Создание заказа в системе ресторана");
            this.cbQuery.Items.Add("Выдача актуальной информации о заказе в системе ресторана");
            this.cbQuery.Items.Add("Отмена заказа в системе ресторана");
            this.cbQuery.Items.Add("Выдача актуального статуса заказа в системе ресторана");
        }
        #endregion

        #region Event handlers

        /// <summary>
        /// Writes every field back to the user-scoped settings and saves them on each close. This
        /// includes the client secret and an empty query text when nothing is selected.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
            MainSettings.IPAddress = this.tbIPAddress.Text;
            MainSettings.ClientId = this.tbClientId.Text;
            MainSettings.ClientSecret = this.tbClientSecret.Text;
            MainSettings.Query = this.cbQuery.Text;
            // The spinner keeps no decimal places, so the conversion yields the whole number
            // shown; for example 42m becomes 42.
            MainSettings.Location = Convert.ToInt32(this.nmLocation.Value);
            MainSettings.PostedFile= this.bePostedFile.Text;
            MainSettings.DocOC = this.tbDocOC.Text;
            MainSettings.Save();
        }

        /// <summary>
        /// The checks run in this order and stop at the first blank field by throwing
        /// UserException. When validation fails, _parameters keeps its previous value.
        /// </summary>
        private void UpdateModelFromControls() {
            if (string.IsNullOrWhiteSpace(this.tbIPAddress.Text)) {
                throw new UserException("Не задан IP-адрес службы InfoGate");
            }
            if (string.IsNullOrWhiteSpace(this.tbClientId.Text)) {
                throw new UserException("Не задан Client ID");
            }
            if (string.IsNullOrWhiteSpace(this.tbClientSecret.Text)) {
                throw new UserException("Не задан Client Secret");
            }
            // No selection gives an empty query, which btQuery_Click maps to its no-query message
            // rather than the unsupported-query one.
            string query;
            if (this.cbQuery.SelectedItem == null || string.IsNullOrEmpty(this.cbQuery.SelectedItem.ToString())) {
                query = string.Empty;
            } else {
                query = this.cbQuery.SelectedItem.ToString();
            }

            // Values are trimmed only here, so spaces typed around the address or credentials
            // never reach the request, while the text boxes keep them.
            this._parameters = new QueryParameters(this.tbIPAddress.Text.Trim(), this.tbClientId.Text.Trim(), this.tbClientSecret.Text.Trim(), query);
        }

        private void btAuthOrder_Click(object sender, EventArgs e) {
            UpdateModelFromControls();
            // Authentication ignores the combo selection; the schema alone picks the token path in
            // YandexCurlTransfer.Authentication.
            this.DoAuthentication(YandexEdaSchema.Order);
        }

        private void btAuthNomenclature_Click(object sender, EventArgs e) {
            UpdateModelFromControls();
            this.DoAuthentication(YandexEdaSchema.Nomenclature);
        }

        /// <summary>
        /// Even queries that only use the token require the address, Client ID and Client Secret to
        /// be filled in, because validation runs first.
        /// </summary>
        private void btQuery_Click(object sender, EventArgs e) {
            this.UpdateModelFromControls();

            // Matching is by exact item text, so every label below must stay identical to the one
            // added in FillQueryCombobox.
            switch (this._parameters.Query) {
                case "Выдача списка заведений партнера":
                    this.DoQueryRestaurants();
                    break;

                case "Актуальная номенклатура продуктов":
                    this.DoQueryNomenclatureComposition();
                    break;

                case "Список продуктов с указанием их остатков":
                    this.DoQueryNomenclatureAvailability();
                    break;

                case "Создание заказа в системе ресторана":
                    this.DoPostOrderCreate();
                    break;

                case "Выдача актуальной информации о заказе в системе ресторана":
                    this.DoQueryOrder();
                    break;

                case "Отмена заказа в системе ресторана":
                    this.DoDeleteOrder();
                    break;

                case "Выдача актуального статуса заказа в системе ресторана":
                    this.DoQueryOrderStatus();
                    break;

                case "":
                    MessageBox.Show(this, "Не задан запрос", "WellaTor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                default:
                    MessageBox.Show(this, "Неподдерживаемый запрос", "WellaTor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }

        #endregion

        #region Supporting methods

        /// <summary>
        /// Prepends rather than appends, so the newest answer is always on top. It writes the new
        /// result, then a line of 100 dashes, then the old text. With an empty box and result ok,
        /// the box becomes ok, the dash line and an empty line.
        /// </summary>
        private void ShowResult(string result) {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine(result);
            builder.AppendLine(new string('-', 100));
            builder.AppendLine(this.tbResult.Text);

            this.tbResult.Text = builder.ToString();
        }

        private void cbQuery_SelectedIndexChanged(object sender, EventArgs e) {
            // Only the order-creation query reads the JSON file. The label and picker are
            // therefore shown when that item is selected and hidden for every other choice.
            this.lbPostedFile.Visible = this.bePostedFile.Visible = Safe.In(this.cbQuery.Text, "Создание заказа в системе ресторана");
        }
        private void bePostedFile_ButtonClick(object sender, EventArgs e) {
            using (OpenFileDialog dialog = new OpenFileDialog()) {
                dialog.Filter = "Файлы заказа от покупателя (*.json)|*.json|Все файлы (*.*)|*.*";
                dialog.RestoreDirectory = true;
                if (!string.IsNullOrWhiteSpace(this.bePostedFile.Text)) {
                    // A malformed saved path can make Path.GetDirectoryName or GetFileName throw.
                    // The error is ignored and the dialog opens with its defaults.
                    try {
                        dialog.InitialDirectory = Path.GetDirectoryName(this.bePostedFile.Text);
                        dialog.FileName = Path.GetFileName(this.bePostedFile.Text);
                    } catch (Exception) {
                    }
                } else {
                    // With no saved path, the dialog starts in the Emulator folder beside the
                    // program.
                    dialog.InitialDirectory = this.GetEmulatorPath();
                }
                if (dialog.ShowDialog(this) == DialogResult.OK) {
                    this.bePostedFile.Text = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// Returns the Emulator subfolder of the directory holding the running assembly; for
        /// example, an assembly in X\bin yields X\bin\Emulator. The folder is neither checked nor
        /// created.
        /// </summary>
        private string GetEmulatorPath() {
            var workSpace = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            return Path.Combine(workSpace, "Emulator");
        }

        #endregion

        #region Запросы

        /// <summary>
        /// Sends the client credentials to the token path chosen by schema, shows the raw response
        /// and keeps its access_token for later queries.
        /// </summary>
        private void DoAuthentication(YandexEdaSchema schema) {
            // Создаем параметр для запроса аутентификации
            var constants = new JObject(
                new JProperty("client_id", _parameters.ClientId),
                new JProperty("client_secret", _parameters.ClientSecret),
                new JProperty("grant_type", "client_credentials"),
                new JProperty("scope", "read write")
            );

            // The credentials reach curl only through the file name, so the request must run
            // inside this using block while the FileCreator is still alive.
            using (var file = new FileCreator(constants)) {
                // Запускаем функцию для аутентификации
                var curl = new YandexCurlTransfer(_parameters.HttpAddress, null);
                string result = curl.Authentication(schema, file.FileName);
                this.ShowResult(result);

                // Пытаемся достать ключ доступа
                this._accessToken = string.Empty;
                // The old token was cleared just above, so a failed or rejected login leaves the
                // form with no token instead of reusing the previous one. A response that is not
                // JSON shows the parse error. A JSON array, or an object without access_token,
                // leaves the token empty.
                try {
                    if (JToken.Parse(result) is JObject obj) {
                        this._accessToken = obj.Value<string>("access_token") ?? string.Empty;
                    }
                } catch (Exception exc) {
                    MessageBox.Show(this, exc.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        public void DoQueryRestaurants() {
            var curl = new YandexCurlTransfer(_parameters.HttpAddress, this._accessToken);
            this.ShowResult(curl.QueryRestaurants());
        }

        public void DoQueryNomenclatureComposition() {
            var curl = new YandexCurlTransfer(_parameters.HttpAddress, this._accessToken);
            // The location comes straight from the spinner, not from _parameters; for example, 42
            // requests the nomenclature for location 42.
            this.ShowResult(curl.QueryNomenclatureComposition(Convert.ToInt32(this.nmLocation.Value)));
        }

        public void DoQueryNomenclatureAvailability() {
            var curl = new YandexCurlTransfer(_parameters.HttpAddress, this._accessToken);
            this.ShowResult(curl.QueryNomenclatureAvailability(Convert.ToInt32(this.nmLocation.Value)));
        }

        private void DoPostOrderCreate() {
            // Only an empty name is rejected here; whether the file exists is not checked before
            // the request.
            if (string.IsNullOrEmpty(this.bePostedFile.Text)) {
                MessageBox.Show(this, "Не задано имя загружаемого файла", "Wellator+", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            var curl = new YandexCurlTransfer(_parameters.HttpAddress, this._accessToken);
            this.ShowResult(curl.PostOrderCreate(this.bePostedFile.Text));
        }

        private void DoQueryOrder() {
            // IsNullOrEmpty lets a whitespace-only identifier through, and it is then encoded
            // as-is into the order path.
            if (string.IsNullOrEmpty(this.tbDocOC.Text)) {
                MessageBox.Show(this, "Не задан идентификатор документа «Заказ от клиента»", "Wellator+", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            var curl = new YandexCurlTransfer(_parameters.HttpAddress, this._accessToken);
            this.ShowResult(curl.QueryOrder(this.tbDocOC.Text));
        }

        private void DoDeleteOrder() {
            // Same guard as DoQueryOrder, because the cancel request needs the identifier for its
            // path.
            if (string.IsNullOrEmpty(this.tbDocOC.Text)) {
                MessageBox.Show(this, "Не задан идентификатор документа «Заказ от клиента»", "Wellator+", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            var curl = new YandexCurlTransfer(_parameters.HttpAddress, this._accessToken);
            this.ShowResult(curl.DeleteOrder(this.tbDocOC.Text));
        }

        private void DoQueryOrderStatus() {
            // Same guard as DoQueryOrder, because the status path is also built from the
            // identifier.
            if (string.IsNullOrEmpty(this.tbDocOC.Text)) {
                MessageBox.Show(this, "Не задан идентификатор документа «Заказ от клиента»", "Wellator+", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            var curl = new YandexCurlTransfer(_parameters.HttpAddress, this._accessToken);
            this.ShowResult(curl.QueryOrderStatus(this.tbDocOC.Text));
        }

        #endregion
    }
}
