/*
 * stubs/Skin: stand-in for the skin library FrmMain uses (not served by a package registry).
 * SkinEngine recolours the form and all its controls with the named colour scheme, Emerald or
 * Calmness; an unknown name falls back to Emerald.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Skin
{
    public class SkinEngine
    {
        private Form form;

        public SkinEngine(Form form, string skin)
        {
            this.form = form;
            SetSkin(skin);
        }

        public void SetSkin(string skin)
        {
            if (skin == "Calmness")
            {
                Apply(form, Color.FromArgb(226, 232, 240), Color.FromArgb(40, 50, 70));
            }
            else
            {
                Apply(form, Color.FromArgb(214, 236, 220), Color.FromArgb(20, 70, 40));
            }
        }

        private static void Apply(Control control, Color back, Color fore)
        {
            control.BackColor = back;
            control.ForeColor = fore;
            foreach (Control child in control.Controls)
            {
                Apply(child, back, fore);
            }
            control.Invalidate();
        }
    }
}
