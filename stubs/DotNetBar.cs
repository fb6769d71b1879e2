// Stand-in for DevComponents.DotNetBar, a third-party Windows Forms control library that no registry
// serves: PanelEx and ButtonX with the members the project's designers set, and the enums they name.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle { Office2007 }
    public enum eColorSchemePart { PanelBackground, PanelBackground2, PanelBorder, PanelText }
    public enum eBorderType { SingleLine }
    public enum eButtonColor { Office2007WithBackground }

    public class ItemStyleColor
    {
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    public class ItemStyle
    {
        public StringAlignment Alignment { get; set; }
        public ItemStyleColor BackColor1 { get; } = new ItemStyleColor();
        public ItemStyleColor BackColor2 { get; } = new ItemStyleColor();
        public ItemStyleColor BorderColor { get; } = new ItemStyleColor();
        public ItemStyleColor ForeColor { get; } = new ItemStyleColor();
        public eBorderType Border { get; set; }
        public int GradientAngle { get; set; }
    }

    /// <summary>
    /// Style, CanvasColor and ColorSchemeStyle are only stored in this stub, and the panel paints
    /// as a plain Panel, unlike DotNetBar, whose PanelEx draws its background and border from them.
    /// </summary>
    public class PanelEx : Panel
    {
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ItemStyle Style { get; } = new ItemStyle();
    }

    /// <summary>
    /// A button that shows HoverImage while the mouse is over it, PressedImage while it is pressed,
    /// and its Tooltip.
    /// </summary>
    public class ButtonX : Button
    {
        private Image m_image;
        private string m_tooltip;
        private ToolTip m_toolTip = new ToolTip();

        public eButtonColor ColorTable { get; set; }
        public string CustomColorName { get; set; }
        public bool FocusCuesEnabled { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public Image HoverImage { get; set; }
        public Image PressedImage { get; set; }

        public new Image Image
        {
            get { return m_image; }
            set { m_image = value; base.Image = value; }
        }

        public string Tooltip
        {
            get { return m_tooltip; }
            set { m_tooltip = value; m_toolTip.SetToolTip(this, value); }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.Image = HoverImage ?? m_image;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.Image = m_image;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.Image = PressedImage ?? m_image;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.Image = HoverImage ?? m_image;
            base.OnMouseUp(e);
        }
    }
}
