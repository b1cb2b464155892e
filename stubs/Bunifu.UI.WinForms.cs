// Stand-in for the Bunifu.UI.WinForms UI library, which no package registry serves. Written from
// this project's callers alone: only the members that Form1 uses, on plain Windows Forms controls.
using System.Drawing;
using System.Windows.Forms;

namespace Bunifu.UI.WinForms
{
    /// <summary>A tab control whose pages change only through PageIndex: it shows no tab headers.</summary>
    public class BunifuPages : TabControl
    {
        public int PageIndex { get => SelectedIndex; set => SelectedIndex = value; }

        public override Rectangle DisplayRectangle => ClientRectangle;
    }

    public class BunifuTextBox : TextBox
    {
    }

    public class BunifuPictureBox : PictureBox
    {
    }

    /// <summary>Draws a line through its middle, along its longer side.</summary>
    public class BunifuSeparator : Control
    {
        public BunifuSeparator()
        {
            ForeColor = Color.Silver;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(ForeColor))
            {
                if (Width >= Height)
                    e.Graphics.DrawLine(pen, 0, Height / 2, Width, Height / 2);
                else
                    e.Graphics.DrawLine(pen, Width / 2, 0, Width / 2, Height);
            }
        }
    }

    /// <summary>Minimise and close buttons for the form it sits on.</summary>
    public class BunifuFormControlBox : Control
    {
        public BunifuFormControlBox()
        {
            Button minimise = new Button { Text = "_", Dock = DockStyle.Left, Width = 40, ForeColor = Color.White };
            Button close = new Button { Text = "X", Dock = DockStyle.Right, Width = 40, ForeColor = Color.White };
            minimise.Click += (s, e) => FindForm().WindowState = FormWindowState.Minimized;
            close.Click += (s, e) => FindForm().Close();
            Controls.Add(minimise);
            Controls.Add(close);
        }
    }
}

namespace Bunifu.UI.WinForms.BunifuButton
{
    /// <summary>
    /// A button that shows ButtonText and fills with IdleFillColor. The other design-time
    /// properties are kept as plain values.
    /// </summary>
    public class BunifuButton : Button
    {
        public enum BorderStyles { Solid }

        public enum ButtonStates { Pressed }

        public class BorderEdges
        {
            public bool TopLeft { get; set; }
            public bool TopRight { get; set; }
            public bool BottomLeft { get; set; }
            public bool BottomRight { get; set; }
        }

        public class StateProperties
        {
            public Color BorderColor { get; set; }
            public int BorderRadius { get; set; }
            public BorderStyles BorderStyle { get; set; }
            public int BorderThickness { get; set; }
            public Color FillColor { get; set; }
            public Color ForeColor { get; set; }
            public Image IconLeftImage { get; set; }
            public Image IconRightImage { get; set; }
        }

        public string ButtonText { get => Text; set => Text = value; }
        public Color IdleFillColor { get => BackColor; set => BackColor = value; }
        /// <summary>
        /// In this stub, DisabledFillColor, the four state objects and every property below are
        /// only stored and change nothing on screen. Only ButtonText and IdleFillColor reach the
        /// plain Button. Bunifu's own button, by contrast, paints its borders, corner radius, icons
        /// and per-state colours from these properties.
        /// </summary>
        public Color DisabledFillColor { get; set; }

        public StateProperties OnDisabledState { get; } = new StateProperties();
        public StateProperties onHoverState { get; } = new StateProperties();
        public StateProperties OnIdleState { get; } = new StateProperties();
        public StateProperties OnPressedState { get; } = new StateProperties();

        public bool AllowAnimations { get; set; }
        public bool AllowMouseEffects { get; set; }
        public bool AllowToggling { get; set; }
        public int AnimationSpeed { get; set; }
        public bool AutoGenerateColors { get; set; }
        public bool AutoRoundBorders { get; set; }
        public bool AutoSizeLeftIcon { get; set; }
        public bool AutoSizeRightIcon { get; set; }
        public Color BackColor1 { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public int ButtonTextMarginLeft { get; set; }
        public int ColorContrastOnClick { get; set; }
        public int ColorContrastOnHover { get; set; }
        public BorderEdges CustomizableEdges { get; set; }
        public Color DisabledBorderColor { get; set; }
        public Color DisabledForecolor { get; set; }
        public ButtonStates FocusState { get; set; }
        public Image IconLeft { get; set; }
        public ContentAlignment IconLeftAlign { get; set; }
        public Cursor IconLeftCursor { get; set; }
        public Padding IconLeftPadding { get; set; }
        public int IconMarginLeft { get; set; }
        public int IconPadding { get; set; }
        public Image IconRight { get; set; }
        public ContentAlignment IconRightAlign { get; set; }
        public Cursor IconRightCursor { get; set; }
        public Padding IconRightPadding { get; set; }
        public int IconSize { get; set; }
        public Color IdleBorderColor { get; set; }
        public int IdleBorderRadius { get; set; }
        public int IdleBorderThickness { get; set; }
        public Image IdleIconLeftImage { get; set; }
        public Image IdleIconRightImage { get; set; }
        public bool IndicateFocus { get; set; }
        public HorizontalAlignment TextAlignment { get; set; }
        public int TextMarginLeft { get; set; }
        public Padding TextPadding { get; set; }
        public bool UseDefaultRadiusAndThickness { get; set; }
    }
}
