/*
 * Walks every page of bunifuPages1 using only its buttons. Page 0 is the main menu, and
 * bunifuButton1 opens menu 1, whose pictures lead to the mine game (2) and the chicken game (5).
 * From menu 1, bunifuButton10 leads to menu 6, which holds the coin toss (7) and the horse race
 * (8). bunifuButton3 returns to 0 from each game.
 */
using Xunit;

namespace Sweet_Bomanza.Tests
{
    public class NavigationTests
    {
        [Fact]
        public void EveryPageIsReachedThroughItsButtonsAndTheAdminPageOnlyThroughThePassword()
        {
            using (App app = App.Starting(100))
            {
                Assert.Equal(0, app.Page);
                app.Press("bunifuButton1");
                Assert.Equal(1, app.Page);
                app.Click("bunifuPictureBox1");
                Assert.Equal(2, app.Page);
                app.Press("bunifuButton3");
                Assert.Equal(0, app.Page);

                app.Press("bunifuButton1");
                app.Click("bunifuPictureBox5");
                Assert.Equal(5, app.Page);
                app.Press("bunifuButton3");
                app.Press("bunifuButton1");
                app.Press("bunifuButton10");
                Assert.Equal(6, app.Page);
                app.Click("bunifuPictureBox4");
                Assert.Equal(7, app.Page);
                app.Press("bunifuButton3");
                app.Press("bunifuButton1");
                app.Press("bunifuButton10");
                app.Click("bunifuPictureBox8");
                Assert.Equal(8, app.Page);

                app.Press("bunifuButton3");
                app.Press("bunifuButton2");
                Assert.Equal(3, app.Page);
                // The password check is case-sensitive, so the lower-case form leaves the login on
                // page 3.
                app.Type("bunifuTextBox1", "<admin_password>");
                app.Press("bunifuButton4");
                Assert.Equal(3, app.Page);
                // Type adds to the existing text, so the wrong entry must be cleared first. After
                // a correct login the box is left empty.
                app.Get<System.Windows.Forms.TextBox>("bunifuTextBox1").Text = "";
                app.Type("bunifuTextBox1", "<ADMIN_PASSWORD>");
                app.Press("bunifuButton4");
                Assert.Equal(4, app.Page);
                Assert.Equal("", app.Text("bunifuTextBox1"));
            }
        }
    }
}
