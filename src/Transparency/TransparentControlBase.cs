/*
 * Base control that looks transparent by drawing the part of its parent's background image that
 * lies under it, when the parent implements IControlBackground. Otherwise the normal background
 * painting runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RainbowLibraryCE.UI.Transparency
{
  public class TransparentControlBase : Control
  {
    protected bool HasBackground;

    protected override void OnPaintBackground(PaintEventArgs e)
    {
      IControlBackground objIControlParent = Parent as IControlBackground;
      if (objIControlParent == null)
      {
        base.OnPaintBackground(e);
        return;
      }
      else
      {
        // Tells derived painting that the parent image already fills the background.
        HasBackground = true;
        e.Graphics.DrawImage(objIControlParent.BackgroundImage, 0, 0, this.Bounds,
        GraphicsUnit.Pixel);
      }
    }

    protected override void OnTextChanged(EventArgs e)
    {
      base.OnTextChanged(e);
      Invalidate();
    }

    protected override void OnParentChanged(EventArgs e)
    {
      base.OnParentChanged(e);
      Invalidate();
    }
  }
}
