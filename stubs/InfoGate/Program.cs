// Заглушка (stand-in) службы InfoGate ресторана, которой здесь нет: с ней говорит Эмулятор Яндекс Еды.
// Слушает только 127.0.0.1 на порту из командной строки и принимает Client ID и Secret оттуда же:
//     mono InfoGate.exe <порт> <client id> <client secret>
// Отвечает по данным places.json рядом с собой и по тому, что ей прислали; токены и заказы хранит в памяти.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace InfoGate {
    public static class Program {
        #region Private fields

        static string _clientId;

        static string _clientSecret;

        static JArray _places;

        static readonly Dictionary<string, string> _tokens = new Dictionary<string, string>();

        static readonly Dictionary<string, JObject> _orders = new Dictionary<string, JObject>();

        static readonly Dictionary<string, JObject> _statuses = new Dictionary<string, JObject>();

        #endregion

        #region Start

        public static int Main(string[] args) {
            if (args.Length < 3) {
                Console.Error.WriteLine("Запуск: InfoGate.exe <порт> <client id> <client secret>");
                return 1;
            }
            Start(int.Parse(args[0]), args[1], args[2]);
            Console.WriteLine("InfoGate слушает http://127.0.0.1:{0}/", args[0]);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>
        /// Начинает слушать порт и отвечать на запросы в фоновом потоке.
        /// </summary>
        public static void Start(int port, string clientId, string clientSecret) {
            _clientId = clientId;
            _clientSecret = clientSecret;
            _places = JArray.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "places.json")));
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() => {
                while (true) {
                    Handle(listener.GetContext());
                }
            }) { IsBackground = true }.Start();
        }

        #endregion

        #region Requests

        static void Handle(HttpListenerContext context) {
            JToken answer;
            try {
                answer = Answer(context.Request);
            } catch (ServiceException exc) {
                context.Response.StatusCode = exc.Code;
                answer = new JObject(new JProperty("code", exc.Code), new JProperty("description", exc.Message));
            }
            byte[] body = Encoding.UTF8.GetBytes(answer.ToString());
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        static JToken Answer(HttpListenerRequest request) {
            string method = request.HttpMethod;
            string path = request.Url.AbsolutePath.TrimEnd('/');
            string[] parts = path.Split('/');
            string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();

            if (method == "POST" && (path == "/yandexeda/security/oauth/token" || path == "/yandexeda/v1/security/oauth/token")) {
                return Token(parts[2] == "v1" ? "nomenclature" : "order", body);
            }
            if (path.StartsWith("/yandexeda/v1/nomenclature/")) {
                Authorize(request, "nomenclature");
                if (method == "GET" && parts.Length == 6 && (parts[5] == "composition" || parts[5] == "availability")) {
                    JObject place = (JObject)_places.FirstOrDefault(p => (string)p["id"] == parts[4]);
                    if (place == null) {
                        throw new ServiceException(404, "Заведение " + parts[4] + " не найдено");
                    }
                    if (parts[5] == "composition") {
                        return new JObject(
                            new JProperty("categories", place["categories"]),
                            new JProperty("items", place["items"].Select(i => new JObject(((JObject)i).Properties().Where(p => p.Name != "stock")))));
                    }
                    return new JObject(new JProperty("items", place["items"].Select(i => new JObject(new JProperty("itemId", i["id"]), new JProperty("stock", i["stock"])))));
                }
            } else if (path == "/yandexeda/restaurants" || parts.Length > 2 && parts[2] == "order") {
                Authorize(request, "order");
                if (method == "GET" && path == "/yandexeda/restaurants") {
                    return new JObject(new JProperty("places", _places.Select(p => new JObject(new JProperty("id", p["id"]), new JProperty("title", p["title"]), new JProperty("address", p["address"])))));
                }
                if (method == "POST" && parts.Length == 3) {
                    return CreateOrder(body);
                }
                if (parts.Length == 4 || parts.Length == 5 && parts[4] == "status") {
                    string id = OrderId(parts[3]);
                    if (!_orders.ContainsKey(id)) {
                        throw new ServiceException(404, "Заказ " + id + " не найден");
                    }
                    if (method == "GET") {
                        return parts.Length == 4 ? _orders[id] : _statuses[id];
                    }
                    if (method == "DELETE" && parts.Length == 4) {
                        _statuses[id] = Status("CANCELLED");
                        return new JObject(new JProperty("result", "OK"));
                    }
                }
            }
            throw new ServiceException(404, "Неизвестный запрос " + method + " " + path);
        }

        static JToken Token(string schema, string body) {
            var form = HttpUtility.ParseQueryString(body);
            if (form["client_id"] != _clientId || form["client_secret"] != _clientSecret || form["grant_type"] != "client_credentials") {
                throw new ServiceException(401, "Неверные client_id, client_secret или grant_type");
            }
            string token = Guid.NewGuid().ToString("N");
            _tokens[token] = schema;
            return new JObject(new JProperty("access_token", token), new JProperty("token_type", "bearer"));
        }

        static void Authorize(HttpListenerRequest request, string schema) {
            string header = request.Headers["Authorization"] ?? string.Empty;
            string tokenSchema;
            if (!header.StartsWith("Bearer ") || !_tokens.TryGetValue(header.Substring(7), out tokenSchema) || tokenSchema != schema) {
                throw new ServiceException(401, "Нужна авторизация по схеме " + schema);
            }
        }

        static JToken CreateOrder(string body) {
            JObject order;
            try {
                order = JToken.Parse(body) as JObject;
            } catch (JsonReaderException) {
                order = null;
            }
            if (order == null) {
                throw new ServiceException(400, "Тело заказа не JSON-объект");
            }
            string id = (_orders.Count + 1).ToString();
            order["id"] = id;
            _orders[id] = order;
            _statuses[id] = Status("NEW");
            return new JObject(new JProperty("result", "OK"), new JProperty("orderId", id));
        }

        static JObject Status(string status) {
            return new JObject(new JProperty("status", status), new JProperty("updatedAt", DateTime.UtcNow.ToString("o")));
        }

        /// <summary>
        /// Идентификатор заказа из пути: шестнадцатеричная запись его UTF-8.
        /// </summary>
        static string OrderId(string hex) {
            try {
                return Encoding.UTF8.GetString(Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray());
            } catch (FormatException) {
                return hex;
            }
        }

        #endregion

        class ServiceException : Exception {
            public ServiceException(int code, string message) : base(message) {
                this.Code = code;
            }

            public int Code { get; }
        }
    }
}
