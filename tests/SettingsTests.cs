/*
 * Checks the startup balance rules against the stored settings. A first run sets the balance to 50
 * whatever was stored and clears the first-run flag. A stored date from an earlier day adds 20
 * once, so 30 becomes 50, with a Sweet Bomanza dialog. A stored balance above 1000 is cut to 1000
 * with one dialog.
 */
using System;
using Sweet_Bomanza.Properties;
using Xunit;

namespace Sweet_Bomanza.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void FirstRunSetsFiftyAndClearsTheFlag()
        {
            using (App app = App.Starting(7, "", ilkDefaMiGiriliyor: true))
            {
                Assert.Equal("50", app.Text("bakiyelabel"));
                Assert.False(Settings.Default.ilkDefaMiGiriliyor);
                Assert.Equal(50f, Settings.Default.bakiye);
            }
        }

        [Fact]
        public void NewDayAddsTwentyOnceAndTheNextStartShowsTheSavedBalance()
        {
            using (App app = App.Starting(30, DateTime.Today.AddDays(-1).ToString()))
            {
                Assert.Equal("50", app.Text("bakiyelabel"));
                Assert.Equal(new[] { "Sweet Bomanza" }, app.Dialogs);
            }

            // Reload rereads the saved settings, so the second start sees today's date and shows
            // 50 with no bonus and no dialog.
            Settings.Default.Reload();
            using (App again = new App())
            {
                Assert.Equal("50", again.Text("bakiyelabel"));
                Assert.Empty(again.Dialogs);
            }
        }

        [Fact]
        public void OverThousandIsCutToThousand()
        {
            using (App app = App.Starting(1500.5f))
            {
                Assert.Equal("1000", app.Text("bakiyelabel"));
                Assert.Equal(1000f, Settings.Default.bakiye);
                Assert.Single(app.Dialogs);
            }
        }
    }
}
