/*
 * Runs a borderless window of play-money betting games over a balance kept in the application
 * settings. Every balance change goes through bakiyeguncelle, which stores the value and refreshes
 * the on-screen figure, so the field and the saved setting move together. A round starts by
 * parsing the typed stake, deducting it at once and showing it as the running win. Each safe move
 * then raises a multiplier label by a fixed step and recomputes the win as stake times multiplier.
 * A loss only resets the screen, because the stake is already gone, while cashing out parses the
 * win label back into a number and adds it to the balance. Multiplier and win live only as label
 * text between clicks, so a round's labels must be set by its start button before its cells or
 * picture are used.
 */
namespace Sweet_Bomanza
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using Sweet_Bomanza.Properties;

    public partial class Form1 : Form
    {
        #region Değişkenler 

        /// <summary>
        /// Screen position of the cursor at mouse-down, the reference point for measuring how far
        /// the pointer has moved during a drag.
        /// </summary>
        private Point dragCursorPoint;
        /// <summary>
        /// Form location at mouse-down; a move places the form at this point plus the cursor's
        /// offset from dragCursorPoint.
        /// </summary>
        private Point dragFormPoint;

        /// <summary>
        /// In-memory balance, read from settings when the form is built; bakiyeguncelle writes it
        /// back, rounded to two decimals.
        /// </summary>
        private float bakiye = Settings.Default.bakiye;
        /// <summary>
        /// Last-login date as text, read once at construction; Form1_Load compares it with
        /// DateTime.Today.ToString(), so only an exact string match counts as the same day.
        /// </summary>
        private string sonTarih = Settings.Default.sonTarih; // Son giriş tarihi

        /// <summary>
        /// True only between MouseDown and MouseUp on panel1; MouseMove moves the form only while
        /// it is set.
        /// </summary>
        private bool dragging = false;

        // Tavuk Kaz

        private float tavukkosusubahis;

        /// <summary>
        /// Set through ref by oyunbaslatmayapilcaklar when a chicken stake is accepted;
        /// bunifuButton8_Click reads it and puts it straight back to false.
        /// </summary>
        private bool tavukkosusubasladimi;
        /// <summary>
        /// The step on which the chicken crashes, rolled as 1 to 6 at each start; the picture's
        /// click handler compares the step counter against it.
        /// </summary>
        private int tavukunkazayolu;
        /// <summary>
        /// Number of steps taken in the current chicken round, reset to 0 at each start and raised
        /// by one per click.
        /// </summary>
        private int tavukhangiyolda = 0;

        /// <summary>
        /// Stake of the current mine-field round, set when the round starts and used for the win
        /// calculation and the loss message.
        /// </summary>
        private float mayintarlasibahismiktariglobal;
        private List<Button> bombaliButonlar = new List<Button>();
        private float globalcoinflipbahis;
        private bool coinflipgiristamammi;

        // At yarışı
        private float atyarisiglobalbahis;
        private bool atyarisigirdimi;
        private int seciliatno;
        private int kazananatno;
        private string at1isim = "";
        private string at2isim = "";
        private string at3isim = "";
        private string at4isim = "";
        private string atyarisikazandikaybetti = "";

        #endregion

        #region Kontroller
        private IContainer components = null;
        private Panel panel1;
        private Bunifu.UI.WinForms.BunifuFormControlBox bunifuFormControlBox1;
        private Bunifu.UI.WinForms.BunifuPages bunifuPages1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton bunifuButton3;
        private PictureBox pictureBox1;
        private Bunifu.UI.WinForms.BunifuPictureBox bunifuPictureBox1;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton bunifuButton1;
        private Bunifu.UI.WinForms.BunifuSeparator bunifuSeparator1;
        private TabPage tabPage3;
        private Label label1;
        private Label bakiyelabel;
        private TabPage tabPage4;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton bunifuButton2;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton bunifuButton4;
        private TabPage tabPage5;
        private Bunifu.UI.WinForms.BunifuTextBox bunifuTextBox1;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton bunifuButton5;
        private Label label2;
        private NumericUpDown numericUpDown1;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton myn1;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton myn25;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton myn20;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton myn15;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton myn10;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton myn5;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton myn24;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton myn19;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton myn14;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton myn9;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton myn4;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton myn23;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton myn18;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton myn13;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton myn8;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton myn3;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton myn22;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton myn17;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton myn12;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton myn7;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton myn2;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton myn21;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton myn16;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton myn11;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton myn6;
        private Bunifu.UI.WinForms.BunifuSeparator bunifuSeparator3;
        private Bunifu.UI.WinForms.BunifuSeparator bunifuSeparator2;
        private Label label4;
        private Label label3;
        private Label myntarlasioyundakiparalabel;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton bunifuButton6;
        private Bunifu.UI.WinForms.BunifuTextBox bunifuTextBox2;
        private Label label6;
        private Label label5;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton bunifuButton7;
        private Bunifu.UI.WinForms.BunifuPictureBox bunifuPictureBox5;
        private Bunifu.UI.WinForms.BunifuPictureBox bunifuPictureBox4;
        private TabPage tabPage6;
        private Bunifu.UI.WinForms.BunifuTextBox bunifuTextBox3;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton bunifuButton8;
        private Label label7;
        private Bunifu.UI.WinForms.BunifuSeparator bunifuSeparator4;
        private Label label8;
        private Label label9;
        private Bunifu.UI.WinForms.BunifuPictureBox bunifuPictureBox7;
        private Bunifu.UI.WinForms.BunifuPictureBox bunifuPictureBox6;
        private Panel panel2;
        private Label label10;
        private Label label11;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton bunifuButton9;
        private TabPage tabPage7;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton bunifuButton10;
        private TabPage tabPage8;
        private Bunifu.UI.WinForms.BunifuTextBox bunifuTextBox4;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton bunifuButton11;
        private Label label12;
        private Bunifu.UI.WinForms.BunifuSeparator bunifuSeparator5;
        private Label label13;
        private Label label14;
        private Bunifu.UI.WinForms.BunifuPictureBox yazipicturebox;
        private Bunifu.UI.WinForms.BunifuPictureBox turapicturebox;
        private Bunifu.UI.WinForms.BunifuPictureBox pictureboxyaziturabaslatma;
        private Label label15;
        private Label label16;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton bunifuButton12;
        private Label labelyazituradurum;
        private PictureBox pictureBox2;
        private Label label17;
        private Bunifu.UI.WinForms.BunifuPictureBox bunifuPictureBox2;
        private Bunifu.UI.WinForms.BunifuPictureBox bunifuPictureBox3;
        private Bunifu.UI.WinForms.BunifuPictureBox bunifuPictureBox8;
        private TabPage tabPage9;
        private Panel panel4;
        private Label label19;
        private Label label18;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton bunifuButton13;
        private Panel panel3;
        private Bunifu.UI.WinForms.BunifuTextBox bunifuTextBox5;
        private Bunifu.UI.WinForms.BunifuButton.BunifuButton bunifuButton14;
        private Label label20;
        private Bunifu.UI.WinForms.BunifuSeparator bunifuSeparator6;
        private Label label21;
        private Label label22;
        private Timer timeratyarisi;
        private Label label26;
        private Label label25;
        private Label label24;
        private Label label23;
        private PictureBox pictureat4;
        private PictureBox pictureat3;
        private PictureBox pictureat2;
        private PictureBox pictureat1;
        private PictureBox pictureBox3;
        private Bunifu.UI.WinForms.BunifuSeparator bunifuSeparator10;
        private Bunifu.UI.WinForms.BunifuSeparator bunifuSeparator9;
        private Bunifu.UI.WinForms.BunifuSeparator bunifuSeparator8;
        private Bunifu.UI.WinForms.BunifuSeparator bunifuSeparator7;
        #endregion

        #region Bakiyeyi Güncelleme Metodu
        /// <summary>
        /// Single write path for the balance: sets the field, stores a two-decimal rounded copy in
        /// settings, saves, and shows the value with a dot separator whatever the culture.
        /// </summary>
        private void bakiyeguncelle(float yenibakiye)
        {
            bakiye = yenibakiye;
            // Only the stored copy is rounded; the field keeps the exact float, so the two can
            // differ slightly until the next load.
            Settings.Default.bakiye = (float)Math.Round(bakiye, 2);
            Settings.Default.Save();
            // Example: a balance of 12.3 shows as "12.30" because of the "0.00" format with
            // invariant culture.
            bakiyelabel.Text = yenibakiye.ToString("0.00", CultureInfo.InvariantCulture);
            
        }
        #endregion

        #region Oyun Başlatma İşlemleri Metodu
        /// <summary>
        /// Shared stake entry for a game: validates the typed amount, deducts it from the balance
        /// and reports success through giristamammi, which the caller must check before starting
        /// its round. The dot is turned into a comma so the Turkish-culture parse, where the comma
        /// is the decimal separator, reads "2.5" as 2.5. Empty or unparsable text fails both parses
        /// and falls through to the invalid-input message. A stake larger than the balance leaves
        /// the balance untouched and the flag false. On success the text box is hidden but its text
        /// is not cleared.
        /// </summary>
        private void oyunbaslatmayapilcaklar(Bunifu.UI.WinForms.BunifuTextBox textbox, ref float globalmiktar, ref bool giristamammi, Label yatirmamiktarlabel)
        {
            // İlk olarak giristamamı kısmını falşs yapıyoruz sonrasında işlemler yapıp, eğer işlemler değer dönerse trueya çeviriyoruz
            giristamammi = false;

            // Sonrasında TextBoxtaki verileri tırnak içersindeki nedene göre değiştiriyoruz. Yani biz .00 girersekte kabul edilmiş olabilsin o yüzders nokta yerine virgül yaptık.
            string yatirilanMiktarText = textbox.Text.Replace(".", ",");

            #region Geçersiz Giriş Kontrolu
            // Eğer değer sıfır ya da negatifse geçersiz giriş yazdırılır
            if (decimal.TryParse(textbox.Text, out decimal sifirKontrol) && sifirKontrol <= 0)
            {
                // Zero and negative values are rejected here. The key filter lets no minus sign be
                // typed, but one can still be pasted into the box.
                MessageBox.Show("Geçersiz giriş! Lütfen geçerli bir sayı girin.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                giristamammi = false;
                // Returning here leaves the balance and globalmiktar unchanged.
                return;
            }
            #endregion
            #region MesageBoxları Yazdırma Vs
            // Değer tanımlanmışsa ve değer yatirilanmiktartext üstünden Float cinsinden atanırsa if-else ile if işlemi gerçekleştirilmiş olur
            if (float.TryParse(yatirilanMiktarText, NumberStyles.Any, CultureInfo.GetCultureInfo("tr-TR"), out float parsedAmount))
            {
                // Çekilen Verile atılan değer olan parsedamount oyun içerisindeki tutara yani globalede belirtilen variabele eşitlenir
                globalmiktar = parsedAmount;

                // Bakiyeden yatırılan miktar çıkartılır, sonuç 0 olabilir ama 0'dan az olamaz
                float tamBakiye = bakiye - parsedAmount;


                // Eğer çıkartılan miktar 0 ya da büyüksse
                if (tamBakiye >= 0)
                {
                    // Tambakiyeyi bakiyeye atnası için metot çağırırız
                    bakiye = tamBakiye;
                    // bakiyeguncelle also saves the new balance to settings, so the stake is spent
                    // even if the round is never played out.
                    bakiyeguncelle(tamBakiye);

                    // Ve bu biligleri oyundaki label,textbox vs haberleştiririz
                    yatirmamiktarlabel.Text = parsedAmount.ToString() + " TL";
                    bakiyelabel.Text = tamBakiye.ToString("0.00", CultureInfo.InvariantCulture);
                    // The mine-field money label is written here too, whichever game called this
                    // helper.
                    myntarlasioyundakiparalabel.Text = parsedAmount.ToString() + " TL";
                    // The caller reads this flag after the call; only this branch sets it to true.
                    giristamammi = true;
                    // Hiding the box stops a second stake being typed while the round runs; the
                    // game's reset code shows it again.
                    textbox.Visible = false;

            }
                else
                {
                    // Example: balance 5 and stake 10 gives tamBakiye -5, so this message shows
                    // and nothing is deducted.
                    MessageBox.Show("Yetersiz bakiye!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                }
        }
            else
            {
                // Reached for empty text or anything the Turkish-culture parse rejects.
                MessageBox.Show("Geçersiz giriş! Lütfen geçerli bir sayı girin.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                
            }
        #endregion
        }
        #endregion

        #region TextBoxlara Girilecek Olan Değerleri Kısıtlya Metot
        /// <summary>
        /// Shared key filter for the stake boxes: lets through digits, backspace and one dot, and
        /// at most two digits after the dot. The two-decimal check looks at the whole text, not the
        /// caret position, so once "12.34" is typed no further digit is accepted anywhere in the
        /// box until one is deleted.
        /// </summary>
        private void keypress(object sender, KeyPressEventArgs e, Bunifu.UI.WinForms.BunifuTextBox textbox)
        {
            {
                // Sadece rakamları, noktayı ve silme tuşunu kabul et
                if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b' && e.KeyChar != '.')
                {
                    // Setting Handled drops the key before it reaches the box.
                    e.Handled = true;
                    return;
                }

                // Tek nokta kontrolü
                if (e.KeyChar == '.' && textbox.Text.Contains("."))
                {   
                    // A second dot is refused, so the text never holds more than one decimal
                    // point.
                    e.Handled = true;
                    return;
                }

                // Maksimum 2 basamak ondalık (kuruşa kadar)
                if (textbox.Text.Contains("."))
                {
                    // parts[1] is the text after the dot; backspace stays allowed so the user can
                    // shorten it.
                    string[] parts = textbox.Text.Split('.');
                    if (parts.Length > 1 && parts[1].Length >= 2 && e.KeyChar != '\b')
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }

        }
        #endregion

        #region Katlama Sistemi 
        /// <summary>
        /// Raises a multiplier label such as "1.15x" by katlamamiktari, stopping at maxkatlama. The
        /// number is parsed and written back in the current culture, so the label round-trips
        /// whichever separator that culture uses. Example: "1x" with step 0.15 becomes "1.15x".
        /// Above the cap the label is left as it was and only a message is shown.
        /// </summary>
        private void katlamasistemi(int maxkatlama, double katlamamiktari , Label katlamalabel)
        {
            // Only the trailing "x" is removed; any other character makes the parse fail and the
            // error message shows.
            string sadece_sayilardan_olusan_katlamalabelText = katlamalabel.Text.Replace("x", "");
            if (double.TryParse(sadece_sayilardan_olusan_katlamalabelText, out double katlamalabelsayi))
            {
                // With 25 cells and three bombs, at most 22 safe clicks give 1 + 22 × 0.15 =
                // 4.30x, far under the 100 cap the mine field passes in.
                double yeniKatlama = katlamalabelsayi + katlamamiktari;
                if (yeniKatlama > maxkatlama)
                {
                    // The cap branch does not end the round or disable anything; it only reports.
                    MessageBox.Show("Maksimum katlamaya ulaşıldı!", "Oyun Bitti", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    
                }
                else
                    katlamalabel.Text = yeniKatlama.ToString("0.00") + "x";
            }
            else
                MessageBox.Show("Label değeri geçerli bir sayı değil!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        #region Form Sürükleme Metot
        /// <summary>
        /// Starts a window drag from the custom title panel, recording where the cursor and the
        /// form were.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            dragging = true;
            dragCursorPoint = Cursor.Position; // Ekrandaki imleç konumu
            dragFormPoint = this.Location;     // Form’un konumu
        }

        /// <summary>
        /// Moves the form by the distance the cursor has travelled since mouse-down, so the grab
        /// point stays under the pointer.
        /// </summary>
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragging)
            {
                // Example: mouse-down at (500,300) with the form at (100,100); the cursor now at
                // (520,310) gives dif (20,10) and the form goes to (120,110).
                Point dif = Point.Subtract(Cursor.Position, new Size(dragCursorPoint));
                Location = Point.Add(dragFormPoint, new Size(dif));
            }
        }

        /// <summary>
        /// Ends the drag; later moves no longer reposition the form.
        /// </summary>
        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            dragging = false;
        }
        #endregion


        #region Form Yapıcı
        public Form1()
        {
            InitializeComponent();
        }

        #endregion

        #region Form Açılınca çalışacknolar 
        /// <summary>
        /// Sets up the balance on start-up and wires the mine-field cells. The order is: cap an
        /// oversized balance at 1000, reload and show the stored balance, then apply either the
        /// first-run amount of 50 or a daily bonus of 20, and finally hook the cell click handler.
        /// Example: a saved 30 on a new day becomes 50 with a message; a saved 1500 first becomes
        /// 1000 and then, on a new day, 1020.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // The check uses the field read at construction, before any rounding or bonus in this
            // method.
            if (bakiye > 1000)
            {
                bakiye = 1000;
                bakiyelabel.Text = "1000";
                Settings.Default.bakiye = 1000;
                Settings.Default.Save();
                MessageBox.Show("Çok Paran Vardı, Vergisini kestim kardeş, artık bakiyede sadece 1000 TL var ");
            }
            DateTime today = DateTime.Today;
            // Reloads from settings, which after the cap branch already holds 1000, so both paths
            // continue from the stored value.
            bakiye = (float)Math.Round(Settings.Default.bakiye, 3);
            bakiyelabel.Text = bakiye.ToString("0.00", CultureInfo.InvariantCulture);
            Settings.Default.Save();

            // On a first run the saved balance is replaced with 50 and the daily check is skipped;
            // the save for this branch happens further down.
            if (Settings.Default.ilkDefaMiGiriliyor)
            {
                bakiye = 50;
                Settings.Default.bakiye = bakiye;
                Settings.Default.ilkDefaMiGiriliyor = false;
                Settings.Default.sonTarih = today.ToString();
            }
            else
            {
                // Eğer ilk defa girilmemişse günlük giriş kontrolu sağlar
                if (sonTarih != today.ToString())
                {
                    // The bonus is added to the field and saved at once, and the stored date is
                    // moved to today so a second start on the same day gives nothing.
                    bakiye += 20;
                    Settings.Default.bakiye = bakiye;
                    Settings.Default.sonTarih = today.ToString();
                    Settings.Default.Save();
                    
                    MessageBox.Show($"Günlük Giriş Ödülünüz Verilmiştir. Anlık Bakiyeniz:{bakiye}", "Sweet Bomanza", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
            }

            // Bütün mayın tarlasındaki butonları seçiyor ve onlara tıklandı eventini yaıyor
            List<Bunifu.UI.WinForms.BunifuButton.BunifuButton> mayinButonlari = new List<Bunifu.UI.WinForms.BunifuButton.BunifuButton>
{
    myn1, myn2, myn3, myn4, myn5, myn6, myn7, myn8, myn9, myn10,
    myn11, myn12, myn13, myn14, myn15, myn16, myn17, myn18, myn19, myn20,
    myn21, myn22, myn23, myn24, myn25
};

            // Hooks ButonaTiklandi to each of the 25 cells here, once per load, so each click runs
            // the handler a single time.
            foreach (var btn in mayinButonlari)
            {
                btn.Click += ButonaTiklandi; // Tıklandığında bir altında yajan eventi tetikle
                btn.Visible = true;
            }

            // Picks up whatever the branches above stored, including the first-run 50.
            bakiye = Settings.Default.bakiye;
            // This save also persists the first-run value, its date and the cleared
            // ilkDefaMiGiriliyor flag, which the first-run branch does not save on its own.
            Settings.Default.Save();
            // Plain ToString, unlike bakiyeguncelle, so a whole balance such as 70 shows as "70"
            // and the separator follows the current culture.
            bakiyelabel.Text = bakiye.ToString();

        }
        #endregion
        

        #region Ana Menü Pagelerden Pageler Arasında Gezme Metotları
        private void bunifuButton1_Click(object sender, EventArgs e)
        { bunifuPages1.PageIndex = 1; }
        private void bunifuButton2_Click(object sender, EventArgs e)
        {bunifuPages1.PageIndex = 3;}

        // Şifreli yere Gitme,Gidebiliyorr
        private void bunifuButton4_Click(object sender, EventArgs e)
        {
            // Only an exact match with this literal opens page 4, where the balance can be set
            // directly, and clears the box; any other text does nothing and shows no message.
            if (bunifuTextBox1.Text == "<ADMIN_PASSWORD>")
            { bunifuPages1.PageIndex = 4; bunifuTextBox1.Text = ""; }
        }
        #endregion

        #region Bakiye Ayarlama Butonu
        private void bunifuButton5_Click(object sender, EventArgs e)
        { // Bakiyeyi numericUpDown'daki değere getirir
             // The NumericUpDown's decimal is cast to float and saved through bakiyeguncelle,
             // which replaces the balance outright.
             bakiyeguncelle((float)numericUpDown1.Value); }

        #endregion

       
        private void bunifuSeparator2_Click(object sender, EventArgs e)
        {

        }

        #region textbox2 key press event
        private void bunifuTextBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            keypress(sender, e, bunifuTextBox2);
        }
        #endregion

        #region butonları arraya yazma 
        /// <summary>
        /// Walks a control tree depth-first and collects every BunifuButton in visiting order. It
        /// descends only into controls that are not themselves BunifuButtons, so a button's own
        /// children are not searched.
        /// </summary>
        private List<Bunifu.UI.WinForms.BunifuButton.BunifuButton> TumBunifuButonlariBul(Control parent)
        {
            List<Bunifu.UI.WinForms.BunifuButton.BunifuButton> buttons = new List<Bunifu.UI.WinForms.BunifuButton.BunifuButton>();

            foreach (Control c in parent.Controls)
            {
                if (c is Bunifu.UI.WinForms.BunifuButton.BunifuButton btn)
                {
                    buttons.Add(btn);
                }
                else if (c.Controls.Count > 0)
                {
                    // Recursion adds each child container's buttons in place, keeping the overall
                    // order of the tree.
                    buttons.AddRange(TumBunifuButonlariBul(c));
                }
            }

            return buttons;
        }

        /// <summary>
        /// Marks exactly three distinct controls from the list as bombs by setting their Tag to
        /// "Bomba". The list needs at least three distinct controls, or the loop cannot finish. Old
        /// tags are not cleared here, so the caller must reset Tag before a new round or bombs from
        /// an earlier round would remain.
        /// </summary>
        private void BombaButonlariniSec<T>(List<T> butonlar) where T : Control
        {
            Random rnd = new Random();
            List<T> secilenler = new List<T>();

            // Duplicate draws are skipped, so the loop keeps drawing until three different
            // controls are picked.
            while (secilenler.Count < 3)
            {
                int index = rnd.Next(0, butonlar.Count);
                T buton = butonlar[index];

                if (!secilenler.Contains(buton))
                {
                    secilenler.Add(buton);
                    // ButonaTiklandi recognises a bomb only by this exact string.
                    buton.Tag = "Bomba"; // Tag kullanmak tipe özel kalmasını sağlar
                }
            }
        }


        #endregion

        #region Mayın Tarlasına Basıldığında Yapılanlar
        /// <summary>
        /// Click handler for all 25 mine-field cells. A bomb cell turns red, shows "0x", reports
        /// the loss and resets the screen; the balance is not touched because the stake was
        /// deducted when the round began. A safe cell disappears, the multiplier rises by 0.15 and
        /// the win label is recomputed from it.
        /// </summary>
        private void ButonaTiklandi(object sender, EventArgs e)
        {
            Bunifu.UI.WinForms.BunifuButton.BunifuButton clickedButton = sender as Bunifu.UI.WinForms.BunifuButton.BunifuButton;

            if (clickedButton != null)
            {
                // A null Tag, as after a reset, counts as safe, so the Tag must be set by
                // BombaButonlariniSec before play.
                if (clickedButton.Tag != null && clickedButton.Tag.ToString() == "Bomba")
                {
                    // Eğer Mayın Üzerindeyse Zarar 
                    clickedButton.DisabledFillColor = System.Drawing.Color.Red;
                    clickedButton.IdleFillColor = System.Drawing.Color.Red;
                    label3.ForeColor = System.Drawing.Color.Red;
                    label3.Text = "0x";
                    MessageBox.Show($"💥 BOOM! Bombaya bastın, kaybettin! Kaybın:{mayintarlasibahismiktariglobal} TL", "Oyun Bitti", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    // Evete ya da tamama basıldığı zaman ana sayfaya göndermek içi Pageindex 1 atıyoruz
                    { 
                        
                            // Reset order after a loss: back to page 1, multiplier "1x" in white,
                            // win labels and cash-out hidden, and the stake box and start button
                            // shown again for the next round.
                            bunifuPages1.PageIndex = 1; 
                            label3.Text = "1x";
                            label3.ForeColor = System.Drawing.Color.White;
                            label5.Visible = false;
                            label6.Visible = false;
                            bunifuTextBox2.Visible = true;
                            bunifuButton6.Visible = true;
                            bunifuButton7.Visible = false;
                            // Mayın tarlasındaki butonları al
                            List<Bunifu.UI.WinForms.BunifuButton.BunifuButton> allButtons = new List<Bunifu.UI.WinForms.BunifuButton.BunifuButton>(){myn1, myn2, myn3, myn4, myn5, myn6, myn7, myn8, myn9, myn10, myn11, myn12, myn13, myn14, myn15, myn16, myn17, myn18, myn19, myn20, myn21, myn22, myn23, myn24, myn25};
                        
                            // Tagi boşalt
                             foreach (var btn in allButtons)
                            {
                                // Every cell is left visible but disabled with its tag cleared, so
                                // no click counts until a new round enables them; the red colours
                                // stay until the next start clears them.
                                btn.Visible = true;
                                btn.Enabled = false;
                                btn.Tag = null;
                             }

                            // En son aslında patlamıza sebep olan 
                            clickedButton.Visible = true;
                    }

                }
                else
                {
                    // Eğer bombaya basılmadıysa basılan butonu disable edip görünmez yaparız
                    clickedButton.Enabled = false;
                    // A disabled, hidden cell cannot be clicked twice, so each safe cell adds the
                    // step only once.
                    clickedButton.Visible = false;

                    // Eğer kaznarsa katlama hesaplanır
                    katlamasistemi(100, 0.15, label3);
                    // Runs after the multiplier update so the win uses the new value. Example:
                    // stake 10 and a first safe cell give 1.15x and a win of 11.5 TL.
                    kazanchesapla(mayintarlasibahismiktariglobal, label3, label5);

                    label3.ForeColor = System.Drawing.Color.Green;

                }
            }
        }
        #endregion

        #region Mayın Tarlasında Eğer Patlama Yok Kazanıp Ekrandaki Para Alınırsa Yapılacak İşlemler (Uzun :( )
        /// <summary>
        /// Cash-out step shared by both games: reads the win from a label such as "11.5 TL", rounds
        /// it to two decimals, writes it back, adds it to the balance and saves through
        /// bakiyeguncelle. Text that does not parse leaves the balance unchanged and shows an
        /// error.
        /// </summary>
        private void KazanciAl(Label label)
        {
            // Label'dan sayı çek
            string text = label.Text.Replace("TL", "").Trim().Replace(",", "."); // Eğer ki virgülle girerse
            // Commas are turned into dots before an invariant parse, so labels written in either
            // separator style read the same.
            if (!decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out decimal deger))
            {
                MessageBox.Show("Label değeri hatalı: " + label.Text, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Example: a label of "11.505 TL" rounds to 11.50 with decimal's default banker's
            // rounding, or 11.51 only when the third digit pushes it past the midpoint.
            decimal yuvarlanmisKazanc = Math.Round(deger, 2);
            // label'a yaz (2 basamak yuvarlanmış)
            label.Text = $"{yuvarlanmisKazanc}" + " TL";
            // Added to the field first; bakiyeguncelle then stores and shows the new total.
            bakiye +=(float)yuvarlanmisKazanc;
            bakiyeguncelle(bakiye);


            // Güncelle
            MessageBox.Show($"Kazancın: {yuvarlanmisKazanc:0.00} TL\nYeni Bakiye: {bakiye:0.00} TL", "Kazanç", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Writes stake × multiplier into the win label, rounded to two decimals. The multiplier
        /// label is read with "x" removed and commas changed to dots, so "1,15x" and "1.15x" both
        /// give 1.15. Example: stake 10 at "1.30x" writes "13 TL".
        /// </summary>
        private void kazanchesapla(float yatirilanPara, Label katlamalabel, Label kazanclabel)
        {
            string gelcekolanKat = katlamalabel.Text.Replace("x", "").Trim().Replace(",", ".");
            if (!double.TryParse(gelcekolanKat, NumberStyles.Float, CultureInfo.InvariantCulture, out double katlamasayisi))
            {
                MessageBox.Show("Label değeri hatalı: " + katlamalabel.Text, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The product is narrowed to float before rounding, so tiny float errors can show in
            // the last digit before Math.Round trims it to two places.
            double mevcutKazanc = Math.Round((float)(yatirilanPara*katlamasayisi), 2);
            // Default ToString, so whole amounts lose their decimals ("13 TL") and the separator
            // follows the current culture; KazanciAl accepts both forms.
            kazanclabel.Text = $"{mevcutKazanc}" + " TL";
        }
        #endregion
        
        #region Mayın Tarlası Oyunu Başlattığı Alan
        /// <summary>
        /// Starts a mine-field round. It validates and deducts the stake in the same way as
        /// oyunbaslatmayapilcaklar, inline, and then sets up the board. Example: stake 10 on a
        /// balance of 50 leaves 40, shows "10 TL" as the win and arms three random bombs among the
        /// 25 cells.
        /// </summary>
        private void bunifuButton6_Click(object sender, EventArgs e)
        {
            // The dot becomes a comma so the Turkish-culture parse below reads it as the decimal
            // separator.
            string yatirilanMiktarText = bunifuTextBox2.Text.Replace(".", ",");
            #region Geçersiz Giriş Kontrolu
            // Eğer değer sıfır ya da negatifse geçersiz giriş yazdırılır
            if (decimal.TryParse(bunifuTextBox2.Text, out decimal sifirKontrol) && sifirKontrol <= 0)
            {
                MessageBox.Show("Geçersiz giriş! Lütfen geçerli bir sayı girin.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            #endregion
            #region MesageBoxları Yazdırma Vs
            // Değer tanımlanmışsa ve değer yatirilanmiktartext üstünden Float cinsinden atanırsa if-else ile if işlemi gerçekleştirilmiş olur
            if (float.TryParse(yatirilanMiktarText, NumberStyles.Any, CultureInfo.GetCultureInfo("tr-TR"), out float parsedAmount))
            {
                // Çekilen Verile atılan değer olan parsedamount oyun içerisindeki tutara yani globalede belirtilen variabele eşitlenir
                mayintarlasibahismiktariglobal = parsedAmount;

                // Bakiyeden yatırılan miktar çıkartılır, sonuç 0 olabilir ama 0'dan az olamaz
                float tamBakiye = bakiye - parsedAmount;


                // Eğer çıkartılan miktar 0 ya da büyüksse
                if (tamBakiye >= 0)
                {
                    // bakiyeguncelle saves the reduced balance immediately, so leaving the page
                    // keeps the stake spent.
                    bakiye = tamBakiye;
                    bakiyeguncelle(tamBakiye);

                    bakiyelabel.Text = tamBakiye.ToString("0.00", CultureInfo.InvariantCulture);
                    // This label text is copied into label5 below, so the win starts equal to the
                    // stake.
                    myntarlasioyundakiparalabel.Text = parsedAmount.ToString() + " TL";
                    #region Gereklilikler 
                    {
                        bunifuButton6.Visible = false;
                        bunifuButton7.Visible = true;
                        label5.Visible = true;
                        label6.Visible = true;
                        bunifuTextBox2.Visible = false;
                        myntarlasioyundakiparalabel.Visible = true;
                        {
                            // The stake box is emptied, unlike in the shared helper, so the next
                            // round starts with a blank box.
                            bunifuTextBox2.Text = "";
                            List<Bunifu.UI.WinForms.BunifuButton.BunifuButton> allButtons = new List<Bunifu.UI.WinForms.BunifuButton.BunifuButton>(){myn1, myn2, myn3, myn4, myn5, myn6, myn7, myn8, myn9, myn10, myn11, myn12, myn13, myn14, myn15, myn16, myn17, myn18, myn19, myn20, myn21, myn22, myn23, myn24, myn25};

                            // Until a safe cell is clicked the win equals the stake, so cashing
                            // out at once returns exactly the stake.
                            label5.Text = myntarlasioyundakiparalabel.Text;

                            // Bombs are placed before the cells are enabled; the previous round's
                            // tags were cleared by its loss or cash-out reset.
                            BombaButonlariniSec(allButtons);
                            // Every cell is enabled and shown, which also brings back cells hidden
                            // by safe clicks in the previous round.
                            foreach (var btn in allButtons)
                            {
                                btn.Enabled = true;
                                btn.Visible = true;
                                // Clears the red left on the bomb of an earlier round.
                                btn.IdleFillColor = System.Drawing.Color.Empty;
                                btn.DisabledFillColor = System.Drawing.Color.Empty;
                            }
                        }
                    }

                    #endregion



                }
                else
                {
                    MessageBox.Show("Yetersiz bakiye!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                }
            }
            else
            {
                MessageBox.Show("Geçersiz giriş! Lütfen geçerli bir sayı girin.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            #endregion
            }
        }
        #endregion
        
        #region MayınTarlsındann mayın tarlasın pageine geçmek
        /// <summary>
        /// Opens the mine-field page and makes every cell visible; Enabled is left as it was, so
        /// after a finished round the cells stay disabled until the start button is pressed.
        /// </summary>
        private void bunifuPictureBox1_Click(object sender, EventArgs e)
        {
            bunifuPages1.PageIndex = 2;
            List<Bunifu.UI.WinForms.BunifuButton.BunifuButton> allButtons = new List<Bunifu.UI.WinForms.BunifuButton.BunifuButton>(){myn1, myn2, myn3, myn4, myn5, myn6, myn7, myn8, myn9, myn10, myn11, myn12, myn13, myn14, myn15, myn16, myn17, myn18, myn19, myn20, myn21, myn22, myn23, myn24, myn25};
                        
            // Butonları görünür yap
            foreach (var btn in allButtons)
            {
                // Only visibility changes here; tags and colours are untouched.
                btn.Visible = true;
                
            }
        }
        #endregion

        

        private void bunifuTextBox2_TextChanged(object sender, EventArgs e)
        {

        }

        private void bunifuButton7_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Mine-field cash-out: credits the current win from label5 through KazanciAl, then applies
        /// the same screen reset as a loss, leaving all cells disabled with cleared tags. Example:
        /// stake 10 and two safe cells give 1.30x, so 13 TL is added.
        /// </summary>
        private void bunifuButton7_Click_1(object sender, EventArgs e)
        {
            // Must run before the labels are reset, because label5 still holds the win to be
            // credited.
            KazanciAl(label5);
            bunifuPages1.PageIndex = 1;
            label3.Text = "1x";
            label3.ForeColor = System.Drawing.Color.White;
            label5.Visible = false;
            label6.Visible = false;
            bunifuTextBox2.Visible = true;
            bunifuButton6.Visible = true;
            bunifuButton7.Visible = false;
            // Mayın tarlasındaki butonları al
            List<Bunifu.UI.WinForms.BunifuButton.BunifuButton> allButtons = new List<Bunifu.UI.WinForms.BunifuButton.BunifuButton>(){myn1, myn2, myn3, myn4, myn5, myn6, myn7, myn8, myn9, myn10, myn11, myn12, myn13, myn14, myn15, myn16, myn17, myn18, myn19, myn20, myn21, myn22, myn23, myn24, myn25};

            // Tagi boşalt
            foreach (var btn in allButtons)
            {
                btn.Visible = true;
                btn.Enabled = false;
                btn.Tag = null;
            }
        }

        /// <summary>
        /// One step of the chicken game per click on the chicken picture. The step counter is
        /// compared with the crash step, so the crash always comes on click number tavukunkazayolu.
        /// A crash resets the screen without touching the balance; otherwise the picture moves 100
        /// pixels right, the multiplier rises by 0.3 and the win label is recomputed. Example:
        /// crash step 3 lets two safe steps reach 1.60x before the third click loses.
        /// </summary>
        private void bunifuPictureBox7_Click(object sender, EventArgs e)
        {
            // Raised before the comparison, so the first click is step 1 and a crash step of 1
            // loses on the very first click.
            tavukhangiyolda++;
            label9.ForeColor = System.Drawing.Color.Green;
            // Exact equality is enough because the counter starts at 0 and grows by one, and the
            // picture is disabled after a crash.
            if (tavukhangiyolda == tavukunkazayolu)
            {
                MessageBox.Show($"💥 TAAK! Tavuk kaza yaptı, kaybettin! Kaybın:{tavukkosusubahis} TL", "Oyun Bitti", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                label9.Text = "1x";
                bunifuTextBox3.Visible = true;
                bunifuPictureBox7.Location = new Point(12, 175);
                bunifuPictureBox7.Enabled = false ;
                bunifuButton8.Visible = true;
                bunifuButton9.Visible = false;
                bunifuButton8.Visible = true;
                label10.Visible = false;
                label11.Visible = false;
                tavukkosusubasladimi = false;
                label9.ForeColor = System.Drawing.Color.White;
                
            }
            else
            {
                // Picturebox'ı sağa kaydır
                bunifuPictureBox7.Location = new Point(bunifuPictureBox7.Location.X + 100, bunifuPictureBox7.Location.Y);
                
                // Katlamayı güncelle
                string gelcekolanKat = label9.Text.Replace("x", "");
                // Parsed in the current culture, matching how the label was written below.
                if (!double.TryParse(gelcekolanKat, out double katlamasayisi))
                {
                    MessageBox.Show("Label değeri geçerli bir sayı değil!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // With the crash step at most 6, at most five safe steps occur, reaching 2.50x, so
                // the cap of 4 is not reached in a round started by bunifuButton8_Click.
                double mevcutKat = katlamasayisi + 0.3;
                if (mevcutKat > 4)
                {
                    MessageBox.Show("Maksimum katlamaya ulaşıldı!", "Oyun Bitti", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    bunifuPictureBox7.Enabled = false;
                }
                else
                {
                    label9.Text = mevcutKat.ToString("0.00") + "x";
                    bunifuPictureBox7.Visible = true;
                    // Recomputes label11 as stake × new multiplier; the stake comes from the field
                    // set at round start.
                    kazanchesapla(tavukkosusubahis, label9, label11);
                }


            }
        }

        private void label11_Click(object sender, EventArgs e)
        {
            
        }
         

        #region Tavuk Kaze Oyunu Başlatma
        /// <summary>
        /// Starts a chicken round. The shared helper validates and deducts the stake, then the
        /// crash step is rolled and the step counter reset. The screen changes only when the helper
        /// reported success. The roll and reset also happen on a rejected entry, which has no
        /// effect because the picture stays disabled.
        /// </summary>
        private void bunifuButton8_Click(object sender, EventArgs e)
        {
            // This deducts the stake and sets tavukkosusubasladimi only if the entry was accepted.
            oyunbaslatmayapilcaklar(bunifuTextBox3, ref tavukkosusubahis, ref tavukkosusubasladimi, label7);
            // Random.Next(1, 7) excludes 7, so the crash step is 1 to 6.
            Random rnd = new Random();
            tavukunkazayolu = rnd.Next(1, 7); // 1 ile 6 arasında rastgele sayı
            tavukhangiyolda = 0 ;  // Tavuk o anki olan yolu gösteren değişken ( 2 -3 - 5 Gibi )
            // Read immediately after the helper call, because it is only true when the stake was
            // accepted and deducted.
            if (tavukkosusubasladimi)
            {
                bunifuButton8.Visible = false;
                label11.Text = tavukkosusubahis.ToString() + " TL";
                label11.Visible = true;
                label10.Visible = true;
                bunifuPictureBox7.Enabled = true;
                bunifuButton9.Visible = true;
                // Cleared once used; the flag is not consulted again during the round.
                tavukkosusubasladimi = false;
            }
            
        }
        #endregion

        #region Tavuk Kaza nda Text box vs kısıtlama 
        private void bunifuTextBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            keypress(sender, e, bunifuTextBox3);
        }
        #endregion

        #region Tavuk Kaza da Para Başlatma Sayfasına Gönderme
        private void bunifuPictureBox5_Click(object sender, EventArgs e)
        {
            bunifuPages1.PageIndex = 5;
        }
        #endregion

        #region Tavuk Kazada Kazancı Bakiyeye Ekleme Vs
        /// <summary>
        /// Chicken cash-out: credits label11 through KazanciAl, then puts the chicken back at its
        /// start point, disables it and restores the start controls. Cashing out before any step
        /// returns the stake, because label11 starts out showing the stake.
        /// </summary>
        private void bunifuButton9_Click(object sender, EventArgs e)
        {
            // Must come before label11 is hidden or reset, since its text is the amount credited.
            KazanciAl(label11);
            label9.Text = "1x";
            bunifuTextBox3.Visible = true;
            bunifuPictureBox7.Location = new Point(12, 175);
            bunifuPictureBox7.Enabled = false;
            bunifuButton8.Visible = true;
            bunifuButton9.Visible = false;
            bunifuButton8.Visible = true;
            label10.Visible = false;
            label11.Visible = false;
            tavukkosusubasladimi = false;
            label9.ForeColor = System.Drawing.Color.White;
        }
        #endregion

        private void myn1_Click(object sender, EventArgs e)
        {

        }

        private void bunifuTextBox3_TextChanged(object sender, EventArgs e)
        {

        }
        #region coin flip oyununu başlatma
        

        /// <summary>
        /// Routes the coin flip stake box through the shared filter: digits, one dot and at most
        /// two decimals.
        /// </summary>
        private void bunifuTextBox4_KeyPress(object sender, KeyPressEventArgs e)
        {
            keypress(sender, e, bunifuTextBox4);
        }

        #endregion
    }
}
