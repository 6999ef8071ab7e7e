// Stand-in for Guna.UI2.WinForms.Guna2Button (the Guna UI library is served by no registry):
// an ordinary WinForms button with the members that the parts set.
using System.Drawing;
using System.Windows.Forms;

namespace Guna.UI2.WinForms
{
    public class Guna2Button : Button
    {
        public Guna2Button()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            FillColor = Color.FromArgb(94, 148, 255);
        }

        /// <summary>Colours used while the button is disabled.</summary>
        public ControlStateColors DisabledState { get; } = new ControlStateColors();

        /// <summary>Border width in pixels; 0 draws no border.</summary>
        public int BorderThickness
        {
            get { return FlatAppearance.BorderSize; }
            set { FlatAppearance.BorderSize = value; }
        }

        /// <summary>Background colour of the button.</summary>
        public Color FillColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }
    }
}
