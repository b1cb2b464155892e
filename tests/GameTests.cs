/*
 * Drives the whole form through App to check each game's money flow from start to finish: choosing
 * a game, staking, playing, then cashing out or losing, with the balance checked both in
 * bakiyelabel and in Settings.Default.bakiye. Each test starts App with a known balance and
 * derives its expected numbers from it. A change to a payout rule or to how a label rounds
 * therefore shows up here as a mismatch. Dialogs records the message boxes the form raised, in
 * order, one string each such as Hata or Oyun Bitti. The tests compare that list to tell refusals,
 * cash-outs and losses apart.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Sweet_Bomanza.Properties;
using Xunit;

namespace Sweet_Bomanza.Tests
{
    public class GameTests
    {
        /// <summary>
        /// Formats a multiplier the way the game labels show it after a step: two decimals and an
        /// x, so 1.15 gives 1.15x and 2 gives 2.00x. A reset multiplier is written 1x and is
        /// compared as a literal instead.
        /// </summary>
        private static string Kat(double value) => value.ToString("0.00") + "x";

        [Fact]
        public void StakeBoxTakesDigitsOneDotTwoDecimalsAndBackspace()
        {
            // Type adds one key at a time to what the box already holds. In 1a2..345 the letter
            // and the second dot are dropped, and the 5 is refused after two decimals, which gives
            // 12.34.
            using (App app = App.Starting(100))
            {
                app.Press("bunifuButton1");
                app.Click("bunifuPictureBox1");
                app.Type("bunifuTextBox2", "1a2..345");
                Assert.Equal("12.34", app.Text("bunifuTextBox2"));
                // The two backspaces remove the 4 and then the 3, leaving 12., and the 9 is
                // accepted as the first decimal, giving 12.9.
                app.Type("bunifuTextBox2", "\b\b9");
                Assert.Equal("12.9", app.Text("bunifuTextBox2"));
            }
        }

        [Fact]
        public void ZeroUnreadableAndTooLargeStakesAreRefusedAndTheWholeBalanceMayBeStaked()
        {
            // Each of 0.00, a lone dot and 20.01 is tried against a balance of 20, first on the
            // mine game and then on the chicken game. Every one must raise Hata, six in all, and
            // must leave the game disabled and the balance untouched.
            using (App app = App.Starting(20))
            {
                app.Press("bunifuButton1");
                app.Click("bunifuPictureBox1");
                foreach (string stake in new[] { "0.00", ".", "20.01" })
                    app.Stake("bunifuTextBox2", "bunifuButton6", stake);
                Assert.False(app.Get<Button>("myn1").Enabled);

                app.Press("bunifuButton3");
                app.Press("bunifuButton1");
                app.Click("bunifuPictureBox5");
                foreach (string stake in new[] { "0.00", ".", "20.01" })
                    app.Stake("bunifuTextBox3", "bunifuButton8", stake);
                Assert.False(app.Get<Control>("bunifuPictureBox7").Enabled);
                Assert.Equal(Enumerable.Repeat("Hata", 6), app.Dialogs);
                Assert.Equal("20", app.Text("bakiyelabel"));
                Assert.Equal(20f, Settings.Default.bakiye);

                // A stake equal to the whole balance is accepted: the balance drops to 0.00,
                // label7 shows the stake and the stake box is hidden.
                app.Stake("bunifuTextBox3", "bunifuButton8", "20");
                Assert.Equal("0.00", app.Text("bakiyelabel"));
                Assert.Equal("20 TL", app.Text("label7"));
                Assert.False(app.Get<Control>("bunifuTextBox3").Visible);
                Assert.Equal(0f, Settings.Default.bakiye);
            }
        }

        [Fact]
        public void MineFieldPaysStakeTimesMultiplierAndABombEndsTheRound()
        {
            using (App app = App.Starting(100))
            {
                app.Press("bunifuButton1");
                app.Click("bunifuPictureBox1");
                // The stake is taken off at once, so the label reads 90.00 before any mine is
                // opened.
                app.Stake("bunifuTextBox2", "bunifuButton6", "10");
                Assert.Equal("90.00", app.Text("bakiyelabel"));
                Button[] mines = Enumerable.Range(1, 25).Select(n => app.Get<Button>("myn" + n)).ToArray();
                Assert.All(mines, b => Assert.True(b.Enabled));
                // Exactly three of the 25 buttons are tagged Bomba for the round. The test reads
                // these tags to pick a safe button and later a bomb, so the outcome never depends
                // on luck.
                Assert.Equal(3, mines.Count(b => "Bomba".Equals(b.Tag)));

                Button safe = mines.First(b => b.Tag == null);
                app.Do(safe.PerformClick);
                Assert.False(safe.Visible);
                // Opening one safe button raises the multiplier to 1.15x, so the possible win is
                // 10 times 1.15 = 11.5 TL.
                Assert.Equal(Kat(1.15), app.Text("label3"));
                Assert.Equal("11.5 TL", app.Text("label5"));
                // Cashing out adds the win to the reduced balance, 90 + 11.5 = 101.5, saves it,
                // returns to page 1 and clears every Bomba tag.
                app.Press("bunifuButton7");
                Assert.Equal("101.50", app.Text("bakiyelabel"));
                Assert.Equal(101.5f, Settings.Default.bakiye);
                Assert.Equal(1, app.Page);
                Assert.All(mines, b => Assert.Null(b.Tag));

                app.Click("bunifuPictureBox1");
                app.Stake("bunifuTextBox2", "bunifuButton6", "10");
                // The second stake of 10 leaves 91.50. The bomb adds Oyun Bitti after the earlier
                // Kazanç and pays nothing back, so the balance stays 91.50 and every button ends
                // untagged and disabled.
                app.Do(mines.First(b => "Bomba".Equals(b.Tag)).PerformClick);
                Assert.Equal(new[] { "Kazanç", "Oyun Bitti" }, app.Dialogs);
                Assert.Equal("91.50", app.Text("bakiyelabel"));
                Assert.Equal(1, app.Page);
                Assert.Equal("1x", app.Text("label3"));
                Assert.All(mines, b => Assert.True(b.Tag == null && !b.Enabled));
            }
        }

        [Fact]
        public void ChickenStepsUpTheMultiplierUntilItsCrashLane()
        {
            using (App app = App.Starting(100))
            {
                app.Press("bunifuButton1");
                app.Click("bunifuPictureBox5");
                Control chicken = app.Get<Control>("bunifuPictureBox7");
                app.Stake("bunifuTextBox3", "bunifuButton8", "10");
                // Set writes the crash lane directly, which fixes the outcome: with lane 3, two
                // steps are safe.
                app.Set("tavukunkazayolu", 3);
                app.Click("bunifuPictureBox7");
                app.Click("bunifuPictureBox7");
                // Two steps move the chicken from x 12 to x 212 and bring the multiplier to 1.6x,
                // so 10 times 1.6 = 16 TL.
                Assert.Equal(new Point(212, 175), chicken.Location);
                Assert.Equal(Kat(1.6), app.Text("label9"));
                Assert.Equal("16 TL", app.Text("label11"));
                // Cashing out gives 100 - 10 + 16 = 106 and sends the chicken back to its start.
                app.Press("bunifuButton9");
                Assert.Equal(106f, Settings.Default.bakiye);
                Assert.Equal(new Point(12, 175), chicken.Location);

                app.Stake("bunifuTextBox3", "bunifuButton8", "10");
                // With lane 2 the second step hits the crash lane. The round ends with Oyun Bitti,
                // the chicken is sent back and disabled, the multiplier resets to 1x and the stake
                // is lost: 106 - 10 = 96.
                app.Set("tavukunkazayolu", 2);
                app.Click("bunifuPictureBox7");
                app.Click("bunifuPictureBox7");
                Assert.Equal(new[] { "Kazanç", "Oyun Bitti" }, app.Dialogs);
                Assert.Equal(new Point(12, 175), chicken.Location);
                Assert.False(chicken.Enabled);
                Assert.Equal("1x", app.Text("label9"));
                Assert.Equal(96f, Settings.Default.bakiye);
            }
        }

        [Fact]
        public void CoinTossPaysDoubleOnAWinAndResetsOnALoss()
        {
            using (App app = App.Starting(1000))
            {
                app.Press("bunifuButton1");
                app.Press("bunifuButton10");
                app.Click("bunifuPictureBox4");
                bool won = false, lost = false;
                // The toss is left to chance, so rounds of 5 are played until both a win and a
                // loss have been seen. After 60 rounds the loop gives up and the final assert
                // fails.
                for (int round = 0; round < 60 && !(won && lost); round++)
                {
                    float before = Settings.Default.bakiye;
                    app.Stake("bunifuTextBox4", "bunifuButton11", "5");
                    Assert.Equal("5 TL", app.Text("label16"));
                    app.Click("pictureboxyaziturabaslatma");
                    // A win shows 2.00x and 10 TL, and cashing it out returns the stake plus 5. A
                    // loss shows Oyun Bitti, resets to 1x, disables the start picture and keeps
                    // the 5.
                    if (app.Text("label14") == Kat(2))
                    {
                        won = true;
                        Assert.Equal("10 TL", app.Text("label16"));
                        app.Press("bunifuButton12");
                        Assert.Equal(before + 5, Settings.Default.bakiye);
                    }
                    else
                    {
                        lost = true;
                        Assert.Equal("Oyun Bitti", app.Dialogs.Last());
                        Assert.Equal("1x", app.Text("label14"));
                        Assert.False(app.Get<Control>("pictureboxyaziturabaslatma").Enabled);
                        Assert.Equal(before - 5, Settings.Default.bakiye);
                    }
                    // Whichever way the round ends, the stake button is shown again so the next
                    // round can be staked.
                    Assert.True(app.Get<Control>("bunifuButton11").Visible);
                }
                Assert.True(won && lost);
            }
        }

        /// <summary>
        /// Starts a race by clicking the chosen horse, then forces the result by moving the winner
        /// to x 500, far ahead of the start at x 22. Application.DoEvents then pumps messages so
        /// the race timer can tick until it stops itself. The 10 second cap keeps a timer that
        /// never stops from hanging the test; in that case the last assert fails.
        /// </summary>
        private static void Race(App app, string pick, string winner)
        {
            app.Click(pick);
            Timer timer = app.Get<Timer>("timeratyarisi");
            Assert.True(timer.Enabled);
            Control horse = app.Get<Control>(winner);
            horse.Location = new Point(500, horse.Location.Y);
            Stopwatch clock = Stopwatch.StartNew();
            app.Do(() => { while (timer.Enabled && clock.ElapsedMilliseconds < 10000) Application.DoEvents(); });
            Assert.False(timer.Enabled);
        }

        [Fact]
        public void HorseRacePaysTripleOnlyWhenThePickFinishesFirst()
        {
            using (App app = App.Starting(100))
            {
                app.Press("bunifuButton1");
                app.Press("bunifuButton10");
                app.Click("bunifuPictureBox8");
                app.Stake("bunifuTextBox5", "bunifuButton14", "10");
                // After the stake, the race panel is shown and the four name labels hold four
                // different names. None of them is 1. At, the text the labels are reset to after a
                // race.
                Assert.True(app.Get<Control>("panel4").Visible);
                string[] names = new[] { "label23", "label24", "label25", "label26" }.Select(app.Text).ToArray();
                Assert.Equal(4, names.Distinct().Count());
                Assert.DoesNotContain("1. At", names);

                // When horse 2 is picked and wins, the payout is triple: 3.00x and 30 TL. Cashing
                // out then gives 100 - 10 + 30 = 120.
                Race(app, "pictureat2", "pictureat2");
                Assert.Equal(Kat(3), app.Text("label22"));
                Assert.Equal("30 TL", app.Text("label19"));
                app.Press("bunifuButton13");
                Assert.Equal(120f, Settings.Default.bakiye);

                app.Stake("bunifuTextBox5", "bunifuButton14", "10");
                // When horse 1 is picked and horse 3 wins, the stake is lost: 120 - 10 = 110. Each
                // race ends with a Sweet Bomanza dialog, the panel is hidden, the labels are reset
                // and the horses return to x 22.
                Race(app, "pictureat1", "pictureat3");
                Assert.Equal(new[] { "Sweet Bomanza", "Kazanç", "Sweet Bomanza" }, app.Dialogs);
                Assert.False(app.Get<Control>("panel4").Visible);
                Assert.Equal("1. At", app.Text("label23"));
                Assert.Equal(new Point(22, 134), app.Get<Control>("pictureat3").Location);
                Assert.Equal(110f, Settings.Default.bakiye);
            }
        }

        [Fact]
        public void AdminPageSetsAndSavesTheBalance()
        {
            using (App app = App.Starting(100))
            {
                // bunifuButton2 opens the admin login, and the password followed by bunifuButton4
                // opens the admin page. bunifuButton5 then applies the NumericUpDown value as the
                // balance.
                app.Press("bunifuButton2");
                app.Type("bunifuTextBox1", "<ADMIN_PASSWORD>");
                app.Press("bunifuButton4");
                app.Get<NumericUpDown>("numericUpDown1").Value = 2500.25m;
                app.Press("bunifuButton5");
                Assert.Equal("2500.25", app.Text("bakiyelabel"));
                // Reload drops the in-memory values and rereads the stored ones, so reading
                // 2500.25 afterwards proves the balance was saved and not only shown.
                Settings.Default.Reload();
                Assert.Equal(2500.25f, Settings.Default.bakiye);
            }
        }

        [Fact]
        public void TitleBarDragsTheFormAndTheControlBoxClosesIt()
        {
            using (App app = App.Starting(100))
            {
                Point start = app.Form.Location;
                Control bar = app.Get<Control>("panel1");
                MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                // The drag follows Cursor.Position, not the event's coordinates, which are all 0.
                // Moving the pointer from 100,100 to 130,90 must therefore shift the form by +30
                // and -10.
                Cursor.Position = new Point(100, 100);
                app.Raise(bar, "OnMouseDown", left);
                Cursor.Position = new Point(130, 90);
                app.Raise(bar, "OnMouseMove", left);
                app.Raise(bar, "OnMouseUp", left);
                // Once the button has been released, moving the pointer to 300,300 must leave the
                // form where the drag put it.
                Cursor.Position = new Point(300, 300);
                app.Raise(bar, "OnMouseMove", left);
                Assert.Equal(new Point(start.X + 30, start.Y - 10), app.Form.Location);

                Control box = app.Get<Control>("bunifuFormControlBox1");
                // Clicking the control box's X button closes the form, which leaves it disposed.
                app.Do(box.Controls.OfType<Button>().Single(b => b.Text == "X").PerformClick);
                Assert.True(app.Form.IsDisposed);
            }
        }
    }
}
