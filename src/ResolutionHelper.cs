/*
 * Classifies a form's size: whether both sides exceed 450 pixels, and which side is longer.
 */
using System.Windows.Forms;

namespace RainbowLibraryCE.UI
{
  public static class ResolutionHelper
  {
    public static bool HiRes(Form objForm)
    {
      // Strictly greater, so 480x640 counts as high resolution but 450x640 does not.
      return (objForm.Width > 450 && objForm.Height > 450);
    }

    public static EScreenOrientation Orientation(Form objForm)
    {
      if (objForm.Width == objForm.Height)
        return EScreenOrientation.Square;
      else if (objForm.Width > objForm.Height)
        return EScreenOrientation.Landscape;
      else
        return EScreenOrientation.Portrait;
    }
  }
}
