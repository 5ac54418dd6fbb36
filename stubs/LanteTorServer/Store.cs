// Stand-in for the LanteTor back end's data: what the real service keeps in its database (configuration, message
// master, menus, culture texts, users with secret questions and second-level authentication settings, sessions,
// preferences, hotkey templates, log entries). Seeded from Data/seed.json; what a call saves, a later call reads back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace LanteTorServer
{
    public class UserRecord
    {
        public string UserId { get; set; }
        public string GroupId { get; set; }
        public string UserCode { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string QuestionCode { get; set; }
        public string Answer { get; set; }
        public string AuthVendorId { get; set; }
        /// <summary>Static code of a user whose vendor issues no cipher.</summary>
        public string Pin { get; set; }
        public bool LoginLevel { get; set; }
        public bool TransLevel { get; set; }
        public bool FundTransfer { get; set; }
        public bool DPGateway { get; set; }
        public bool FundWithdrawal { get; set; }
        public bool FundWithdrawalNCancel { get; set; }
        public bool PositionConv { get; set; }
        public bool CipherEnabled { get; set; }
        /// <summary>Minutes an issued cipher stays valid.</summary>
        public int CipherValidity { get; set; }
        public bool Locked { get; set; }
        public bool PasswordSettingsDone { get; set; }
    }

    public class SessionRecord
    {
        public string Token { get; set; }
        public string TransactionId { get; set; }
        public string SITemplateId { get; set; }
        public string UserId { get; set; }
    }

    public class IssuedCipher
    {
        public string Code;
        public DateTime Issued;
        public DateTime Expires;
        public int Generations;
    }

    public class Seed
    {
        public Dictionary<string, string> Config { get; set; }
        public Dictionary<string, string> Messages { get; set; }
        public Dictionary<string, string> DisplayMessages { get; set; }
        public List<Dictionary<string, JsonElement>> Menus { get; set; }
        public Dictionary<string, Dictionary<string, string>> Cultures { get; set; }
        public List<Dictionary<string, string>> SecretQuestions { get; set; }
        public List<UserRecord> Users { get; set; }
        public List<SessionRecord> Sessions { get; set; }
        public string CipherType { get; set; }
        public int CipherCoolingSeconds { get; set; }
        public int MaxCipherGenerations { get; set; }
        public int MaxFailedAttempts { get; set; }
        public List<Dictionary<string, string>> HotkeyOperations { get; set; }
        /// <summary>UserCode → template name → "key:menuId$key:menuId".</summary>
        public Dictionary<string, Dictionary<string, string>> HotkeyTemplates { get; set; }
        public Dictionary<string, JsonElement> DefaultPreferences { get; set; }
    }

    /// <summary>
    /// The in-memory store. Every member is read and changed under a lock on the store (Backend takes it per call).
    /// </summary>
    public class Store
    {
        public Seed Seed { get; private set; }
        public List<UserRecord> Users { get; private set; }
        public List<SessionRecord> Sessions { get; private set; }
        public Dictionary<string, IssuedCipher> Ciphers = new Dictionary<string, IssuedCipher>(StringComparer.OrdinalIgnoreCase);
        public DateTime? LastCipherIssued;
        public Dictionary<string, int> FailedAttempts = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        /// <summary>"UserCode|SITemplateId" → column → value.</summary>
        public Dictionary<string, Dictionary<string, object>> Preferences = new Dictionary<string, Dictionary<string, object>>();
        public Dictionary<string, Dictionary<string, string>> HotkeyTemplates;
        public List<string> InfoLogs = new List<string>();
        public List<string> ErrorLogs = new List<string>();
        /// <summary>Where issued ciphers, new passwords and log entries are also written (one line each).</summary>
        public string LogFile { get; set; }

        public static Store Load(string seedFile)
        {
            Seed seed = JsonSerializer.Deserialize<Seed>(File.ReadAllText(seedFile));
            Store store = new Store { Seed = seed };
            // Users and sessions are copied so that changes never reach the seed.
            store.Users = JsonSerializer.Deserialize<List<UserRecord>>(JsonSerializer.Serialize(seed.Users));
            store.Sessions = new List<SessionRecord>(seed.Sessions);
            store.HotkeyTemplates = seed.HotkeyTemplates.ToDictionary(t => t.Key, t => new Dictionary<string, string>(t.Value));
            return store;
        }

        public UserRecord FindUser(string userId, string groupId)
        {
            return Users.FirstOrDefault(u => string.Equals(u.UserId, userId, StringComparison.OrdinalIgnoreCase)
                                          && (string.IsNullOrEmpty(groupId) || string.Equals(u.GroupId, groupId, StringComparison.OrdinalIgnoreCase)));
        }

        public string Message(string code)
        {
            string text;
            return Seed.Messages.TryGetValue(code, out text) ? text : code;
        }

        public Dictionary<string, object> DefaultPreferences()
        {
            return Seed.DefaultPreferences.ToDictionary(p => p.Key, p => Value(p.Value));
        }

        /// <summary>A seed cell as the wire carries it: text, int, long or double.</summary>
        public static object Value(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Number:
                    int i; long l;
                    if (e.TryGetInt32(out i)) return i;
                    if (e.TryGetInt64(out l)) return l;
                    return e.GetDouble();
                case JsonValueKind.True: return "True";
                case JsonValueKind.False: return "False";
                case JsonValueKind.Null: return string.Empty;
                default: return e.GetString();
            }
        }

        public void Record(string line)
        {
            string stamped = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + line;
            Console.WriteLine(stamped);
            if (!string.IsNullOrEmpty(LogFile))
                File.AppendAllText(LogFile, stamped + Environment.NewLine);
        }
    }
}
