/*
 * Checks the ribbon tab at the add-in's start: with no settings file, with a default profile in
 * online mode, and offline without profiles.
 */
using System.Linq;
using Analytics_Excel_Add_In;
using Analytics_Excel_Add_In.Model;
using Xunit;

namespace Analytics.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheTabAndFollowsTheSettings()
        {
            // Start with no settings file still creates the roaming settings folder.
            Host.Restart(null);
            Assert.True(System.IO.Directory.Exists(Host.RoamingFolder));
            Assert.Equal("OBRIREX Analytics", Host.Ui(() => Host.Window.Ribbon.Items[0].Text));
            // Without a profile, only the profile and Help groups show.
            Assert.Equal(new[] { "grpProfile", "btnProfiles", "btnAbout", "grpHelp", "label2", "button1" }, Host.Tab());

            var settings = new AddInSettings();
            Host.Ui(() => settings.UserProfileList.Add(new UserProfileBO { Sch_Name = "Hill School", SchAddIn_Code = "HILL-01", IsDefaultProfile = true }));
            Host.Restart(settings);
            // The default profile saved before the restart is the one loaded.
            Assert.Equal("Hill School", Host.Ui(() => Globals.ThisAddIn.Settings.DefaultUserProfile.Sch_Name));
            Assert.Equal(new[] { "grpData", "btnPrepareStuData", "grpProfile", "btnProfiles", "btnAbout" }, Host.Tab(enabledOnly: true));

            // Offline without any profile, the enabled items are the same as with a profile
            // online.
            Host.Restart(new AddInSettings { OnlineMode = false });
            Assert.Equal(new[] { "grpData", "btnPrepareStuData", "grpProfile", "btnProfiles", "btnAbout" }, Host.Tab(enabledOnly: true));
        }
    }
}
