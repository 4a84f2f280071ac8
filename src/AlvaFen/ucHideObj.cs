/*
 * Builds an empty 64x60 user control with no child controls.
 */
using System.Windows.Forms;

namespace AlvaFen
{
    public partial class ucHideObj
    {
        public ucHideObj()
        {
            // Applies the designer's name, size and font-based scaling.
            InitializeComponent();
        }
    }
}
