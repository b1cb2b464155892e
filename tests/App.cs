using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Sweet_Bomanza.Properties;
using Xunit;

// WinForms and Settings.Default are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Sweet_Bomanza.Tests
{
    /// <summary>
    /// Starts Form1 on the stored settings, as the program does, and closes every dialog that it
    /// shows, keeping their captions.
    /// </summary>
    internal sealed class App : IDisposable
    {
        public readonly Form1 Form;
        public readonly List<string> Dialogs = new List<string>();

        public App()
        {
            Form = new Form1();
            Do(Form.Show);
        }

        /// <summary>Stores the settings first; by default today's login was already rewarded.</summary>
        public static App Starting(float bakiye, string sonTarih = null, bool ilkDefaMiGiriliyor = false)
        {
            Settings.Default.bakiye = bakiye;
            Settings.Default.sonTarih = sonTarih ?? DateTime.Today.ToString();
            Settings.Default.ilkDefaMiGiriliyor = ilkDefaMiGiriliyor;
            return new App();
        }

        /// <summary>Runs the action while a timer closes each modal form; returns their captions.</summary>
        public static List<string> ClosingDialogs(Action action, Action<Form> onOtherForm = null)
        {
            List<string> captions = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f.Modal) { captions.Add(f.Text); f.Close(); }
                        else onOtherForm?.Invoke(f);
                    }
                };
                timer.Start();
                action();
                Application.DoEvents();
            }
            return captions;
        }

        public void Do(Action action) => Dialogs.AddRange(ClosingDialogs(action));

        public T Get<T>(string field) =>
            (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);

        public void Set(string field, object value) =>
            typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, value);

        public string Text(string control) => Get<Control>(control).Text;

        public int Page => Get<Bunifu.UI.WinForms.BunifuPages>("bunifuPages1").PageIndex;

        /// <summary>Clicks a button as a user does: only a visible, enabled one takes the click.</summary>
        public void Press(string button) => Do(Get<Button>(button).PerformClick);

        /// <summary>Clicks a picture through its Click event, when a user could reach it.</summary>
        public void Click(string name)
        {
            Control control = Get<Control>(name);
            if (control.Visible && control.Enabled) Raise(control, "OnClick", EventArgs.Empty);
        }

        /// <summary>Types into a text box: each key goes through KeyPress and lands unless handled.</summary>
        public void Type(string box, string keys)
        {
            TextBox textBox = Get<TextBox>(box);
            foreach (char key in keys)
            {
                KeyPressEventArgs e = new KeyPressEventArgs(key);
                Raise(textBox, "OnKeyPress", e);
                if (e.Handled) continue;
                textBox.Text = key == '\b' ? textBox.Text.Substring(0, Math.Max(0, textBox.Text.Length - 1)) : textBox.Text + key;
            }
        }

        public void Stake(string box, string button, string amount)
        {
            Get<TextBox>(box).Text = "";
            Type(box, amount);
            Press(button);
        }

        public void Raise(Control control, string method, EventArgs e) =>
            Do(() => typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e }));

        public void Dispose()
        {
            if (!Form.IsDisposed) Do(Form.Close);
        }
    }
}
