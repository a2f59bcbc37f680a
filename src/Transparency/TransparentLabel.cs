/*
 * Label that draws its text over the parent's background image, which the base class paints, or
 * otherwise over a fill in the parent's back colour. The TextAlign setter turns a content
 * alignment into the string format used for drawing.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RainbowLibraryCE.UI.Transparency
{
  public class TransparentLabel : TransparentControlBase
  {
    StringFormat format;
    Bitmap off_screen;
    ContentAlignment alignment = ContentAlignment.TopLeft;

    public TransparentLabel()
    {
      format = new StringFormat();
      this.Size = new Size(100, 21);
    }

    public ContentAlignment TextAlign
    {
      get { return alignment; }

      set
      {
        alignment = value;
        // Only the three top-row alignments change the format; any other value is stored but keeps
        // the previous format.
        switch (alignment)
        {
          case ContentAlignment.TopCenter:
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Near;
            break;
          case ContentAlignment.TopLeft:
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Near;
            break;
          case ContentAlignment.TopRight:
            format.Alignment = StringAlignment.Far;
            format.LineAlignment = StringAlignment.Near;
            break;
        }
      }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      // Without a background image from the parent, the parent's back colour is drawn behind the text.
      if (!HasBackground)
      {
        // The bitmap is made once, at the client size of the first paint, and then reused.
        if (off_screen == null)
          off_screen = new Bitmap(ClientSize.Width, ClientSize.Height);

        using (Graphics g = Graphics.FromImage(off_screen))
        {
          using (SolidBrush bg = new SolidBrush(this.Parent.BackColor))
          {
            g.Clear(this.BackColor);
            g.FillRectangle(bg, this.ClientRectangle);
          }
        }
        e.Graphics.DrawImage(off_screen, 0, 0);
      }
      using (SolidBrush brush = new SolidBrush(this.ForeColor))
      {
        // The text is laid out in the whole control, so the format's alignment is relative to its
        // full width and height.
        e.Graphics.DrawString(Text, Font, brush, new Rectangle(0, 0, Width, Height), format);
      }
    }
  }
}
