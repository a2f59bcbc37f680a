/*
 * Names the shape of a form: taller, wider, or equal sides.
 */
using System.Windows.Forms;

namespace RainbowLibraryCE.UI
{
    public enum EScreenOrientation
    {
      Portrait,
      Landscape,
      Square
    }
}
