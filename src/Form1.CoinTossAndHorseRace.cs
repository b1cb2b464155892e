/*
 * Runs two betting mini-games on the main form, a coin toss and a four-horse race, along with a
 * few page-switch buttons. Each game starts through oyunbaslatmayapilcaklar, which reads the stake
 * from a text box into a field passed by ref and sets a by-ref flag; the handlers act only when
 * that flag is true. A win passes a multiplier label to katlamasistemi and kazanchesapla and
 * leaves a collect button enabled, whose handler calls KazanciAl and restores the start layout; a
 * loss restores that layout at once. The race is driven by timeratyarisi, started from a horse
 * click and stopped when a horse reaches X = 500, with the picked and winning horse numbers held
 * in seciliatno and kazananatno.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Sweet_Bomanza
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Starts a coin toss: once the stake is accepted, the stake entry controls are swapped for
        /// the stake display, the collect button and a clickable coin.
        /// </summary>
        private void bunifuButton11_Click(object sender, EventArgs e)
        {
            // The coin stays disabled until this call sets coinflipgiristamammi to true through the
            // ref. Only then is the stake shown and the coin enabled.
            oyunbaslatmayapilcaklar(bunifuTextBox4,ref globalcoinflipbahis,ref coinflipgiristamammi,label12);

            if (coinflipgiristamammi == true)
            {
                // The stake text comes from globalcoinflipbahis as filled in by the call above.
                label16.Text = $"{globalcoinflipbahis} TL";
                pictureboxyaziturabaslatma.Enabled = true;
                label15.Visible = true;
                label16.Visible = true;
                bunifuButton12.Visible = true;
                // Hiding the start button and text box keeps a second stake from being entered
                // while this round is open; both come back in the collect and loss resets.
                bunifuButton11.Visible = false;
                bunifuTextBox4.Visible = false;
                labelyazituradurum.Text = "Lütfen Paraya Tıklayın";



            }

        }

        /// <summary>
        /// Has no body, so clicks on this picture box do nothing.
        /// </summary>
        private void bunifuPictureBox9_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Flips the coin once per click. The coin is enabled only after a stake is accepted, and
        /// each outcome hides or disables it again, so each stake gets one flip.
        /// </summary>
        private void pictureboxyaziturabaslatma_Click(object sender, EventArgs e)
        {
            // A new Random per click; Next(1, 3) has an exclusive upper bound, so the result is 1
            // or 2 with equal chance.
            Random random = new Random();
            int yaziturasonucu = random.Next(1,3);

            if(yaziturasonucu == 1)
            {
                // Heads: label14 is passed to katlamasistemi with 2 and 1, then kazanchesapla
                // combines the stake with label14 into label16; the round stays open until the
                // collect button is pressed.
                katlamasistemi(2, 1, label14);
                kazanchesapla(globalcoinflipbahis, label14, label16);
                // Hiding the clickable coin and the tails picture leaves only the heads picture
                // showing and blocks another flip before collecting.
                pictureboxyaziturabaslatma.Visible = false;
                label14.ForeColor = System.Drawing.Color.Green;
                turapicturebox.Visible = false;
                labelyazituradurum.Text = "Yazi geldi, kazandın!";

            }
            else
            {
                // Tails: the stake is lost, and after the message box closes the same reset as the
                // collect button runs, except that KazanciAl is not called.
                pictureboxyaziturabaslatma.Visible = false;
                yazipicturebox.Visible = false;
                labelyazituradurum.Text = "Tura geldi, kaybettin!";
                MessageBox.Show($"Maalesef paranın boş yüzü çıktı, kaybettin! Kaybın:{globalcoinflipbahis} TL", "Oyun Bitti",MessageBoxButtons.OK, MessageBoxIcon.Warning);
                labelyazituradurum.Text = "Lütfen Oyunu Başlatın";
                pictureboxyaziturabaslatma.Visible = true;
                yazipicturebox.Visible = true;
                turapicturebox.Visible = true;
                label14.Text = "1x";
                pictureboxyaziturabaslatma.Enabled = false;
                label14.ForeColor = System.Drawing.Color.White;
                bunifuButton11.Visible = true;
                bunifuButton12.Visible = false;
                bunifuTextBox4.Visible = true;
                label15.Visible = false;
                label16.Visible = false;
                // Clearing the flag makes the next round go through stake entry again.
                coinflipgiristamammi = false;
            }

        }

        /// <summary>
        /// Collects the coin toss winnings shown in label16 through KazanciAl, then restores the
        /// pre-stake layout; label14 goes back to "1x" and the coin stays disabled until a new
        /// stake is accepted.
        /// </summary>
        private void bunifuButton12_Click(object sender, EventArgs e)
        {
            KazanciAl(label16);
            labelyazituradurum.Text = "Lütfen Oyunu Başlatın";
            pictureboxyaziturabaslatma.Visible = true;
            yazipicturebox.Visible = true;
            turapicturebox.Visible = true;
            label14.Text = "1x";
            pictureboxyaziturabaslatma.Enabled = false;
            label14.ForeColor = System.Drawing.Color.White;
            label15.Visible = false;
            label16.Visible = false;
            bunifuButton11.Visible = true;
            bunifuButton12.Visible = false;
            bunifuTextBox4.Visible = true;
            coinflipgiristamammi = false;
        }

        /// <summary>
        /// This and the next three handlers only switch bunifuPages1 to a fixed page index (7, 0, 6
        /// and 8).
        /// </summary>
        private void bunifuPictureBox4_Click(object sender, EventArgs e)
        {
            bunifuPages1.PageIndex = 7;
        }

        private void bunifuButton3_Click(object sender, EventArgs e)
        {
            bunifuPages1.PageIndex = 0;
        }

        private void bunifuButton10_Click(object sender, EventArgs e)
        {
            bunifuPages1.PageIndex = 6;
        }

        private void bunifuPictureBox8_Click(object sender, EventArgs e)
        {
            bunifuPages1.PageIndex = 8;
        }
        /// <summary>
        /// Passes keystrokes in the race stake box to the shared keypress handler together with the
        /// box itself.
        /// </summary>
        private void bunifuTextBox5_KeyPress(object sender, KeyPressEventArgs e)
        {
            keypress(sender,e,bunifuTextBox5);
        }

        /// <summary>
        /// Starts a race: after the stake is accepted, label19 shows the stake, four horse names
        /// are drawn, and the horse pictures become clickable so the player can pick one.
        /// </summary>
        private void bunifuButton14_Click(object sender, EventArgs e)
        {
            oyunbaslatmayapilcaklar(bunifuTextBox5 , ref atyarisiglobalbahis, ref atyarisigirdimi, label20);
            if(atyarisigirdimi == true)
            {
                // label19 takes whatever text label20 holds after the call above.
                label19.Text = label20.Text;
                // Only the values are used here; the keys 1 to 60 are not read.
                Dictionary<int, string> atisimleri = new Dictionary<int, string>
        {
            {1,"Sarıkız"}, {2,"Beyaz Saray"}, {3,"Karayel"}, {4,"Devir"}, {5,"Minimo"},
            {6,"The Best"}, {7,"George Thomas"}, {8,"Babapiro"}, {9,"Fairy Tail"}, {10,"Yavuzhan"},
            {11,"Demir Kir"}, {12,"Mirhat"}, {13,"Tostos"}, {14,"Turan"}, {15,"Tepecik Güzeli"},
            {16,"Bold Pilot"}, {17,"Tunca"}, {18,"Baba Kuruş"}, {19,"Kafkaslı"}, {20,"Turbo"},
            {21,"Uçan Teneke"}, {22,"Biyolojik Silah"}, {23,"Arsız Bela"}, {24,"Helikopter"}, {25,"Kırık Nal"},
            {26,"Hayde Gidelum"}, {27,"Demir Nal"}, {28,"Kıl Payı"}, {29,"Kim Tutar Beni"}, {30,"Benzin Bitti"},
            {31,"Tövbe Tövbe"}, {32,"Bakış Açısı"}, {33,"Ağır Hasta"}, {34,"Jandarma Geliyor"}, {35,"Pompacı Dayı"},
            {36,"Yetişemedim Abi"}, {37,"Kayı Boyu"}, {38,"Ağır Roman"}, {39,"Adını Sen Koy"}, {40,"Kara Kartal"},
            {41,"Son Samuray"}, {42,"Yalnız Kurt"}, {43,"Zirveye Koşan"}, {44,"Şimşek Kral"}, {45,"Fırtına Yolu"},
            {46,"Gökyüzü Fatihi"}, {47,"Efsane Yarışçı"}, {48,"Cehennem Ateşi"}, {49,"Kanatlı Prens"}, {50,"Gece Avcısı"},
            {51,"Speed Demon"}, {52,"Thunder Hooves"}, {53,"Ghost Rider"}, {54,"Dark Shadow"}, {55,"Iron Stallion"},
            {56,"Black Phantom"}, {57,"Storm Chaser"}, {58,"Neon Blitz"}, {59,"Red Bullet"}, {60,"Firestorm"}
        };
                Random rand = new Random();
                List<string> values = atisimleri.Values.ToList();
                // Ordering by a fresh random number per element shuffles the list, so the first
                // four entries are four different names out of the 60, in random order.
                values = values.OrderBy(x => rand.Next()).ToList();
                at1isim = values[0];
                at2isim = values[1];
                at3isim = values[2];
                at4isim = values[3];
                label23.Text = at1isim;
                label24.Text = at2isim;
                label25.Text = at3isim;
                label26.Text =at4isim;
                // panel4 holds the track; showing it while hiding the start controls prevents a
                // second stake during the race.
                panel4.Visible = true;
                bunifuButton14.Visible = false;
                bunifuTextBox5.Visible = false;
                // This button is enabled here but disabled again as soon as a horse is picked.
                bunifuButton13.Enabled = true;
                pictureat1.Enabled = true;
                pictureat2.Enabled = true;
                pictureat3.Enabled = true;
                pictureat4.Enabled = true;
            }
        }

        /// <summary>
        /// Collects through KazanciAl using label19, then puts each horse back at X = 22 on its own
        /// row (Y 22, 78, 134, 190, 56 px apart). It also resets the multiplier text and the names
        /// and sets kazananatno to 100, a number no horse (1 to 4) has, so no earlier winner
        /// carries over.
        /// </summary>
        private void bunifuButton13_Click(object sender, EventArgs e)
        {
            KazanciAl(label19);
            pictureat1.Location = new Point(22, 22);
            pictureat2.Location = new Point(22, 78);
            pictureat3.Location = new Point(22, 134);
            pictureat4.Location = new Point(22, 190);
            label22.Text = "1x";

            panel4.Visible = false;
            bunifuButton14.Visible = true;
            bunifuTextBox5.Visible = true;
            bunifuButton13.Enabled = false;
            label23.Text = "1. At";
            label24.Text = "2. At";
            label25.Text = "3. At";
            label26.Text = "4. At";
            kazananatno = 100;
            pictureat1.Enabled = false;
            pictureat2.Enabled = false;
            pictureat3.Enabled = false;
            pictureat4.Enabled = false;
        }

        /// <summary>
        /// Advances the race one step per tick. Each horse moves with a 1-in-2 chance by 1 to 4
        /// pixels (Next(1, 5) excludes 5), averaging 1.25 px per tick; the 478 px from X = 22 to
        /// the finish at X &gt;= 500 take about 380 ticks on average.
        /// </summary>
        private void timeratyarisi_Tick(object sender, EventArgs e)
        {
            Random random = new Random();
            int at1ilerlesinmi = random.Next(1, 3);
            int at2ilerlesinmi = random.Next(1, 3);
            int at3ilerlesinmi = random.Next(1, 3);
            int at4ilerlesinmi = random.Next(1, 3);

            if (at1ilerlesinmi == 1) // at1
            {
                int yarisilerlemesi = random.Next(1, 5);
                pictureat1.Location = new Point(pictureat1.Location.X + yarisilerlemesi, pictureat1.Location.Y);
            }
            if (at2ilerlesinmi == 1) // at2
            {
                int yarisilerlemesi = random.Next(1, 5);
                pictureat2.Location = new Point(pictureat2.Location.X + yarisilerlemesi, pictureat2.Location.Y);
            }
            if (at3ilerlesinmi == 1) // at3
            {
                int yarisilerlemesi = random.Next(1, 5);
                pictureat3.Location = new Point(pictureat3.Location.X + yarisilerlemesi, pictureat3.Location.Y);
            }
            if (at4ilerlesinmi == 1) // at4
            {
                int yarisilerlemesi = random.Next(1, 5);
                pictureat4.Location = new Point(pictureat4.Location.X + yarisilerlemesi, pictureat4.Location.Y);
            }

            // This status is set before any horse has finished. Whichever finish branch below
            // fires sets it again after updating kazananatno, so only that later value reaches the
            // message box.
            if (seciliatno == kazananatno)
            {
                atyarisikazandikaybetti = "sen de kazandın!";
            }
            else
            {
                atyarisikazandikaybetti = "maalesef kaybettin";
            }

            // The else-if chain checks horses in order 1 to 4, so if several reach X = 500 on the
            // same tick the lowest-numbered one wins. The timer is stopped before the modal
            // message box so no further ticks move the horses.
            if (pictureat1.Location.X >= 500)
            {
                timeratyarisi.Stop();
                kazananatno = 1;
                if (seciliatno == kazananatno)
                {
                    atyarisikazandikaybetti = "sen de kazandın!";
                }
                else
                {
                    atyarisikazandikaybetti = "maalesef kaybettin";
                }
                MessageBox.Show($"{at1isim} kazandı!, {atyarisikazandikaybetti}", "Sweet Bomanza", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // atyarisisonrasi compares against the kazananatno value set just above in this
                // branch.
                atyarisisonrasi();
            }
            else if (pictureat2.Location.X >= 500)
            {
                timeratyarisi.Stop();
                kazananatno = 2;
                if (seciliatno == kazananatno)
                {
                    atyarisikazandikaybetti = "sen de kazandın!";
                }
                else
                {
                    atyarisikazandikaybetti = "maalesef kaybettin";
                }
                MessageBox.Show($"{at2isim} kazandı!, {atyarisikazandikaybetti}", "Sweet Bomanza", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                atyarisisonrasi();
            }
            else if (pictureat3.Location.X >= 500)
            {
                timeratyarisi.Stop();
                kazananatno = 3;
                if (seciliatno == kazananatno)
                {
                    atyarisikazandikaybetti = "sen de kazandın!";
                }
                else
                {
                    atyarisikazandikaybetti = "maalesef kaybettin";
                }
                MessageBox.Show($"{at3isim} kazandı!, {atyarisikazandikaybetti}", "Sweet Bomanza", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                atyarisisonrasi();
            }
            else if (pictureat4.Location.X >= 500)
            {
                timeratyarisi.Stop();
                kazananatno = 4;
                if (seciliatno == kazananatno)
                {
                    atyarisikazandikaybetti = "sen de kazandın!";
                }
                else
                {
                    atyarisikazandikaybetti = "maalesef kaybettin";
                }
                MessageBox.Show($"{at4isim} kazandı!, {atyarisikazandikaybetti}", "Sweet Bomanza", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                atyarisisonrasi();
            }
        }
        /// <summary>
        /// Settles a finished race by comparing the picked horse with the winner. On a win the
        /// horses stay at the finish, label22 goes to katlamasistemi with 5 and 2, kazanchesapla
        /// writes the payout into label19, and the collect button is enabled. On a loss the same
        /// reset as bunifuButton13_Click runs, without KazanciAl.
        /// </summary>
        private void atyarisisonrasi()
        {
            
            if(seciliatno == kazananatno)
            {
                katlamasistemi(5, 2, label22);
                kazanchesapla(atyarisiglobalbahis, label22, label19);
                bunifuButton13.Enabled = true;
                // Setting 100 right after settlement keeps a later comparison from matching this
                // race's winner again.
                kazananatno = 100;
            }
            else
            {
                pictureat1.Location = new Point(22, 22);
                pictureat2.Location = new Point(22, 78);
                pictureat3.Location = new Point(22, 134);
                pictureat4.Location = new Point(22, 190);
                label22.Text = "1x";

                panel4.Visible = false;
                bunifuButton14.Visible = true;
                bunifuTextBox5.Visible = true;
                bunifuButton13.Enabled = false;
                label23.Text = "1. At";
                label24.Text = "2. At";
                label25.Text = "3. At";
                label26.Text = "4. At";
                kazananatno = 100;
                pictureat1.Enabled = false;
                pictureat2.Enabled = false;
                pictureat3.Enabled = false;
                pictureat4.Enabled = false;
            }
        }

        /// <summary>
        /// Picking horse 1 records the choice and starts the race. All four pictures are disabled
        /// so the pick cannot change mid-race, and the collect button stays off until a win enables
        /// it.
        /// </summary>
        private void pictureat1_Click(object sender, EventArgs e)
        {
            seciliatno = 1;
            bunifuButton13.Enabled = false;
            timeratyarisi.Start();
            pictureat1.Enabled = false;
            pictureat2.Enabled = false;
            pictureat3.Enabled = false;
            pictureat4.Enabled = false;
        }

        /// <summary>
        /// Same as pictureat1_Click with horse number 2; the four pick handlers differ only in the
        /// number stored in seciliatno.
        /// </summary>
        private void pictureat2_Click(object sender, EventArgs e)
        {
            seciliatno= 2;
            bunifuButton13.Enabled = false;
            timeratyarisi.Start();
            pictureat1.Enabled = false;
            pictureat2.Enabled = false;
            pictureat3.Enabled = false;
            pictureat4.Enabled = false;
        }

        /// <summary>
        /// Horse number 3.
        /// </summary>
        private void pictureat3_Click(object sender, EventArgs e)
        {
            seciliatno= 3;
            bunifuButton13.Enabled = false;
            timeratyarisi.Start();
            pictureat1.Enabled = false;
            pictureat2.Enabled = false;
            pictureat3.Enabled = false;
            pictureat4.Enabled = false;
        }

        /// <summary>
        /// Horse number 4.
        /// </summary>
        private void pictureat4_Click(object sender, EventArgs e)
        {
            seciliatno= 4;
            bunifuButton13.Enabled = false;
            timeratyarisi.Start();
            pictureat1.Enabled = false;
            pictureat2.Enabled = false;
            pictureat3.Enabled = false;
            pictureat4.Enabled = false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true, and the base Form
            // is disposed in every case afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
