// Stand-in for the Fangsi.MetroFramework UI library, which no registry serves: the types and
// members that the program uses, on plain Windows Forms. Members that only record a designer
// setting are plain properties.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fangsi.MetroFramework.Components;

namespace Fangsi.MetroFramework
{
    public enum MetroThemeStyle { Default, Light, Dark }

    public enum MetroColorStyle { Default, Black, White, Silver, Blue, Green, Lime, Teal, Orange, Brown, Pink, Magenta, Purple, Red, Yellow }

    public static class MetroMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // This stub shows the system message box; MetroFramework's own box is drawn as a
            // styled band across the owner form instead.
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}

namespace Fangsi.MetroFramework.Components
{
    /// <summary>
    /// Theme colours the owner form and its controls; Style is the accent colour the form shows.
    /// </summary>
    public class MetroStyleManager : Component, ISupportInitialize
    {
        private Form owner;
        private MetroThemeStyle theme;
        private MetroColorStyle style;

        public MetroStyleManager(IContainer container)
        {
            container.Add(this);
        }

        public Form Owner
        {
            get { return owner; }
            set { owner = value; Apply(); }
        }

        public MetroThemeStyle Theme
        {
            get { return theme; }
            set { theme = value; Apply(); }
        }

        public MetroColorStyle Style
        {
            get { return style; }
            set { style = value; Apply(); }
        }

        internal static readonly Color DefaultAccent = Color.FromArgb(0, 174, 219);

        internal Color AccentColor
        {
            // Each named style maps to the .NET colour of the same name, so Lime gives (0, 255,
            // 0), whereas MetroFramework takes its accents from its own palette.
            get { return style == MetroColorStyle.Default ? DefaultAccent : Color.FromName(style.ToString()); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Apply();
        }

        private void Apply()
        {
            if (owner != null)
            {
                Apply(owner);
                owner.Invalidate(true);
            }
        }

        // Every control gets the theme's background. The text colour is set on the form, text
        // boxes, combo boxes and the controls that a MetroStyleExtender marks; the others take
        // it from their parent unless they set their own.
        private void Apply(Control control)
        {
            bool dark = theme == MetroThemeStyle.Dark;
            Color back = dark ? Color.FromArgb(17, 17, 17) : Color.White;
            Color fore = dark ? Color.FromArgb(204, 204, 204) : Color.Black;
            bool setFore = control == owner || control is TextBoxBase || control is ComboBox || MetroStyleExtender.Marked(Container, control);
            ToolStrip strip = control as ToolStrip;
            if (strip != null)
            {
                // Under Mono a tool strip keeps its own colours, apart from Control's.
                strip.BackColor = back;
                if (setFore)
                {
                    strip.ForeColor = fore;
                }
            }
            control.BackColor = back;
            if (setFore)
            {
                control.ForeColor = fore;
            }
            foreach (Control child in control.Controls)
            {
                Apply(child);
            }
        }
    }

    /// <summary>
    /// Marks the plain controls whose text the style manager in the same container colours too.
    /// </summary>
    public class MetroStyleExtender : Component
    {
        private readonly HashSet<Control> themed = new HashSet<Control>();

        public MetroStyleExtender(IContainer container)
        {
            container.Add(this);
        }

        public void SetApplyMetroTheme(Control control, bool value)
        {
            if (value)
            {
                themed.Add(control);
            }
            else
            {
                themed.Remove(control);
            }
        }

        internal static bool Marked(IContainer container, Control control)
        {
            foreach (IComponent component in container.Components)
            {
                MetroStyleExtender extender = component as MetroStyleExtender;
                if (extender != null && extender.themed.Contains(control))
                {
                    return true;
                }
            }
            return false;
        }
    }
}

namespace Fangsi.MetroFramework.Forms
{
    public enum MetroFormShadowType { None, DropShadow }

    /// <summary>
    /// A form with the title, the accent bar and BackImage drawn in its 60 pixel top margin.
    /// </summary>
    public class MetroForm : Form
    {
        public MetroForm()
        {
            Padding = new Padding(20, 60, 20, 20);
            DoubleBuffered = true;
        }

        public bool ApplyImageInvert { get; set; }
        public Image BackImage { get; set; }
        public Padding BackImagePadding { get; set; }
        public int BackMaxSize { get; set; }
        public MetroFormShadowType ShadowType { get; set; }
        public MetroStyleManager StyleManager { get; set; }

        public bool Resizable
        {
            get { return FormBorderStyle == FormBorderStyle.Sizable; }
            // This stub switches the system window border; a MetroFramework form has no system
            // border and resizes from its own edges.
            set { FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color accent = StyleManager == null ? MetroStyleManager.DefaultAccent : StyleManager.AccentColor;
            using (SolidBrush brush = new SolidBrush(accent))
            {
                e.Graphics.FillRectangle(brush, 0, 0, ClientSize.Width, 5);
            }
            using (Font font = new Font(Font.FontFamily, 16f))
            {
                TextRenderer.DrawText(e.Graphics, Text, font, new Point(20, 20), ForeColor);
            }
            if (BackImage != null)
            {
                float scale = Math.Min(1f, (float)BackMaxSize / Math.Max(BackImage.Width, BackImage.Height));
                e.Graphics.DrawImage(BackImage, BackImagePadding.Left, BackImagePadding.Top, BackImage.Width * scale, BackImage.Height * scale);
            }
        }
    }
}

namespace Fangsi.MetroFramework.Controls
{
    public class MetroTabControl : TabControl
    {
        public bool UseSelectable { get; set; }
    }

    public class MetroTabPage : TabPage
    {
        public bool HorizontalScrollbarBarColor { get; set; }
        public bool HorizontalScrollbarHighlightOnWheel { get; set; }
        public int HorizontalScrollbarSize { get; set; }
        public bool VerticalScrollbarBarColor { get; set; }
        public bool VerticalScrollbarHighlightOnWheel { get; set; }
        public int VerticalScrollbarSize { get; set; }
    }

    public class MetroCheckBox : CheckBox
    {
        public bool UseSelectable { get; set; }
    }

    public class MetroTextBox : TextBox
    {
        public string PromptText { get; set; }
        public bool UseSelectable { get; set; }
    }

    public class MetroLabel : Label
    {
    }

    public class MetroButton : Button
    {
        public bool UseSelectable { get; set; }
    }

    public class MetroComboBox : ComboBox
    {
        public MetroComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public bool UseSelectable { get; set; }
    }

    public class MetroLink : LinkLabel
    {
        public bool UseSelectable { get; set; }
    }

    /// <summary>
    /// An arc that turns while the control is visible.
    /// </summary>
    public class MetroProgressSpinner : Control
    {
        private readonly Timer timer = new Timer { Interval = 50 };
        private int angle;

        public MetroProgressSpinner()
        {
            DoubleBuffered = true;
            timer.Tick += delegate { angle = (angle + 30) % 360; Invalidate(); };
        }

        public int Maximum { get; set; }
        public bool UseSelectable { get; set; }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            timer.Enabled = Visible;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(ForeColor, 3))
            {
                e.Graphics.DrawArc(pen, 2, 2, Width - 5, Height - 5, angle, 270);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
