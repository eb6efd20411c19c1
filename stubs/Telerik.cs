// Stand-in for Telerik UI for WinForms (not served by NuGet): only the members that the
// program calls, each over the matching Windows Forms control. The title bar's system
// buttons are a strip at the top of the form; the PDF viewer only names the loaded file.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum ElementVisibility { Visible, Collapsed }

    public enum GradientStyles { Solid }
}

namespace Telerik.WinControls.Themes
{
    public class TelerikMetroTheme : Component { }
}

namespace Telerik.WinControls.UI
{
    public enum PageViewItemDragMode { None }

    public enum PageViewItemSizeMode { EqualHeight }

    public enum FixedDocumentViewerMode { TextSelection }

    public class RadForm : Form
    {
        public RadFormElement FormElement { get; } = new RadFormElement();

        public RadForm()
        {
            Controls.Add(FormElement.TitleBar.SystemButtons);
        }

        bool isCreated;

        // Windows Forms raises Load once; Mono raises it again whenever the handle is made anew
        // (ShowInTaskbar does that), so the form's creation steps run only the first time.
        protected override void OnCreateControl()
        {
            if (isCreated) return;
            isCreated = true;
            base.OnCreateControl();
        }

        // Docking lays out the controls from the back: the strip goes back so it keeps the top.
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            FormElement.TitleBar.SystemButtons.SendToBack();
        }
    }

    public class RadFormElement
    {
        public RadTitleBarElement TitleBar { get; } = new RadTitleBarElement();
        public Padding BorderThickness { get; } = new Padding(1);
    }

    public class RadTitleBarElement
    {
        public Size Size { get; } = new Size(0, 30);
        public RadButtonElement MinimizeButton { get; } = new RadButtonElement { Size = new Size(45, 24) };
        public StackLayoutElement SystemButtons { get; } = new StackLayoutElement();
    }

    public class StackLayoutElement : FlowLayoutPanel
    {
        public StackLayoutElement()
        {
            Dock = DockStyle.Top;
            AutoSize = true;
            FlowDirection = FlowDirection.RightToLeft;
            Children = new RadElementCollection(this);
        }

        public RadElementCollection Children { get; }
    }

    public class RadElementCollection
    {
        readonly Control owner;

        public RadElementCollection(Control owner) { this.owner = owner; }

        public void Insert(int index, Control element)
        {
            owner.Controls.Add(element);
            owner.Controls.SetChildIndex(element, index);
        }
    }

    public class RadButtonElement : Button { }

    public class RadPageView : TabControl
    {
        public RadPageView() { ViewElement = new RadPageViewStripElement(this); }

        public RadPageViewStripElement ViewElement { get; }
        public PageViewItemSizeMode ItemSizeMode { get; set; }
    }

    public class RadPageViewStripElement
    {
        readonly TabControl owner;

        public RadPageViewStripElement(TabControl owner) { this.owner = owner; }

        public PageViewItemDragMode ItemDragMode { get; set; }

        public IEnumerable<RadPageViewItem> Items
        {
            get
            {
                foreach (RadPageViewPage page in owner.TabPages) yield return page.Item;
            }
        }
    }

    public class RadPageViewPage : TabPage
    {
        public RadPageViewItem Item { get; } = new RadPageViewItem();
        public Image Image { get; set; }
    }

    public class RadPageViewItem
    {
        public bool TextWrap { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public Color BackColor { get; set; }
        public bool DrawFill { get; set; }
        public GradientStyles GradientStyle { get; set; }
    }

    public class RadButton : Button
    {
        public RadButton() { ButtonElement = new RadButtonElementStyle(this); }

        public RadButtonElementStyle ButtonElement { get; }
    }

    public class RadButtonElementStyle
    {
        readonly Button owner;

        public RadButtonElementStyle(Button owner) { this.owner = owner; }

        public bool ShowBorder
        {
            get { return owner.FlatAppearance.BorderSize > 0; }
            set { owner.FlatStyle = FlatStyle.Flat; owner.FlatAppearance.BorderSize = value ? 1 : 0; }
        }
    }

    public class RadCheckBox : CheckBox { }

    public class RadRadioButton : RadioButton
    {
        public bool IsChecked { get { return Checked; } set { Checked = value; } }
    }

    public class RadLabel : Label
    {
        public RadLabel() { AutoSize = true; }

        public ContentAlignment TextAlignment { get { return TextAlign; } set { TextAlign = value; } }
    }

    public class RadTextBox : TextBox
    {
        public RadTextBox() { TextBoxElement = new RadTextBoxElement(this); }

        public RadTextBoxElement TextBoxElement { get; }
        /// <summary>
        /// Only stores the flag; this stub shows no clear button, unlike Telerik's RadTextBox,
        /// which draws one inside the box.
        /// </summary>
        public bool ShowClearButton { get; set; }
    }

    public class RadTextBoxElement
    {
        public RadTextBoxElement(TextBox owner) { Border = new BorderPrimitive(owner); }

        public BorderPrimitive Border { get; }
    }

    public class BorderPrimitive
    {
        readonly TextBox owner;

        public BorderPrimitive(TextBox owner) { this.owner = owner; }

        public ElementVisibility Visibility
        {
            get { return owner.BorderStyle == BorderStyle.None ? ElementVisibility.Collapsed : ElementVisibility.Visible; }
            set { owner.BorderStyle = value == ElementVisibility.Collapsed ? BorderStyle.None : BorderStyle.Fixed3D; }
        }
    }

    public class RadMaskedEditBox : MaskedTextBox { }

    public class RadGroupBox : GroupBox { }

    public class RadDropDownList : ComboBox
    {
        public RadDropDownList() { DropDownStyle = ComboBoxStyle.DropDownList; }
    }

    public class RadSpinEditor : NumericUpDown { }

    public class RadPdfViewer : Label
    {
        /// <summary>
        /// Stored and otherwise ignored; this stub has no text selection or other viewer modes.
        /// </summary>
        public FixedDocumentViewerMode ViewerMode { get; set; }

        /// <summary>
        /// This stub shows only the file name as the label's text, unlike Telerik's RadPdfViewer,
        /// which opens and renders the PDF's pages.
        /// </summary>
        public void LoadDocument(string fileName) { Text = fileName; }
    }
}
