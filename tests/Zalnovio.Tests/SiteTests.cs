/*
 * Tests the running site over HTTP the way a browser would. Open fetches a page and reports the
 * URL reached after redirects. Post rebuilds a WebForms postback from the scraped hidden fields
 * and sends it, and Register is built on Post. Ask posts JSON to a web service. Each test gets its
 * own client and cookies. The delivery test checks the stored row with a direct database query,
 * and that test changes seeded row 4.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Npgsql;
using Xunit;

namespace Zalnovio.Tests
{
    // Drives the site that "./run.sh test" serves as a browser would; the rows come from tests/seed.sql.
    public class SiteTests
    {
        /// <summary>
        /// The same password is used for every account registered here and for the successful
        /// log-in.
        /// </summary>
        const string Password = "Senha#123";
        /// <summary>
        /// The cookie container keeps the sign-in cookie between requests. xUnit builds a new
        /// instance for each test, so each test starts signed out.
        /// </summary>
        readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() })
        {
            BaseAddress = new Uri("http://127.0.0.1:8080/")
        };

        async Task<(string Url, string Html)> Open(string url, HttpContent content = null)
        {
            var response = content == null ? await client.GetAsync(url) : await client.PostAsync(url, content);
            // RequestUri is the last request after HttpClient has followed redirects, so tests can
            // assert where a postback sent them.
            return (response.RequestMessage.RequestUri.PathAndQuery, await response.Content.ReadAsStringAsync());
        }

        // Posts the page's form back with its hidden fields; each field is named by the end of its control's name.
        Task<(string Url, string Html)> Post((string Url, string Html) page, params string[] fields)
        {
            // These hidden inputs carry the page state, such as __VIEWSTATE, that the server needs
            // to handle the postback. The regex needs the attributes in the order name, id, value.
            // Values are HTML-decoded because the markup encodes them.
            var form = Regex.Matches(page.Html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
                .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
            for (int i = 0; i < fields.Length; i += 2)
            {
                // Arguments come in name/value pairs, and an odd count throws. A short name
                // matches the first full name ending with it, optionally after a "$"-separated
                // prefix. For example, "cckcpf" matches "ctl00$MainContent$cckcpf", and
                // "__EVENTTARGET" overwrites the scraped hidden field itself.
                form[Regex.Match(page.Html, "name=\"((?:[^\"]*\\$)?" + Regex.Escape(fields[i]) + ")\"").Groups[1].Value] = fields[i + 1];
            }
            return Open(page.Url, new FormUrlEncodedContent(form));
        }

        async Task<(string Url, string Html)> Register(string user, string returnUrl)
        {
            // The return URL is escaped so it travels as a single query value.
            var page = await Open("Account/Register.aspx?ReturnUrl=" + Uri.EscapeDataString(returnUrl));
            // Posting the button's name and caption makes the server run that button's click.
            return await Post(page, "UserName", user, "Password", Password, "ConfirmPassword", Password,
                "Email", user + "@exemplo.com", "Question", "Cor?", "Answer", "azul", "StepNextButtonButton", "Criar conta");
        }

        async Task<string[]> Ask(string service, string prefixText, int count)
        {
            // The body holds prefixText and count as JSON, and the answer array comes wrapped in a
            // "d" property.
            var json = new StringContent(JsonSerializer.Serialize(new { prefixText, count }), Encoding.UTF8, "application/json");
            var answer = JsonDocument.Parse((await Open(service, json)).Html).RootElement.GetProperty("d");
            // Sorting makes the comparison independent of the order the server returns.
            return answer.EnumerateArray().Select(e => e.GetString()).OrderBy(s => s).ToArray();
        }

        /// <summary>
        /// Each match takes the cell after a purely numeric cell, which is the name column of a
        /// result row.
        /// </summary>
        static string[] Names(string html) => Regex.Matches(html, "<td>\\d+</td><td>([^<]+)").Select(m => m.Groups[1].Value).ToArray();

        [Fact]
        public async Task Services_ListRegistrantsNotYetServed_ByPrefix_AtMostCount()
        {
            Assert.Equal(new[] { "Ana Souza", "Antonio Pereira" }, await Ask("WSnome.asmx/Retornanome", "A", 10));
            // A count of 1 caps the two "A" matches to one answer.
            Assert.Single(await Ask("WSnome.asmx/Retornanome", "A", 1));
            Assert.Equal(new[] { "11122233344", "11155566677" }, await Ask("WSCPF.asmx/Retornacpf", "111", 10));
            Assert.Empty(await Ask("WSCPF.asmx/Retornacpf", "222", 10));
        }

        [Fact]
        public async Task HomeAndAbout_OpenInTheMasterPage_WithMenuAndLogInLink()
        {
            foreach (var (url, heading) in new[] { ("", "Entrega de kits"), ("About.aspx", "Sobre") })
            {
                string html = (await Open(url)).Html;
                Assert.Contains("<h2>" + heading + "</h2>", html);
                Assert.Contains("href=\"Account/Login.aspx\">Entrar</a>", html);
                Assert.Equal(new[] { "Default.aspx", "pesquisar.aspx", "Consulta.aspx", "About.aspx" },
                    Regex.Matches(html, "href=\"(\\w+\\.aspx)\"[^>]*>(Início|Entrega|Consulta|Sobre)<").Select(m => m.Groups[1].Value));
            }
        }

        [Fact]
        public async Task Register_SignsIn_AndGoesToALocalReturnUrl_ElseHome()
        {
            // A random eight-character suffix keeps runs from colliding with accounts that already
            // exist.
            string user = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var page = await Register(user, "/Consulta.aspx");
            Assert.Equal("/Consulta.aspx", page.Url);
            Assert.Contains(user, page.Html);
            // An absolute external return URL is ignored, and the user lands on the site root.
            Assert.Equal("/", (await Register(user + "x", "http://example.com/")).Url);
        }

        [Fact]
        public async Task LogIn_OnlyWithTheRightPassword_AfterLoggingOut()
        {
            string user = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var page = await Register(user, "/");
            // The "Sair" link triggers a __doPostBack call whose quotes are encoded as &#39;.
            // Posting its target as __EVENTTARGET replays that click.
            string logOut = Regex.Match(page.Html, "__doPostBack\\(&#39;([^&]+)&#39;,&#39;&#39;\\)\">Sair").Groups[1].Value;
            page = await Post(page, "__EVENTTARGET", logOut);
            Assert.DoesNotContain(user, page.Html);
            page = await Post(await Open("Account/Login.aspx"), "UserName", user, "Password", "Errada#123", "LoginButton", "Entrar");
            Assert.Contains("Usuário ou senha incorretos.", page.Html);
            // This posts back from the error page itself, reusing that page's hidden fields.
            page = await Post(page, "UserName", user, "Password", Password, "LoginButton", "Entrar");
            Assert.Equal("/Default.aspx", page.Url);
            Assert.Contains(user + "</span>!", page.Html);
        }

        [Fact]
        public async Task Consulta_ListsByNameOrCpfPrefix_OrderedByName_AndAsksForAnEmptyField()
        {
            var page = await Open("Consulta.aspx");
            Assert.Contains("Informe o Nome ou CPF.", (await Post(page, "txtpesquisar", "", "btnpesq", "Pesquisar")).Html);
            string html = (await Post(page, "txtpesquisar", "A", "btnpesq", "Pesquisar")).Html;
            Assert.Equal(new[] { "Amanda Reis", "Ana Souza", "Antonio Pereira" }, Names(html));
            // A delivered row shows its date, operator and phone in the columns after the name.
            Assert.Matches("<td>[0-9/.]+2026 10:00:00</td><td>Operador</td><td>11988887777</td>", html);
            Assert.Equal(new[] { "Ana Souza", "Antonio Pereira" }, Names((await Post(page, "txtpesquisar", "111", "btnpesq", "Pesquisar")).Html));
        }

        [Fact]
        public async Task Pesquisar_FindsByExactName_OrAfterTickingTheBox_ByCpf()
        {
            var page = await Open("pesquisar.aspx");
            // A partial name is not found, so only the exact full name leads to ent.aspx.
            Assert.Contains("Nome ou CPF não encontrado.", (await Post(page, "txtnome", "Ana", "Button1", "Pesquisar")).Html);
            Assert.Equal("/ent.aspx?Id=1", (await Post(page, "txtnome", "Ana Souza", "Button1", "Pesquisar")).Url);
            // Setting __EVENTTARGET to the checkbox imitates its automatic postback, which swaps
            // the name box for the CPF box.
            page = await Post(page, "cckcpf", "on", "__EVENTTARGET", "ctl00$MainContent$cckcpf");
            Assert.DoesNotContain("txtnome\"", page.Html);
            // The box must be sent as "on" again, because browsers post nothing for an unticked
            // checkbox.
            Assert.Equal("/ent.aspx?Id=2", (await Post(page, "cckcpf", "on", "txtcpf", "11155566677", "Button1", "Pesquisar")).Url);
        }

        [Fact]
        public async Task Ent_Deliver_StoresDateEmailPhoneAndOperator()
        {
            var page = await Open("ent.aspx?Id=4");
            Assert.Contains("Bruno Costa", page.Html);
            Assert.Contains("JOANA PRADO", page.Html);
            page = await Post(page, "txtfone", "11999990000", "txtemail", "Bruno.Costa@Exemplo.COM", "btnentregar", "Entregar");
            Assert.Equal("/pesquisar.aspx", page.Url);
            using var db = new NpgsqlConnection("Host=127.0.0.1;Database=zalnovio;Username=zalnovio;Password=zalnovio");
            db.Open();
            // concat_ws joins the values with spaces, and PostgreSQL renders the boolean
            // "delivered today" check as "t".
            var sql = "SELECT concat_ws(' ', \"EMAIL\", \"CELULAR\", usuario, dt::date = current_date) FROM \"Cadastro\" WHERE \"Id\" = 4";
            // The mixed-case email comes back in lower case.
            Assert.Equal("bruno.costa@exemplo.com 11999990000 Operador t", new NpgsqlCommand(sql, db).ExecuteScalar());
            // After delivery the registrant drops out of the name service.
            Assert.Empty(await Ask("WSnome.asmx/Retornanome", "Bruno", 10));
        }

        [Fact]
        public async Task Ent_CancelAndNoId_GoBackToPesquisar_WithoutStoring()
        {
            Assert.Equal("/pesquisar.aspx", (await Open("ent.aspx")).Url);
            var page = await Post(await Open("ent.aspx?Id=5"), "txtemail", "carla@exemplo.com", "btncancelar", "Cancelar");
            Assert.Equal("/pesquisar.aspx", page.Url);
            // Carla is still offered by the service, so cancelling stored no delivery.
            Assert.Equal(new[] { "Carla Nunes" }, await Ask("WSnome.asmx/Retornanome", "Carla", 10));
        }
    }
}
