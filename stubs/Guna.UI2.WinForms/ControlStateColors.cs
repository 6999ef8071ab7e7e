// Stand-in for the state colour sets of the Guna UI controls (DisabledState, FocusedState, HoverState).
using System.Drawing;

namespace Guna.UI2.WinForms
{
    public class ControlStateColors
    {
        public Color BorderColor { get; set; }
        public Color CustomBorderColor { get; set; }
        public Color FillColor { get; set; }
        public Color ForeColor { get; set; }
        public Color PlaceholderForeColor { get; set; }
    }
}
