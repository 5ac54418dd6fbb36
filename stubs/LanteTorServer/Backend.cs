// Stand-in for the LanteTor back end's operations (the service behind LanteTorWCF.svc): each reply is computed from
// the request and the Store. Requests are "tag=value|tag=value" or positional "a|b|c" strings as the client builds them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using IxtaVel.Common;
using IxtaVel.Common.LanteTorWCF;

namespace LanteTorServer
{
    public class Backend
    {
        /// <summary>The key the client decodes VERSION_IS_SP16B and MAIN_PAGE_TITLE_SILVERLIGHT with (ConfigManager).</summary>
        const string AesKey = "AES_KEY_PLACEHOLDER";
        static readonly string[] AesEncodedKeys = { "VERSION_IS_SP16B", "MAIN_PAGE_TITLE_SILVERLIGHT" };

        /// <summary>Request tag → preference column (GeneralPreferences.SaveUserGeneralPreferences).</summary>
        static readonly Dictionary<string, string> PreferenceTags = new Dictionary<string, string>
        {
            { "5040", "sDefaultOBOption" }, { "5041", "sPopUpAlertOption" }, { "5042", "nCloseOEOnSubmit" }, { "5043", "nShowClock" },
            { "5075", "nUseThousandSep" }, { "5044", "nIsAutoLock" }, { "5045", "nAutoLockTime" }, { "5080", "nChkIndexScrip" },
            { "5079", "nInterestRate" }, { "5081", "nDividend" }, { "428", "sSORPreferredExchange" }, { "5052", "sDefaultHotkeyTemplateName" },
            { "5074", "sDefaultTabForSummaryPane" }, { "5078", "sDefaultPeriodicity" }, { "5077", "sDefaultIndicatorTemplate" }, { "5076", "nOnlineMsgMode" }
        };

        /// <summary>SENDMODE values (UserSettings.SendMode) → how a cipher or password goes out.</summary>
        static readonly Dictionary<string, string> SendModes = new Dictionary<string, string> { { "1", "e-mail" }, { "2", "SMS" }, { "3", "e-mail and SMS" } };

        public Store Store { get; private set; }

        public Backend(Store store)
        {
            Store = store;
        }

        /// <summary>True for the operations whose reply carries no result (void in the contract).</summary>
        public static bool IsOneWayResult(string op)
        {
            return op == "WriteInfoLog" || op == "WriteExceptionLog";
        }

        /// <summary>Runs one operation; the arguments are the request's parameters by name (null for a nil one).</summary>
        public WebGenericResponse Invoke(string op, Dictionary<string, string> a)
        {
            lock (Store)
            {
                switch (op)
                {
                    case "LoadApplicationConfiguration": return LoadApplicationConfiguration();
                    case "LoadMessageMaster": return new WebGenericResponse { ResponseStatus = true, ResponseDictList = new List<Dictionary<string, string>> { new Dictionary<string, string>(Store.Seed.Messages), new Dictionary<string, string>(Store.Seed.DisplayMessages) } };
                    case "LoadSLMenus": return LoadSLMenus();
                    case "LoadCultureMaster": return LoadCultureMaster(Arg(a, "strCulture"));
                    case "CheckSession": return CheckSession(Arg(a, "strOCToken"), Arg(a, "strOCTransactionId"), Arg(a, "strSITemplate"));
                    case "AuthenticateUser": return AuthenticateUser(Tags(Arg(a, "strRequest")));
                    case "SetAuthenticationStatus": return SetAuthenticationStatus(Tags(Arg(a, "strRequest")));
                    case "GenerateCipher": return GenerateCipher(Tags(Arg(a, "strRequest")), false);
                    case "GenerateNewCipher": return GenerateCipher(Tags(Arg(a, "strRequest")), true);
                    case "GetCipherCoolingPeriod": return GetCipherCoolingPeriod();
                    case "WriteInfoLog": WriteLogs(Store.InfoLogs, "info", Arg(a, "strRequest")); return null;
                    case "WriteExceptionLog": WriteLogs(Store.ErrorLogs, "error", Arg(a, "strRequest")); return null;
                    case "ReturnEncryptedUserId": return ReturnEncryptedUserId(Arg(a, "strUserId"), Arg(a, "strMenuLink"));
                    case "GetSecretQuestions": return GetSecretQuestions();
                    case "SendForgotpwdRequest": return SendForgotpwdRequest(Fields(Arg(a, "strRequest")));
                    case "SavePasswordSettings": return SavePasswordSettings(Fields(Arg(a, "strRequest")), Arg(a, "strOCToken"), Arg(a, "strOCTransactionId"));
                    case "CheckPasswordSettings": return CheckPasswordSettings(Fields(Arg(a, "strRequest")), Arg(a, "strOCToken"), Arg(a, "strOCTransactionId"));
                    case "GetCipherType": return new WebGenericResponse { ResponseStatus = !string.IsNullOrEmpty(Store.Seed.CipherType), ResponseString = Store.Seed.CipherType };
                    case "ValidateCipherForUser": return ValidateCipherForUser(Tags(Arg(a, "strRequest")));
                    case "ResetPasword": return ResetPassword(Tags(Arg(a, "strRequest")));
                    case "UnlockAccount": return UnlockAccount(Tags(Arg(a, "strRequest")));
                    case "SaveUserGeneralPreferences": return SaveUserGeneralPreferences(Tags(Arg(a, "strRequest")), Arg(a, "strOCTransactionId"));
                    case "RestoreUserGeneralPreferences": return RestoreUserGeneralPreferences(Tags(Arg(a, "strRequest")), Arg(a, "strOCTransactionId"));
                    case "GetUserPreferences": return GetUserPreferences(Tags(Arg(a, "strRequest")), Arg(a, "strOCTransactionId"));
                    case "HotkeyTemplate": return HotkeyTemplate(Tags(Arg(a, "strRequest")), Arg(a, "strOCTransactionId"));
                    default: throw new NotSupportedException("The stand-in back end has no operation " + op + ".");
                }
            }
        }

        #region start-up data

        WebGenericResponse LoadApplicationConfiguration()
        {
            Dictionary<string, string> config = new Dictionary<string, string>(Store.Seed.Config);
            foreach (string key in AesEncodedKeys)
                if (config.ContainsKey(key))
                    config[key] = AesEncode(config[key], AesKey);
            return new WebGenericResponse { ResponseStatus = true, ResponseDictionary = config };
        }

        WebGenericResponse LoadSLMenus()
        {
            List<string> columns = Store.Seed.Menus.SelectMany(m => m.Keys).Distinct().ToList();
            SLDataSet ds = new SLDataSet();
            ds.Tables["0"] = Table(columns, Store.Seed.Menus.Select(m => m.ToDictionary(c => c.Key, c => Store.Value(c.Value))));
            return new WebGenericResponse { ResponseStatus = true, ResponseSLDataSet = ds };
        }

        WebGenericResponse LoadCultureMaster(string culture)
        {
            Dictionary<string, string> texts;
            if (culture == null || !Store.Seed.Cultures.TryGetValue(culture, out texts))
                return new WebGenericResponse { ResponseStatus = false, ResponseString = "No texts for culture " + culture };
            return new WebGenericResponse { ResponseStatus = true, ResponseDictionary = new Dictionary<string, string>(texts) };
        }

        #endregion

        #region sessions

        /// <summary>109: no session has this token. 112: the token's session now runs under another transaction
        /// (a later login took it over) or another template.</summary>
        int SessionCode(string token, string transactionId, string template = null)
        {
            SessionRecord s = Store.Sessions.FirstOrDefault(x => x.Token == token);
            if (s == null)
                return 109;
            if (s.TransactionId != transactionId || (template != null && s.SITemplateId != template))
                return 112;
            return 0;
        }

        WebGenericResponse CheckSession(string token, string transactionId, string template)
        {
            int code = SessionCode(token, transactionId, template);
            return new WebGenericResponse { ResponseStatus = code == 0, ResponseCode = code, ResponseString = code == 0 ? string.Empty : "Session expired" };
        }

        static WebGenericResponse Expired(int code)
        {
            return new WebGenericResponse { ResponseStatus = false, ResponseCode = code, ResponseString = "Session expired" };
        }

        #endregion

        #region second-level authentication

        WebGenericResponse AuthenticateUser(Dictionary<string, string> t)
        {
            UserRecord u = Store.FindUser(Tag(t, "67"), Tag(t, "396"));
            if (u == null)
                return Reply(true, "2|" + Store.Message("UA1"));
            if (u.Locked)
                return Reply(true, LockedReply(u));
            string code = Tag(t, "5031");
            IssuedCipher c;
            bool ok;
            if (u.AuthVendorId == "4" || u.CipherEnabled)
            {
                if (!Store.Ciphers.TryGetValue(u.UserId, out c))
                    return Reply(true, "5|Please generate a cipher first.");
                if (c.Expires < DateTime.Now)
                    return Reply(true, "4|" + c.Expires.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "|" + c.Expires.ToString("HH:mm:ss", CultureInfo.InvariantCulture));
                ok = code == c.Code;
            }
            else
                ok = !string.IsNullOrEmpty(u.Pin) && code == u.Pin;
            if (ok)
            {
                Store.FailedAttempts.Remove(u.UserId);
                return Reply(true, "0");
            }
            int failed;
            Store.FailedAttempts.TryGetValue(u.UserId, out failed);
            Store.FailedAttempts[u.UserId] = ++failed;
            if (failed >= Store.Seed.MaxFailedAttempts)
            {
                u.Locked = true;
                Store.Record("user " + u.UserId + " locked after " + failed + " wrong codes");
                return Reply(true, LockedReply(u));
            }
            return Reply(true, "3|" + Store.Message("AU1"));
        }

        /// <summary>"1|text|text|3"; the cipher vendor's third field "10" marks the lock itself.</summary>
        string LockedReply(UserRecord u)
        {
            return "1|" + Store.Message("AU2") + "|" + (u.AuthVendorId == "4" ? "10" : Store.Message("AU3")) + "|3";
        }

        WebGenericResponse SetAuthenticationStatus(Dictionary<string, string> t)
        {
            UserRecord u = Store.FindUser(Tag(t, "67"), Tag(t, "396"));
            if (u == null)
                return Reply(false, string.Empty);
            string status = Flag(u.LoginLevel) + "|" + Flag(u.TransLevel);
            if (u.AuthVendorId == "4")
                status += "|" + Flag(u.FundTransfer) + "|" + Flag(u.DPGateway) + "|" + Flag(u.FundWithdrawal) + "|" + Flag(u.FundWithdrawalNCancel)
                        + "|" + Flag(u.PositionConv) + "|" + Flag(u.CipherEnabled) + "|" + u.CipherValidity;
            WebGenericResponse r = Reply(true, status);
            r.ResponseObject = u.AuthVendorId;
            return r;
        }

        /// <summary>
        /// GenerateCipher sends again the cipher still valid, or issues one; GenerateNewCipher always issues one, unless
        /// the cooling period since the last one has not passed or the user has had the most allowed. Reply
        /// "0|text|validity|generations|5 when no more may be made, else 0|3"; refusals "3|seconds|generations|text|3".
        /// </summary>
        WebGenericResponse GenerateCipher(Dictionary<string, string> t, bool forceNew)
        {
            UserRecord u = Store.FindUser(Tag(t, "67"), Tag(t, "396"));
            if (u == null)
                return Reply(false, string.Empty);
            if (!u.CipherEnabled)
                return Reply(true, "9|" + Store.Message("CV2"));
            if (u.Locked)
                return Reply(true, "9|" + Store.Message("AU2") + Store.Message("AU3"));
            int validity;
            if (!int.TryParse(Tag(t, "5034"), out validity) || validity <= 0)
                validity = u.CipherValidity;
            IssuedCipher c;
            Store.Ciphers.TryGetValue(u.UserId, out c);
            int max = Store.Seed.MaxCipherGenerations;
            if (!forceNew && c != null && c.Expires > DateTime.Now)
                return Reply(true, CipherMessage(c, validity, SendModes["1"]));
            if (forceNew && c != null)
            {
                int wait = Store.Seed.CipherCoolingSeconds - (int)(DateTime.Now - c.Issued).TotalSeconds;
                if (wait > 0)
                    return Reply(true, "3|" + wait + "|" + c.Generations + "|Please wait " + wait + " seconds before generating a new cipher.|3");
                if (c.Generations >= max)
                    return Reply(true, "3|0|" + c.Generations + "|The most ciphers allowed have been generated.|5");
            }
            c = new IssuedCipher
            {
                Code = RandomNumberGenerator.GetInt32(0, 1000000).ToString("000000"),
                Issued = DateTime.Now,
                Expires = DateTime.Now.AddMinutes(validity),
                Generations = (c == null ? 0 : c.Generations) + 1
            };
            Store.Ciphers[u.UserId] = c;
            Store.LastCipherIssued = c.Issued;
            Store.Record("cipher " + c.Code + " issued to " + u.UserId + " (" + u.Email + "), valid " + validity + " minutes");
            return Reply(true, CipherMessage(c, validity, SendModes["1"]));
        }

        string CipherMessage(IssuedCipher c, int validity, string mode)
        {
            return "0|" + Store.Message("CV1").Replace("%%MODE%%", mode) + "|" + validity + "|" + c.Generations + "|"
                 + (c.Generations >= Store.Seed.MaxCipherGenerations ? "5" : "0") + "|3";
        }

        /// <summary>"0|seconds left|1" while the cooling period after the last issued cipher runs, else "0||0".</summary>
        WebGenericResponse GetCipherCoolingPeriod()
        {
            int wait = Store.LastCipherIssued == null ? 0 : Store.Seed.CipherCoolingSeconds - (int)(DateTime.Now - Store.LastCipherIssued.Value).TotalSeconds;
            return Reply(true, wait > 0 ? "0|" + wait + "|1" : "0||0");
        }

        #endregion

        #region logs and allied pages

        void WriteLogs(List<string> log, string kind, string request)
        {
            if (string.IsNullOrEmpty(request))
                return;
            foreach (string entry in request.Split('à'))
            {
                log.Add(entry);
                Store.Record(kind + " log: " + entry);
            }
        }

        /// <summary>"encoded user id|menu id|logic": the id AES-encoded (logic 1) and escaped for the allied page's query.</summary>
        WebGenericResponse ReturnEncryptedUserId(string userId, string menuId)
        {
            if (Store.FindUser(userId, null) == null)
                return Reply(false, string.Empty);
            return Reply(true, Uri.EscapeDataString(AesEncode(userId, AesKey)) + "|" + menuId + "|1");
        }

        #endregion

        #region account settings

        WebGenericResponse GetSecretQuestions()
        {
            SLDataSet ds = new SLDataSet();
            ds.Tables["0"] = Table(new[] { "nQuestionCode", "sQuestion" },
                Store.Seed.SecretQuestions.Select(q => new Dictionary<string, object> { { "nQuestionCode", q["Code"] }, { "sQuestion", q["Question"] } }));
            ds.Tables["1"] = Table(new[] { "sColumnId", "sColumnName" }, new[]
            {
                new Dictionary<string, object> { { "sColumnId", "nQuestionCode" }, { "sColumnName", "Question Code" } },
                new Dictionary<string, object> { { "sColumnId", "sQuestion" }, { "sColumnName", "Secret Question" } }
            });
            return new WebGenericResponse { ResponseStatus = true, ResponseSLDataSet = ds };
        }

        /// <summary>Positional: user, group, e-mail, question code, answer, send mode.</summary>
        WebGenericResponse SendForgotpwdRequest(string[] f)
        {
            UserRecord u = f.Length >= 6 ? Store.FindUser(f[0], f[1]) : null;
            if (u == null || !Same(u.Email, f[2]) || u.QuestionCode != f[3] || !Same(u.Answer, f[4]))
                return Reply(false, Store.Message("FP2"));
            NewPassword(u, f[5]);
            return Reply(true, Store.Message("FP1"));
        }

        /// <summary>Positional: user, group, user code, template, password, question code, answer.</summary>
        WebGenericResponse SavePasswordSettings(string[] f, string token, string transactionId)
        {
            int code = SessionCode(token, transactionId);
            if (code != 0)
                return Expired(code);
            UserRecord u = f.Length >= 7 ? Store.FindUser(f[0], f[1]) : null;
            if (u == null)
                return Reply(false, Store.Message("UA1"));
            int min = Convert.ToInt32(Store.Seed.Config["MIN_PASSWORD_LENGTH"]);
            if (f[4].Length < min)
                return Reply(false, Store.Message("PS3").Replace("%%LEN%%", min.ToString()));
            u.Password = f[4];
            u.QuestionCode = f[5];
            u.Answer = f[6];
            u.PasswordSettingsDone = true;
            return Reply(true, Store.Message("PS1"));
        }

        /// <summary>Positional: user, group, template. True once the user has set password and secret question.</summary>
        WebGenericResponse CheckPasswordSettings(string[] f, string token, string transactionId)
        {
            int code = SessionCode(token, transactionId);
            if (code != 0)
                return Expired(code);
            UserRecord u = Store.FindUser(f[0], f.Length > 1 ? f[1] : null);
            if (u == null)
                return Reply(false, Store.Message("UA1"));
            return Reply(u.PasswordSettingsDone, u.PasswordSettingsDone ? string.Empty : Store.Message("PS2"));
        }

        WebGenericResponse ValidateCipherForUser(Dictionary<string, string> t)
        {
            UserRecord u = Store.FindUser(Tag(t, ((int)RequestParam.USER_ID).ToString()), Tag(t, ((int)RequestParam.P2PCHATFROMGROUPID).ToString()));
            if (u == null)
                return Reply(false, Store.Message("UA1"));
            if (!u.CipherEnabled)
                return Reply(false, Store.Message("CV2"));
            string mode;
            if (!SendModes.TryGetValue(Tag(t, ((int)RequestParam.SENDMODE).ToString()) ?? string.Empty, out mode))
                mode = SendModes["1"];
            IssuedCipher c;
            if (!Store.Ciphers.TryGetValue(u.UserId, out c) || c.Expires < DateTime.Now)
            {
                WebGenericResponse issued = GenerateCipher(new Dictionary<string, string> { { "67", u.UserId }, { "396", u.GroupId } }, false);
                if (!issued.ResponseString.StartsWith("0|"))
                    return Reply(false, issued.ResponseString.Split('|')[1]);
            }
            else
                Store.Record("cipher " + c.Code + " sent again to " + u.UserId + " by " + mode);
            return Reply(true, Store.Message("CV1").Replace("%%MODE%%", mode));
        }

        WebGenericResponse ResetPassword(Dictionary<string, string> t)
        {
            UserRecord u = Store.FindUser(Tag(t, ((int)RequestParam.USER_ID).ToString()), Tag(t, ((int)RequestParam.P2PCHATFROMGROUPID).ToString()));
            if (u == null || !Same(u.Email, Tag(t, ((int)RequestParam.USER_EMAIL).ToString()))
                || u.QuestionCode != Tag(t, ((int)RequestParam.SECRETQUESTIONCODE).ToString()) || !Same(u.Answer, Tag(t, ((int)RequestParam.SECRETANSWER).ToString())))
                return Reply(false, Store.Message("FP2"));
            NewPassword(u, Tag(t, ((int)RequestParam.SENDMODE).ToString()));
            return Reply(true, Store.Message("FP1"));
        }

        WebGenericResponse UnlockAccount(Dictionary<string, string> t)
        {
            UserRecord u = Store.FindUser(Tag(t, ((int)RequestParam.USER_ID).ToString()), Tag(t, ((int)RequestParam.P2PCHATFROMGROUPID).ToString()));
            if (u == null)
                return Reply(false, Store.Message("UA1"));
            u.Locked = false;
            Store.FailedAttempts.Remove(u.UserId);
            return Reply(true, Store.Message("11008"));
        }

        void NewPassword(UserRecord u, string sendMode)
        {
            u.Password = "P" + RandomNumberGenerator.GetInt32(0, 100000000).ToString("00000000");
            u.PasswordSettingsDone = false;
            string mode;
            if (!SendModes.TryGetValue(sendMode ?? string.Empty, out mode))
                mode = SendModes["1"];
            Store.Record("new password " + u.Password + " for " + u.UserId + " sent by " + mode + " to " + u.Email);
        }

        #endregion

        #region preferences and hotkey templates

        static string PreferenceKey(Dictionary<string, string> t)
        {
            return Tag(t, "397") + "|" + Tag(t, "5015");
        }

        WebGenericResponse SaveUserGeneralPreferences(Dictionary<string, string> t, string transactionId)
        {
            int code = SessionCode(Tag(t, "4"), transactionId);
            if (code != 0)
                return Expired(code);
            Dictionary<string, object> prefs = Store.DefaultPreferences();
            Dictionary<string, object> saved;
            if (Store.Preferences.TryGetValue(PreferenceKey(t), out saved))
                prefs = new Dictionary<string, object>(saved);
            foreach (KeyValuePair<string, string> tag in PreferenceTags)
            {
                string value;
                if (!t.TryGetValue(tag.Key, out value))
                    continue;
                object old = prefs[tag.Value];
                try
                {
                    prefs[tag.Value] = old is int ? Convert.ToInt32(value, CultureInfo.InvariantCulture)
                                     : old is long ? Convert.ToInt64(value, CultureInfo.InvariantCulture)
                                     : old is double ? Convert.ToDouble(value, CultureInfo.InvariantCulture)
                                     : (object)value;
                }
                catch (FormatException)
                {
                    return Reply(false, "Invalid value " + value + " for tag " + tag.Key);
                }
            }
            Store.Preferences[PreferenceKey(t)] = prefs;
            return Reply(true, string.Empty);
        }

        WebGenericResponse RestoreUserGeneralPreferences(Dictionary<string, string> t, string transactionId)
        {
            int code = SessionCode(Tag(t, "4"), transactionId);
            if (code != 0)
                return Expired(code);
            Store.Preferences.Remove(PreferenceKey(t));
            return PreferencesReply(Store.DefaultPreferences(), null);
        }

        WebGenericResponse GetUserPreferences(Dictionary<string, string> t, string transactionId)
        {
            int code = SessionCode(Tag(t, "4"), transactionId);
            if (code != 0)
                return Expired(code);
            Dictionary<string, object> prefs;
            if (!Store.Preferences.TryGetValue(PreferenceKey(t), out prefs))
                prefs = Store.DefaultPreferences();
            Dictionary<string, string> templates;
            Store.HotkeyTemplates.TryGetValue(Tag(t, "397"), out templates);
            return PreferencesReply(prefs, templates ?? new Dictionary<string, string>());
        }

        /// <summary>Table "0": the one preference row; table "1" (GetUserPreferences only): the user's hotkey templates.</summary>
        WebGenericResponse PreferencesReply(Dictionary<string, object> prefs, Dictionary<string, string> templates)
        {
            SLDataSet ds = new SLDataSet();
            ds.Tables["0"] = Table(prefs.Keys, new[] { prefs });
            if (templates != null)
                ds.Tables["1"] = Table(new[] { "sTemplateName", "sMenuKeys" },
                    templates.Select(x => new Dictionary<string, object> { { "sTemplateName", x.Key }, { "sMenuKeys", x.Value } }));
            return new WebGenericResponse { ResponseStatus = true, ResponseSLDataSet = ds };
        }

        /// <summary>Modes: O the operations a key may open; A add, U replace, D delete the user's named template.</summary>
        WebGenericResponse HotkeyTemplate(Dictionary<string, string> t, string transactionId)
        {
            int code = SessionCode(Tag(t, "4"), transactionId);
            if (code != 0)
                return Expired(code);
            string mode = Tag(t, "mode");
            if (mode == "O")
            {
                SLDataSet ds = new SLDataSet();
                ds.Tables["0"] = Table(new[] { "sOperationName", "nOperationId", "nParentMenuId" },
                    Store.Seed.HotkeyOperations.Select(o => o.ToDictionary(x => x.Key, x => (object)x.Value)));
                return new WebGenericResponse { ResponseStatus = true, ResponseSLDataSet = ds };
            }
            string userCode = Tag(t, "397"), name = Tag(t, "TemplateName"), keys = Tag(t, "MenuKeys") ?? string.Empty;
            if (string.IsNullOrEmpty(userCode) || string.IsNullOrEmpty(name))
                return Reply(false, "User code and template name are needed.");
            if (keys.Length > 0 && keys.Split('$').Any(k => k.Split(':').Length != 2))
                return Reply(false, "Invalid key mapping " + keys);
            Dictionary<string, string> templates;
            if (!Store.HotkeyTemplates.TryGetValue(userCode, out templates))
                Store.HotkeyTemplates[userCode] = templates = new Dictionary<string, string>();
            bool exists = templates.ContainsKey(name);
            switch (mode)
            {
                case "A":
                    if (exists) return Reply(false, "Template " + name + " already exists.");
                    templates[name] = keys;
                    return Reply(true, string.Empty);
                case "U":
                    if (!exists) return Reply(false, "No template " + name + ".");
                    templates[name] = keys;
                    return Reply(true, string.Empty);
                case "D":
                    return Reply(templates.Remove(name), exists ? string.Empty : "No template " + name + ".");
                default:
                    return Reply(false, "Unknown mode " + mode);
            }
        }

        #endregion

        #region helpers

        static WebGenericResponse Reply(bool status, string text)
        {
            return new WebGenericResponse { ResponseStatus = status, ResponseString = text };
        }

        static string Arg(Dictionary<string, string> a, string name)
        {
            string v;
            return a.TryGetValue(name, out v) ? v : null;
        }

        /// <summary>Positional "a|b|c" → its fields.</summary>
        static string[] Fields(string request)
        {
            return (request ?? string.Empty).Split('|');
        }

        /// <summary>"tag=value|tag=value" → tag → value (first '=' splits).</summary>
        public static Dictionary<string, string> Tags(string request)
        {
            Dictionary<string, string> t = new Dictionary<string, string>();
            foreach (string pair in (request ?? string.Empty).Split('|'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                    t[pair.Substring(0, eq)] = pair.Substring(eq + 1);
            }
            return t;
        }

        static string Tag(Dictionary<string, string> t, string tag)
        {
            string v;
            return t.TryGetValue(tag, out v) ? v : null;
        }

        static string Flag(bool b)
        {
            return b ? "1" : "0";
        }

        static bool Same(string a, string b)
        {
            return string.Equals((a ?? string.Empty).Trim(), (b ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>One table; a row lacking a column gets "" there (the client reads every cell).</summary>
        static SLDataTable Table(IEnumerable<string> columns, IEnumerable<IDictionary<string, object>> rows)
        {
            SLDataTable table = new SLDataTable();
            foreach (string c in columns)
                table.Columns[c] = new SLDataColumn { ColumnName = c };
            foreach (IDictionary<string, object> r in rows)
            {
                SLDataRow row = new SLDataRow();
                foreach (string c in table.Columns.Keys)
                {
                    object v;
                    row[c] = r.TryGetValue(c, out v) && v != null ? v : string.Empty;
                }
                table.Rows[table.Rows.Count.ToString()] = row;
            }
            return table;
        }

        /// <summary>AES-128 CBC, PKCS7, key = IV = the first 16 UTF-8 bytes of the key text, Base64: the encoding the client decodes.</summary>
        public static string AesEncode(string plain, string key)
        {
            byte[] keyAndIv = new byte[16];
            byte[] k = Encoding.UTF8.GetBytes(key);
            Array.Copy(k, keyAndIv, Math.Min(k.Length, 16));
            using (Aes aes = Aes.Create())
            {
                aes.Key = keyAndIv;
                aes.IV = keyAndIv;
                byte[] data = Encoding.UTF8.GetBytes(plain);
                return Convert.ToBase64String(aes.CreateEncryptor().TransformFinalBlock(data, 0, data.Length));
            }
        }

        #endregion
    }
}
