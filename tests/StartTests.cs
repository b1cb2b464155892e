/*
 * Runs the real entry point, the private static Program.Main, found by reflection. The stored
 * balance is 75, the date is today and the first-run flag is off, so no first-run, daily or cap
 * rule changes the balance. The callback reads the open page and the balance, then closes the form
 * so Main returns and the asserts can run.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Sweet_Bomanza.Properties;
using Xunit;

namespace Sweet_Bomanza.Tests
{
    public class StartTests
    {
        [Fact]
        public void ProgramOpensTheMainMenuWithTheStoredBalance()
        {
            Settings.Default.bakiye = 75;
            Settings.Default.sonTarih = DateTime.Today.ToString();
            Settings.Default.ilkDefaMiGiriliyor = false;
            int page = -1;
            string balance = null;

            App.ClosingDialogs(
                () => typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null),
                f =>
                {
                    Control[] pages = f.Controls.Find("bunifuPages1", true);
                    page = ((Bunifu.UI.WinForms.BunifuPages)pages[0]).PageIndex;
                    balance = f.Controls.Find("bakiyelabel", true)[0].Text;
                    f.Close();
                });

            Assert.Equal(0, page);
            Assert.Equal("75", balance);
        }
    }
}
