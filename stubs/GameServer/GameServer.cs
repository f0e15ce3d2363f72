// Stand-in for the game server: plain HTTP on 127.0.0.1 answering the end points of the client's request classes; players are kept in memory and every answer is computed from the request.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Numerics;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RENNOTIA.Stubs
{
    /// <summary>
    /// POST /&lt;end point&gt; with the request's fields as a JSON object (PostData under "post_data") answers JSON:
    /// "status" is "ok", or "error" with an int "reason". GET serves files from StaticFolder, and a client
    /// or slot bundle of its manifest.json (&lt;platform&gt;/&lt;name&gt;.unity3d.&lt;version&gt;.lzma) packed from the files of its assets.
    /// </summary>
    public class GameServer
    {
        /// <summary>Reasons the client maps (JPErrorPopupData codes; 300 drops a purchase receipt).</summary>
        public const int ERROR_UNKNOWN = 1, ERROR_PASSWORD = 2, ERROR_NO_EMAIL = 3, ERROR_EMAIL_IN_USE = 4, ERROR_SPIN = 50, ERROR_VERIFY_PRODUCT = 300;
        static readonly string[] Platforms = { "android", "androidHD", "iOS", "iOSHD", "kindle" };

        readonly JObject data;
        readonly Random random;
        readonly JArray games = new JArray();
        readonly Dictionary<int, Player> players = new Dictionary<int, Player>();
        readonly HashSet<string> receipts = new HashSet<string>();
        HttpListener listener;

        /// <summary>Folder that GET requests are served from (asset bundles; default: the Resources beside the program); null serves nothing.</summary>
        public string StaticFolder { get; set; } = Path.Combine(AppContext.BaseDirectory, "Resources");

        /// <summary>Reads the data file (default: GameData.json beside the program): games, lobby, amounts.</summary>
        public GameServer(string dataFile = null) {
            data = JObject.Parse(File.ReadAllText(dataFile ?? Path.Combine(AppContext.BaseDirectory, "GameData.json")));
            random = new Random((int)data["seed"]);
            int free = (int)data["free_games"], id = 0;
            foreach (string name in data["games"]) {
                id++;
                games.Add(new JObject { ["id"] = id, ["name"] = Regex.Replace(name, "(?<=[a-z])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " "),
                    ["internal_name"] = name, ["loader_asset"] = data["loader_asset"], ["slot_bar_asset"] = data["slot_bar_asset"],
                    ["level"] = id <= free ? 1 : (id - free) * (int)data["levels_per_game"] });
            }
        }

        public void Start(int port) {
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            var current = listener;
            Task.Run(() => Serve(current));
        }

        public void Stop() {
            listener.Close();
        }

        /// <summary>The state kept for a player.</summary>
        public Player Player(int id) {
            lock (players) return players[id];
        }

        async Task Serve(HttpListener current) {
            while (current.IsListening) {
                HttpListenerContext context;
                try { context = await current.GetContextAsync(); } catch (Exception) { return; }
                _ = Task.Run(() => Reply(context));
            }
        }

        void Reply(HttpListenerContext context) {
            var response = context.Response;
            string path = context.Request.Url.AbsolutePath;
            byte[] bytes = new byte[0];
            if (context.Request.HttpMethod == "GET" && !path.StartsWith("/daily_bonus/reset/")) { // the QA tools' reset is a GET
                string root = StaticFolder == null ? null : Path.GetFullPath(StaticFolder) + Path.DirectorySeparatorChar;
                string file = root == null ? null : Path.GetFullPath(Path.Combine(root, Uri.UnescapeDataString(path).TrimStart('/')));
                if (file != null && file.StartsWith(root) && File.Exists(file)) bytes = File.ReadAllBytes(file);
                else if (root == null || (bytes = Bundle(root, path)) == null) {
                    bytes = new byte[0];
                    response.StatusCode = 404;
                }
            } else {
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                bytes = Encoding.UTF8.GetBytes(Answer(path, body).ToString(Formatting.None));
                response.ContentType = "application/json";
            }
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        /// <summary>
        /// The catalogue's client bundle (a slot bundle under /slots/; a name may end in ".unity3d") of that name and version: a zip of the files named by its assets
        /// ("&lt;asset&gt;.*", an asset's name may start with its folder; none found: no bundle), LZMA-coded as the client reads it (5 coder property bytes, the 8-byte length, the data).
        /// </summary>
        static byte[] Bundle(string root, string path) {
            var m = Regex.Match(path, @"/([^/]+?)(?:\.unity3d)?\.(\d+)\.lzma$");
            string catalogue = Path.Combine(root, "manifest.json");
            var bundle = !m.Success || !File.Exists(catalogue) ? null : (JObject.Parse(File.ReadAllText(catalogue))[path.StartsWith("/slots/") ? "sb" : "cb"] ?? new JArray())
                .FirstOrDefault(b => ((string)b["n"]).Replace(".unity3d", "") == Uri.UnescapeDataString(m.Groups[1].Value) && (string)b["v"] == m.Groups[2].Value);
            if (bundle == null) return null;
            var zip = new MemoryStream();
            using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
                foreach (var asset in bundle["a"] ?? new JArray()) {
                    string name = (string)asset["n"];
                    var files = Directory.GetFiles(Path.Combine(root, Path.GetDirectoryName(name)), Path.GetFileName(name) + ".*");
                    if (files.Length == 0) return null;
                    foreach (var file in files)
                        archive.CreateEntryFromFile(file, Path.GetFileName(file));
                }
            var packed = new MemoryStream();
            var encoder = new SharpSevenZip.Sdk.Compression.Lzma.Encoder();
            encoder.WriteCoderProperties(packed);
            packed.Write(BitConverter.GetBytes(zip.Length), 0, 8);
            zip.Position = 0;
            encoder.Code(zip, packed, zip.Length, -1, null);
            return packed.ToArray();
        }

        /// <summary>Answers one end point: its path (ids in it) and the JSON body of the request's fields.</summary>
        public JObject Answer(string path, string body) {
            lock (players) {
                try {
                    var request = string.IsNullOrWhiteSpace(body) ? new JObject() : JObject.Parse(body);
                    return Route(path.Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray(), request);
                } catch (Exception e) {
                    Console.Error.WriteLine(path + ": " + e.Message);
                    return Refuse(ERROR_UNKNOWN);
                }
            }
        }

        JObject Route(string[] s, JObject r) {
            if (s[0] == "spin" || s[0] == "config") s = new[] { s[0], "" }.Concat(s.Skip(1)).ToArray();
            string route = s[0] + "/" + (s.Length > 1 ? s[1] : "");
            switch (route) {
                case "player/login": return Login(s.Length > 2 ? s[2] : "", r);
                case "game/status": return Ok();
                case "config/": return DeviceConfig(s.Length > 2 ? s[2] : "");
                case "assets/versions":
                    return new JObject { ["status"] = "ok", ["version"] = data["asset_version"], ["minimum_version"] = data["minimum_version"],
                        ["platform"] = Platforms[(int?)r["platform"] ?? 0] };
                case "shop/verify": return Verify(Find(s[3]), r["post_data"] as JObject);
            }
            Player p = Find(s[2]);
            if (int.TryParse((string)r["platform"], out int platform)) p.Platform = platform;
            switch (route) {
                case "player/info": return Parts(p, "player", "settings", "features", "config", "sessions");
                case "player/recache": return Parts(p, "player");
                case "player/config": return Parts(p, "config");
                case "player/set_email": return SetEmail(p, (string)r["new"], (string)r["password"]);
                case "player/set_password":
                    if (p.Email != (string)r["email"]) return Refuse(ERROR_NO_EMAIL);
                    if (p.Password != (string)r["oldpass"]) return Refuse(ERROR_PASSWORD);
                    p.Password = (string)r["newpass"];
                    return Parts(p, "player");
                case "player/adjust": return Award(p, long.Parse(s[3]), s[4]);
                case "settings/load": return Parts(p, "settings");
                case "settings/save":
                    p.Settings.Merge(JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String((string)r["values"]))));
                    return Parts(p, "settings");
                case "sessions/info": return Session(p, (bool?)r["start"] == true);
                case "shop/items": return Parts(p, "shops");
                case "game/list": return Parts(p, "games");
                case "game/lobby": return Parts(p, "layout");
                case "game/load":
                    if (!Playable(p, int.Parse(s[3]))) return Refuse(ERROR_UNKNOWN);
                    p.LastGame = int.Parse(s[3]);
                    return Parts(p, "player");
                case "game/unlock": return Unlock(p, int.Parse(s[3]));
                case "spin/": return Spin(p, int.Parse(s[3]), r);
                case "daily_bonus/collect": return CollectDaily(p);
                case "daily_bonus/reset": // the QA tools' reset: the bonus collects again today, from its first day
                    p.LastDaily = default;
                    Console.WriteLine("Daily bonus reset of player " + p.Id);
                    return Ok();
                case "timed_bonus/collect": return CollectTimed(p);
                case "newplayer/collect":
                    if (p.NewPlayerCollected) return Refuse(ERROR_UNKNOWN);
                    p.NewPlayerCollected = true;
                    p.Credits += (long)data["new_player"]["gift_coin_amount"];
                    return Parts(p, "player", "features");
                case "applovin/collect":
                    p.Credits += (long)data["applovin_reward"];
                    return Parts(p, "player");
                case "features/heartbeat":
                    if (r["post_data"] is JArray flags) p.Flags = flags.Select(f => (string)f).ToArray();
                    Console.WriteLine("Heartbeat of player " + p.Id + (r["post_data"] is JArray ? ", flags: " + string.Join(",", p.Flags) : ""));
                    return Parts(p, "player", "features", "config");
                case "tapjoy/collect": // no offer wall stands behind the stand-in, so nothing is outstanding
                    return Parts(p, "player", "features", "config");
                case "tournament/info": return Parts(p, "features");
                case "tournament/collect": return CollectTournament(p);
                case "promoslot/info": return Parts(p, "features");
                case "monopoly/roll": return Roll(p);
                case "monopoly/draw": return Draw(p);
                case "monopoly/pick":
                    int token = int.Parse(s[3]);
                    if (token < 0 || token >= data["monopoly"]["token_names"].Count()) return Refuse(ERROR_UNKNOWN);
                    p.TokenId = token;
                    return Parts(p, "features");
                case "gifts/info": return Parts(p, "gift_data");
                case "gifts/accept": return AcceptGifts(p, int.Parse(s[3]));
                case "gifts/accept_all": return AcceptGifts(p, null);
                case "gifts/reset":
                    p.Gifts.Clear();
                    p.Gifted.Clear();
                    p.Invited.Clear();
                    return Parts(p, "gift_data");
                case "friend/gift": return Gift(p, ((string)r["ids"] ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries));
                case "friend/invite":
                    p.Invited.AddRange(((string)r["ids"] ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries).Except(p.Invited).ToArray());
                    return Parts(p, "gift_data");
            }
            return Refuse(ERROR_UNKNOWN);
        }

        #region Answers

        static JObject Ok() {
            return new JObject { ["status"] = "ok" };
        }

        static JObject Refuse(int reason) {
            return new JObject { ["status"] = "error", ["reason"] = reason };
        }

        /// <summary>An "ok" answer holding the player's records under the response keys named.</summary>
        JObject Parts(Player p, params string[] keys) {
            var answer = Ok();
            foreach (string key in keys)
                answer[key] = key == "player" ? PlayerJson(p) : key == "settings" ? p.Settings : key == "features" ? Features(p)
                    : key == "config" ? data["config"] : key == "sessions" ? SessionJson(p) : key == "shops" ? data["shops"]
                    : key == "games" ? new JArray(games.Select(g => new JObject((JObject)g) { ["locked"] = !p.Unlocked.Contains((int)g["id"]) }))
                    : key == "layout" ? Layout() : (JToken)GiftData(p);
            return answer;
        }

        Player Find(string id) {
            return players[int.Parse(id)];
        }

        JObject PlayerJson(Player p) {
            long[] bets = Bets(p.Level);
            return new JObject { ["id"] = p.Id, ["uuid"] = p.Uuid, ["credits"] = p.Credits, ["default_bet"] = bets[0], ["bet_amounts"] = new JArray(bets),
                ["facebook_id"] = p.FacebookToken ?? "", ["first_name"] = p.FirstName, ["gender"] = 0, ["level"] = p.Level, ["max_level"] = data["max_level"],
                ["experience"] = p.Experience, ["next_level_xp"] = NextLevelXp(p.Level), ["xp_multiplier"] = 1, ["last_bet_amount"] = p.LastBet,
                ["last_game_id"] = p.LastGame, ["total_lifetime_spins"] = p.Spins, ["total_purchase_count"] = p.Purchases };
        }

        long NextLevelXp(int level) {
            return (long)data["xp_per_level"] * level * level;
        }

        long[] Bets(int level) {
            return data["bets"].Select(b => (long)b).Take((int)data["bets_at_level_1"] + (level - 1) / (int)data["levels_per_bet"]).ToArray();
        }

        JObject Features(Player p) {
            int promo = PromoGame(p);
            return new JObject {
                ["daily_bonus"] = DailyBonus(p),
                ["timed_bonus"] = new JObject { ["enabled"] = true, ["interval"] = data["timed_bonus"]["interval"], ["amount"] = data["timed_bonus"]["amount"],
                    ["next_collect"] = Math.Max(0, (long)Math.Ceiling((p.NextTimed - DateTime.UtcNow).TotalSeconds)) },
                ["new_player"] = new JObject { ["enabled"] = !p.NewPlayerCollected, ["gift_coin_amount"] = data["new_player"]["gift_coin_amount"] },
                ["promo_slot"] = new JObject { ["enabled"] = promo > 0, ["unlock_xp"] = p.PromoXp, ["unlock_xp_target"] = data["promo"]["unlock_xp_target"],
                    ["unlock_game_id"] = promo, ["seconds_remaining"] = (int)Math.Max(0, (p.PromoEnd - DateTime.UtcNow).TotalSeconds),
                    ["extra_data"] = new JObject { ["hours"] = (int)(double)data["promo"]["hours"] } },
                ["tournament"] = Tournament(p),
                ["monopoly"] = Board(p, "active", p.Rolls, null, 0, null),
                ["tapjoy"] = new JObject { ["enabled"] = true, ["credits_outstanding"] = 0 }, ["app_lovin"] = new JObject { ["enabled"] = true },
                ["send_gifts"] = new JObject { ["enabled"] = true }, ["rate_me"] = data["rate_me"], ["autospins"] = data["autospins"], ["can_cheat"] = data["can_cheat"] };
        }

        JObject SessionJson(Player p) {
            return new JObject { ["consecutive_days"] = p.SessionDays, ["daily"] = p.DailySessions, ["weekly"] = p.WeeklySessions, ["lifetime"] = p.LifetimeSessions };
        }

        JObject GiftData(Player p) {
            return new JObject { ["gifts"] = new JArray(p.Gifts), ["max_gifts_receivable"] = data["max_gifts_receivable"],
                ["friends"] = new JObject { ["already_gifted_ids"] = new JArray(p.Gifted), ["already_invited_ids"] = new JArray(p.Invited) } };
        }

        /// <summary>The lobby track pages the games in id order; the other tracks are empty; the footer has one game hub page with the data's clips.</summary>
        JObject Layout() {
            var lobby = data["lobby"];
            int perPage = (int)lobby["per_page"];
            var pages = games.Select((g, i) => new { g, i }).GroupBy(x => x.i / perPage).Select(page => new JArray(page.Select(x =>
                new JObject { ["size"] = lobby["size"], ["type"] = "game", ["id"] = x.g["id"], ["element_size"] = lobby["size"], ["level"] = x.g["level"] })));
            Func<JArray, JObject> track = p => new JObject { ["grid_size"] = lobby["grid_size"], ["pages"] = p };
            return new JObject { ["lobby"] = track(new JArray(pages)), ["high_roller"] = track(new JArray()), ["fremont_street"] = track(new JArray()),
                ["footer"] = new JObject { ["pages"] = new JArray { new JArray { new JObject { ["type"] = "game_hub", ["id"] = 0, ["clips"] = data["game_hub"] } } } } };
        }

        #endregion

        #region Player, login, email

        JObject Login(string uuid, JObject r) {
            string email = (string)r["email"], token = (string)r["accessToken"];
            Player p;
            if (!string.IsNullOrEmpty(email)) {
                email = WebUtility.UrlDecode(email);
                p = players.Values.FirstOrDefault(x => x.Email == email);
                if (p == null) return Refuse(ERROR_NO_EMAIL);
                if (p.Password != (string)r["password"]) return Refuse(ERROR_PASSWORD);
            } else {
                p = string.IsNullOrEmpty(token) ? null : players.Values.FirstOrDefault(x => x.FacebookToken == token);
                p = p ?? players.Values.FirstOrDefault(x => x.Uuid == uuid && uuid != "") ?? NewPlayer(uuid);
                if (!string.IsNullOrEmpty(token)) p.FacebookToken = token;
            }
            p.Device = (string)r["uuuid"] ?? p.Device;
            return Parts(p, "player");
        }

        /// <summary>The player last seen on the device, and the asset catalogue: manifest.json of StaticFolder, else an empty one.</summary>
        JObject DeviceConfig(string device) {
            string manifest = StaticFolder == null ? null : Path.Combine(StaticFolder, "manifest.json");
            var answer = Ok();
            answer["player_id"] = players.Values.Where(x => x.Device == device && device != "").Select(x => x.Id).LastOrDefault();
            answer["manifest"] = manifest != null && File.Exists(manifest) ? JObject.Parse(File.ReadAllText(manifest)) : new JObject { ["revision"] = 0 };
            return answer;
        }

        Player NewPlayer(string uuid) {
            var p = new Player { Id = players.Count + 1, Uuid = uuid == "" ? Guid.NewGuid().ToString() : uuid, Credits = (long)data["start_credits"],
                Settings = (JObject)data["settings"].DeepClone(), Spaces = new int[data["monopoly"]["constant_spaces"].Count()] };
            foreach (var g in games.Where(g => (int)g["level"] <= 1)) p.Unlocked.Add((int)g["id"]);
            players[p.Id] = p;
            return p;
        }

        JObject SetEmail(Player p, string email, string password) {
            if (string.IsNullOrEmpty(email) || string.IsNullOrEmpty(password)) return Refuse(ERROR_UNKNOWN);
            if (players.Values.Any(x => x != p && x.Email == email)) return Refuse(ERROR_EMAIL_IN_USE);
            p.Email = email;
            p.Password = password;
            return Parts(p, "player");
        }

        JObject Session(Player p, bool start) {
            DateTime now = DateTime.UtcNow;
            if (start) {
                if (p.LastSession.Date != now.Date) {
                    p.DailySessions = 0;
                    p.SessionDays = p.LastSession.Date == now.Date.AddDays(-1) ? p.SessionDays + 1 : 1;
                }
                if ((p.LastSession - DateTime.MinValue).Days / 7 != (now - DateTime.MinValue).Days / 7) p.WeeklySessions = 0;
                p.DailySessions++;
                p.WeeklySessions++;
                p.LifetimeSessions++;
                p.LastSession = now;
            }
            return Parts(p, "sessions");
        }

        #endregion

        #region Games, spins, awards

        /// <summary>The day's promo game: the first locked one, playable for the promo's hours (at most to the day's end) until its experience target unlocks it (0: none).</summary>
        int PromoGame(Player p) {
            if (p.PromoDay != DateTime.UtcNow.Date) {
                p.PromoDay = DateTime.UtcNow.Date;
                p.PromoEnd = new DateTime(Math.Min(p.PromoDay.AddDays(1).Ticks, DateTime.UtcNow.AddHours((double)data["promo"]["hours"]).Ticks));
                p.PromoXp = 0;
            }
            return games.Select(g => (int)g["id"]).FirstOrDefault(id => !p.Unlocked.Contains(id));
        }

        bool Playable(Player p, int game) {
            return p.Unlocked.Contains(game) || (game == PromoGame(p) && DateTime.UtcNow < p.PromoEnd);
        }

        JObject Unlock(Player p, int game) {
            var g = games.FirstOrDefault(x => (int)x["id"] == game);
            if (g == null || (int)g["level"] > p.Level) return Refuse(ERROR_UNKNOWN);
            p.Unlocked.Add(game);
            return Parts(p, "player"); // the client unlocks the game in its own list
        }

        static bool KeyMatches(string key, string message) {
            return string.Equals(key, Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(message))), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Checks the spin key, settles the bet and the win, adds experience, scores and board spins, and levels up.</summary>
        JObject Spin(Player p, int game, JObject r) {
            long bet = (long)r["creditsBet"], won = (long)r["creditsWon"];
            if (!KeyMatches((string)r["key"], (string)data["request_key_salt"] + p.Id + bet + won + p.Spins)
                || bet <= 0 || won < 0 || bet > p.Credits || !Playable(p, game)) return Refuse(ERROR_SPIN);
            if (game == PromoGame(p) && (p.PromoXp += bet) >= (long)data["promo"]["unlock_xp_target"]) p.Unlocked.Add(game);
            p.Credits += won - bet;
            p.Spins++;
            p.Experience += bet;
            p.LastBet = (long)r["lineBet"];
            p.LastGame = game;
            long tournament = TournamentId();
            if (!p.Tournaments.ContainsKey(tournament)) p.Tournaments[tournament] = new long[2];
            p.Tournaments[tournament][0] += won;
            p.Tournaments[tournament][1] += bet * (long)data["tournament"]["contribution_percent"] / 100;
            p.TotalSpins++;
            if (++p.BoardSpins >= (int)data["monopoly"]["spins_per_roll"]) {
                p.BoardSpins = 0;
                p.Rolls++;
            }
            long levelCredits = 0;
            var unlocks = new JArray();
            for (; p.Level < (int)data["max_level"] && p.Experience >= NextLevelXp(p.Level); p.Level++) {
                levelCredits += (long)data["level_up_credits"] * (p.Level + 1);
                foreach (var g in games.Where(g => (int)g["level"] == p.Level + 1)) unlocks.Add(g["id"]);
            }
            p.Credits += levelCredits;
            var answer = Parts(p, "player", "features");
            if (levelCredits > 0)
                answer["level_up"] = new JObject { ["credits"] = levelCredits, ["denominations"] = new JArray(Bets(p.Level)), ["level"] = p.Level, ["unlock_slot"] = unlocks };
            return answer;
        }

        JObject Award(Player p, long amount, string key) {
            if (!KeyMatches(key, (string)data["request_key_salt"] + p.Id + amount + p.Spins)) return Refuse(ERROR_UNKNOWN);
            p.Credits += amount;
            return Parts(p, "player");
        }

        /// <summary>
        /// Grants the store item of a receipt once: a Google Play receipt ("data", the order in base64, and its "signature")
        /// signed by the billing stand-in with "billing_key" for this product; any other is refused. A receipt seen before answers ok without credits.
        /// </summary>
        JObject Verify(Player p, JObject receipt) {
            string product = receipt == null ? null : (string)receipt["product_id"];
            var item = ((JObject)data["shops"]).Descendants().OfType<JObject>().FirstOrDefault(o => product != null && (string)o["product_id"] == product);
            string order = "", signature = receipt == null ? null : (string)receipt["signature"];
            try { order = Encoding.UTF8.GetString(Convert.FromBase64String((string)receipt["data"])); } catch (Exception) { }
            // A receipt passes only when its "signature" equals the base64 HMAC-SHA256 of the
            // decoded order, keyed with the data file's "billing_key". Google Play does not sign
            // this way: it signs purchase data with RSA, and the app checks that signature with
            // its public key.
            string signed = Convert.ToBase64String(HMACSHA256.HashData(Encoding.UTF8.GetBytes((string)data["billing_key"]), Encoding.UTF8.GetBytes(order)));
            if (item == null || signature != signed || (string)JObject.Parse(order)["productId"] != product) return Refuse(ERROR_VERIFY_PRODUCT);
            if (receipts.Add((string)JObject.Parse(order)["orderId"])) {
                p.Credits += (long)item["credits"];
                p.Purchases++;
            }
            var answer = Parts(p, "player");
            answer["product_id"] = product;
            return answer;
        }

        #endregion

        #region Bonuses, gifts, tournaments

        JObject DailyBonus(Player p) {
            var d = data["daily_bonus"];
            DateTime today = DateTime.UtcNow.Date;
            bool can = p.LastDaily < today;
            int max = (int)d["max_days"], days = Math.Min(!can ? p.ConsecutiveDays : p.LastDaily == today.AddDays(-1) ? p.ConsecutiveDays + 1 : 1, max);
            long daily = (long)d["daily_amount"];
            var spins = (JArray)d["spin_amounts"];
            return new JObject { ["enabled"] = true, ["can_collect"] = can, ["amount"] = daily * days, ["daily_amount"] = daily, ["next_amount"] = daily * Math.Min(days + 1, max),
                ["friend_amount"] = d["friend_amount"], ["consecutive"] = days, ["max_friends"] = d["max_friends"], ["max_days"] = max, ["theme"] = d["theme"],
                ["spin_amounts"] = spins, ["spin_result"] = spins[new Random(p.Id ^ today.GetHashCode()).Next(spins.Count)] };
        }

        JObject CollectDaily(Player p) {
            var bonus = DailyBonus(p);
            if (!(bool)bonus["can_collect"]) return Refuse(ERROR_UNKNOWN);
            p.Credits += (long)bonus["amount"] + (long)bonus["spin_result"];
            p.ConsecutiveDays = (int)bonus["consecutive"];
            p.LastDaily = DateTime.UtcNow.Date;
            return Parts(p, "player", "features");
        }

        JObject CollectTimed(Player p) {
            if (p.NextTimed > DateTime.UtcNow) return Refuse(ERROR_UNKNOWN);
            p.Credits += (long)data["timed_bonus"]["amount"];
            p.NextTimed = DateTime.UtcNow.AddSeconds((int)data["timed_bonus"]["interval"]);
            return Parts(p, "player", "features");
        }

        /// <summary>Sends a gift to each player whose facebook id is named, once per friend until the lists are reset.</summary>
        JObject Gift(Player p, string[] ids) {
            foreach (string id in ids.Except(p.Gifted).ToArray()) {
                p.Gifted.Add(id);
                var friend = players.Values.FirstOrDefault(x => x.FacebookToken == id);
                if (friend != null && friend.Gifts.Count < (int)data["max_gifts_receivable"])
                    friend.Gifts.Add(new JObject { ["giver_first_name"] = p.FirstName, ["giver_facebook_id"] = p.FacebookToken ?? "", ["amount"] = data["gift_amount"],
                        ["type"] = 0, ["gift_index"] = friend.Gifts.Count, ["gifted_back"] = friend.Gifted.Contains(p.FacebookToken), ["collected"] = false });
            }
            return Parts(p, "gift_data");
        }

        JObject AcceptGifts(Player p, int? index) {
            var open = p.Gifts.Where(g => !(bool)g["collected"] && (index == null || (int)g["gift_index"] == index)).ToList();
            if (open.Count == 0) return Refuse(ERROR_UNKNOWN);
            foreach (var gift in open) {
                gift["collected"] = true;
                p.Credits += (long)gift["amount"];
            }
            return Parts(p, "player", "gift_data");
        }

        long TournamentId() {
            return (long)((DateTime.UtcNow - DateTime.UnixEpoch).TotalMinutes / (double)data["tournament"]["minutes"]);
        }

        /// <summary>The player's oldest finished, unpaid tournament, else the running one: spins score their wins in it.</summary>
        JObject Tournament(Player p) {
            var t = data["tournament"];
            long now = TournamentId(), id = p.Tournaments.Keys.Where(k => k < now && !p.TournamentsCollected.Contains(k)).DefaultIfEmpty(now).Min();
            var ranked = players.Values.Where(x => x.Tournaments.ContainsKey(id)).OrderByDescending(x => x.Tournaments[id][0]).ThenBy(x => x.Id).ToList();
            long pool = (long)t["base_prize"] + ranked.Sum(x => x.Tournaments[id][1]);
            int mine = ranked.IndexOf(p), next = (int)((now + 1) * (double)t["minutes"] * 60 - (DateTime.UtcNow - DateTime.UnixEpoch).TotalSeconds);
            var ranks = new JArray(ranked.Select((x, i) => new JObject { ["player_id"] = x.Id, ["user_id"] = x.Uuid, ["facebook_id"] = x.FacebookToken ?? "",
                ["first_name"] = x.FirstName, ["score"] = x.Tournaments[id][0], ["contribution"] = x.Tournaments[id][1], ["platform"] = x.Platform, ["position"] = i + 1 }));
            return new JObject { ["enabled"] = true, ["id"] = id, ["completed"] = id < now, ["players"] = ranks, ["leaders"] = new JArray(ranks.Take(3)),
                ["seconds_remaining"] = id < now ? 0 : next, ["prize_credits"] = pool, ["payout"] = mine >= 0 && mine < t["payouts"].Count() ? pool * (long)t["payouts"][mine] / 100 : 0,
                ["contribution"] = mine >= 0 ? ranked[mine].Tournaments[id][1] : 0, ["player_count"] = ranked.Count, ["next_starts"] = next, ["base_prize"] = t["base_prize"] };
        }

        JObject CollectTournament(Player p) {
            var t = Tournament(p);
            if (!(bool)t["completed"]) return Refuse(ERROR_UNKNOWN);
            p.Credits += (long)t["payout"];
            p.TournamentsCollected.Add((long)t["id"]);
            return Parts(p, "player", "features");
        }

        #endregion

        #region Board game

        JObject Board(Player p, string status, int priorRolls, int[] dice, long coins, JObject card) {
            var m = data["monopoly"];
            var spaces = (JArray)m["constant_spaces"];
            var bits = BigInteger.Zero;
            for (int i = p.Spaces.Length - 1; i >= 0; i--) bits = (bits << 3) | p.Spaces[i];
            var board = new JObject { ["enabled"] = true, ["position"] = p.Position, ["rolls"] = p.Rolls, ["spins"] = p.BoardSpins, ["total_spins"] = p.TotalSpins,
                ["spin_rolls"] = m["spins_per_roll"], ["cards"] = p.Cards, ["token_id"] = p.TokenId, ["total_rolls"] = p.TotalRolls, ["status"] = status,
                ["prior_rolls"] = priorRolls, ["monopoly_pieces_needed"] = spaces.Count(s => (int)s["gid"] > 0 && p.Spaces[(int)s["pid"]] < 7), ["help_text"] = "",
                ["constant_spaces"] = spaces, ["spaces"] = new JArray("3", p.Spaces.Length.ToString(), bits.ToString("x")), ["token_names"] = m["token_names"],
                ["tokens_unlocked"] = new JArray(m["token_names"].Select(n => true)), ["coins_awarded"] = coins,
                ["credits_for_completion"] = m["credits_for_completion"], ["rent_scalar"] = m["rent_scalar"] };
            if (dice != null) board["dice_roll"] = new JArray(dice);
            if (card != null) board["card_reward"] = card;
            return board;
        }

        JObject BoardAnswer(Player p, string status, int priorRolls, int[] dice, long coins, JObject card) {
            var answer = Parts(p, "player");
            answer["features"] = new JObject { ["monopoly"] = Board(p, status, priorRolls, dice, coins, card) };
            return answer;
        }

        /// <summary>Moves by two dice: a property space gains a house (7: hotel) and pays rent; a card space (gid &lt; 0) gives a card.</summary>
        JObject Roll(Player p) {
            if (p.Rolls <= 0) return Refuse(ERROR_UNKNOWN);
            var m = data["monopoly"];
            var spaces = (JArray)m["constant_spaces"];
            int prior = p.Rolls--;
            int[] dice = { random.Next(1, 7), random.Next(1, 7) };
            p.TotalRolls++;
            p.Position = (p.Position + dice[0] + dice[1]) % spaces.Count;
            var space = spaces[p.Position];
            long coins = 0;
            string status = "active";
            if ((int)space["gid"] < 0) p.Cards++;
            else if ((int)space["gid"] > 0) {
                p.Spaces[p.Position] = Math.Min(p.Spaces[p.Position] + 1, 7);
                coins = (long)space["coins"] * (long)space["scale"] * p.Spaces[p.Position] * (long)m["rent_scalar"];
                if (spaces.All(s => (int)s["gid"] <= 0 || p.Spaces[(int)s["pid"]] == 7)) {
                    coins += (long)m["credits_for_completion"];
                    Array.Clear(p.Spaces);
                    status = "complete";
                }
            }
            p.Credits += coins;
            return BoardAnswer(p, status, prior, dice, coins, null);
        }

        JObject Draw(Player p) {
            if (p.Cards <= 0) return Refuse(ERROR_UNKNOWN);
            var cards = data["monopoly"]["cards"];
            int pick = random.Next(cards.Sum(c => (int)c["weight"]));
            var card = (JObject)cards.First(c => (pick -= (int)c["weight"]) < 0);
            p.Cards--;
            if ((string)card["action"] == "roll") p.Rolls++;
            else p.Credits += (long)card["coins"];
            return BoardAnswer(p, "active", p.Rolls, null, (long?)card["coins"] ?? 0, card);
        }

        #endregion
    }
}
