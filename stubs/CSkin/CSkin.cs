// Stand-in for the CSkin control library (CCWin), which the NuGet registry here does not serve.
// Only what Text2Label's Designer code uses: the controls are the plain Windows Forms ones, the
// skin's looks-only properties are plain properties that draw nothing.
using System.Drawing;
using System.Windows.Forms;

namespace CCWin
{
    /// <summary>
    /// The TextBox inside a SkinTextBox (its SkinTxt, named "BaseText").
    /// </summary>
    public class BaseTextBox : TextBox
    {
        public Color WaterColor { get; set; }
        public string WaterText { get; set; }
    }
}

namespace CCWin.SkinClass
{
    public enum ControlState
    {
        Normal
    }
}

namespace CCWin.SkinControl
{
    using CCWin.SkinClass;

    public class SkinComboBox : ComboBox
    {
        public string WaterText { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    public class SkinLabel : Label
    {
        public Color BorderColor { get; set; }
    }

    /// <summary>
    /// A bordered panel holding a real TextBox (SkinTxt); the text and the TextBox's settings reach it.
    /// </summary>
    public class SkinTextBox : Panel
    {
        private BaseTextBox skinTxt = new BaseTextBox();

        public SkinTextBox()
        {
            BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(skinTxt);
        }

        public BaseTextBox SkinTxt
        {
            get { return skinTxt; }
        }

        public override string Text
        {
            get { return skinTxt.Text; }
            set { skinTxt.Text = value; }
        }

        public string[] Lines
        {
            get { return skinTxt.Lines; }
            set { skinTxt.Lines = value; }
        }

        public bool Multiline
        {
            get { return skinTxt.Multiline; }
            set { skinTxt.Multiline = value; }
        }

        public bool ReadOnly
        {
            get { return skinTxt.ReadOnly; }
            set { skinTxt.ReadOnly = value; }
        }

        public ScrollBars ScrollBars
        {
            get { return skinTxt.ScrollBars; }
            set { skinTxt.ScrollBars = value; }
        }

        public int MaxLength
        {
            get { return skinTxt.MaxLength; }
            set { skinTxt.MaxLength = value; }
        }

        public bool WordWrap
        {
            get { return skinTxt.WordWrap; }
            set { skinTxt.WordWrap = value; }
        }

        public HorizontalAlignment TextAlign
        {
            get { return skinTxt.TextAlign; }
            set { skinTxt.TextAlign = value; }
        }

        public char IsPasswordChat
        {
            get { return skinTxt.PasswordChar; }
            set { skinTxt.PasswordChar = value; }
        }

        public bool IsSystemPasswordChar
        {
            get { return skinTxt.UseSystemPasswordChar; }
            set { skinTxt.UseSystemPasswordChar = value; }
        }

        public Color WaterColor { get; set; }
        public string WaterText { get; set; }
        public Image DownBack { get; set; }
        public Image MouseBack { get; set; }
        public Image NormlBack { get; set; }
        public Image Icon { get; set; }
        public bool IconIsButton { get; set; }
        public ControlState IconMouseState { get; set; }
        public ControlState MouseState { get; set; }
    }
}
