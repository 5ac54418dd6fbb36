/*
 * Checks that general preferences round-trip through the test back end and come back as defaults,
 * and that hotkey templates are created, changed and deleted both in the server's store and in
 * User.UserHotkeyTemplates. Svc.Run takes a step that hooks the completion event to done, plus the
 * method that starts the call, and returns the value handed to done. Svc.OnUi runs a method and
 * waits until its condition holds.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace IxtaVel.Common.Tests
{
    /// <summary>General preferences and hotkey templates.</summary>
    [Collection("Svc")]
    public class SvcPreferenceTests
    {
        /// <summary>
        /// The shared server fixture. Its Store shows what the back end saved.
        /// </summary>
        readonly SvcServer server;

        public SvcPreferenceTests(SvcServer server)
        {
            this.server = server;
            // xUnit builds a new instance per test, so every test points Svc at the server and
            // logs in as user id "1001" again.
            server.Point();
            Svc.LogIn("ANIL", "1001", "4");
        }

        [Fact]
        public void GeneralPreferencesAreSavedLoadedAtStartAndRestoredToDefaults()
        {
            var gp = new GeneralPreferences { DefaultOBOption = "Pending", IsAutoLock = true, AutoLockTime = 20, InterestRate = 7.25 };
            gp.SelectedOnlineMsgMode = gp.OnlineMsgModes.First(m => m.Value == "Balloon");
            Assert.True(Svc.Run<bool>(done => gp.evtSavedGeneralPreferences += r => done(r), gp.SaveUserGeneralPreferences));

            // Clearing the static value makes the wait condition prove that a load from the back
            // end happened.
            UserPreference.General = null;
            Svc.OnUi(new GeneralPreferences().SetUserGeneralPreferences, () => UserPreference.General != null && UserPreference.General.InterestRate == 7.25);
            Assert.Equal("Pending", UserPreference.General.DefaultOBOption);
            Assert.True(UserPreference.General.IsAutoLock);
            Assert.Equal(20, UserPreference.General.AutoLockTime);
            Assert.Equal("Balloon", UserPreference.General.SelectedOnlineMsgMode.Value);

            // The restore is expected to replace the saved values with the defaults asserted
            // below.
            var restored = new GeneralPreferences();
            Svc.Run<bool>(done => restored.evtRestoreUserGenPreferences += () => done(true), restored.RestoreUserGeneralPreferences);
            Assert.Equal("All", restored.DefaultOBOption);
            Assert.False(restored.IsAutoLock);
            Assert.Equal(15, restored.AutoLockTime);
            Assert.Equal(6.5, restored.InterestRate);
            Assert.Equal("NSE", restored.PreferredExchange);
        }

        [Fact]
        public void HotkeyTemplatesAreAddedModifiedAndDeleted()
        {
            // Loads the menus that the hotkey lists are built from.
            server.LoadMenus(true);
            // The user starts with one "Default" template, which FillLists selects.
            User.UserHotkeyTemplates = new Dictionary<string, Dictionary<string, string>> { { "Default", new Dictionary<string, string> { { "F1", "203" } } } };
            UserPreference.General = new GeneralPreferences();
            var ht = new HotkeyTemplate();

            // O: the operations come from the back end; the lists offer keys, modifiers and menus.
            Svc.OnUi(ht.FillLists, () => ht.SelectedParentMenu != null);
            Assert.Equal(new[] { "Alt", "Control", "Shift" }, ht.Modifiers);
            Assert.Contains("F5", ht.Keys);
            // Digit keys appear as "5", not as "D5", and Enter is not offered.
            Assert.Contains("5", ht.Keys);
            Assert.DoesNotContain("Enter", ht.Keys);
            Assert.DoesNotContain("D5", ht.Keys);
            Assert.Equal(new[] { "0", "1", "2", "3", "4", "12", "NA" }, ht.ParentMenus.Select(m => m.MenuId));
            Assert.Equal("Default", ht.SelectedTemplate.Key);

            // A: a new template with one hotkey.
            ht.AddNewTemplate("Mine");
            ht.SelectedChildMenu = ht.ChildMenus.First(m => m.MenuId == "204");
            ht.SelectedKey = "F5";
            ht.SelectedModifiers = new List<string> { "Control" };
            ht.AddHotkeyToMenu();
            Assert.True(Svc.Run<bool>(done => ht.HotkeyTemplateSaved += r => done(r), ht.Save));
            // A hotkey is stored as "key,modifiers:menuId" under the user id and template name. In
            // User.UserHotkeyTemplates, the key and modifiers map to the menu id.
            Assert.Equal("F5,Control:204", server.Host.Store.HotkeyTemplates["1001"]["Mine"]);
            Assert.Equal("204", User.UserHotkeyTemplates["Mine"]["F5,Control"]);

            // U: the hotkey moves to another key.
            ht.SelectedHotkey = "F5,Control";
            // The selected hotkey is moved to F6 and keeps its Control modifier.
            ht.SelectedKey = "F6";
            ht.ModifyHotkeyForMenu();
            Assert.True(Svc.Run<bool>(done => ht.HotkeyTemplateSaved += r => done(r), ht.Save));
            Assert.Equal("F6,Control:204", server.Host.Store.HotkeyTemplates["1001"]["Mine"]);

            // D: the template goes from the back end and from the user.
            Assert.True(Svc.Run<bool>(done => ht.HotkeyTemplateSaved += r => done(r), ht.DeleteTemplate));
            Assert.False(server.Host.Store.HotkeyTemplates["1001"].ContainsKey("Mine"));
            Assert.False(User.UserHotkeyTemplates.ContainsKey("Mine"));

            // The delete leaves no template chosen: Save's validation shows its errors, no throw.
            ht.ValidateHotkeyTemplate();
            Assert.Equal(new[] { "Please select a template." }, ht.GetErrors("SelectedTemplate").Cast<string>());
            Assert.Equal(new[] { "Please select a key." }, ht.GetErrors("SelectedKey").Cast<string>());
        }
    }
}
