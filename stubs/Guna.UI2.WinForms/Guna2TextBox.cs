// Stand-in for Guna.UI2.WinForms.Guna2TextBox (the Guna UI library is served by no registry):
// an ordinary WinForms text box with the members that the parts set.
using System.Windows.Forms;

namespace Guna.UI2.WinForms
{
    public class Guna2TextBox : TextBox
    {
        public ControlStateColors DisabledState { get; } = new ControlStateColors();
        public ControlStateColors FocusedState { get; } = new ControlStateColors();
        public ControlStateColors HoverState { get; } = new ControlStateColors();

        /// <summary>The text the box starts with.</summary>
        public string DefaultText
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>Hint text; kept, not drawn.</summary>
        public string PlaceholderText { get; set; } = "";
    }
}
