/*
 * xUnit tests that check ResolutionHelper's orientation and HiRes results at set form sizes and
 * the multilanguage manager's lookup, fallback and culture checks. They also render the
 * transparent label offscreen and count pixels. Pixel counts show whether the parent's background
 * shows through the label, whether text is drawn, and where the text lands. Each test creates and
 * disposes its own form or panel, and parallel runs are turned off for the whole assembly.
 */
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Example;
using RainbowLibraryCE.UI;
using RainbowLibraryCE.UI.Globalization;
using RainbowLibraryCE.UI.Transparency;
using Xunit;

// Mono's Windows Forms must not be used from two threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
  public class LibraryTests
  {
    [Fact]
    public void ResolutionHelperTellsOrientationAndHiRes()
    {
      using (ExampleForm objForm = new ExampleForm("en"))
      {
        // The three sizes cover the taller, wider and equal cases; only the first is expected to
        // count as HiRes.
        objForm.Size = new Size(480, 640);
        Assert.Equal(EScreenOrientation.Portrait, ResolutionHelper.Orientation(objForm));
        Assert.True(ResolutionHelper.HiRes(objForm));
        objForm.Size = new Size(480, 320);
        Assert.Equal(EScreenOrientation.Landscape, ResolutionHelper.Orientation(objForm));
        Assert.False(ResolutionHelper.HiRes(objForm));
        objForm.Size = new Size(500, 500);
        Assert.Equal(EScreenOrientation.Square, ResolutionHelper.Orientation(objForm));
      }
    }

    [Fact]
    public void MultilanguageManagerReadsTextsWithFallback()
    {
      using (ExampleForm objForm = new ExampleForm("de"))
      {
        Assert.Equal("de", objForm.Texts.Language);
        Assert.Equal("Hallo, Welt", objForm.Texts.GetText("Greeting"));
        // No French text is expected, so the lookup falls back to the English greeting.
        objForm.Texts.Language = "fr";
        Assert.Equal("Hello, world", objForm.Texts.GetText("Greeting"));
        Assert.Null(objForm.Texts.GetText("NoSuchText"));
        // A manager whose language was never set reports the current UI culture's name.
        CMultilanguageManager objNew = new CMultilanguageManager("Example.Texts", objForm);
        Assert.Equal(CultureInfo.CurrentUICulture.Name, objNew.Language);
      }
    }

    [Fact]
    public void MultilanguageManagerKeepsLanguageOnUnknownCulture()
    {
      using (ExampleForm objForm = new ExampleForm("de"))
      {
        // A rejected culture name must leave the previous language unchanged.
        Assert.Throws<CultureNotFoundException>(() => objForm.Texts.Language = "xx-invalid");
        Assert.Equal("de", objForm.Texts.Language);
      }
    }

    [Fact]
    public void TransparentLabelShowsParentImageAndText()
    {
      using (ExampleForm objForm = new ExampleForm("en"))
      {
        TransparentLabel objLabel = objForm.Label;
        Bitmap objShot = Draw(objLabel);
        Bitmap objImage = (Bitmap)objForm.BackgroundImage;
        // Counts label pixels identical to the background pixel at the same form position; for a
        // 400 by 80 label, more than 24000 of 32000 must match, which leaves room for the text.
        int iImage = 0;
        for (int y = 0; y < objLabel.Height; y++)
          for (int x = 0; x < objLabel.Width; x++)
            if (objShot.GetPixel(x, y) == objImage.GetPixel(objLabel.Left + x, objLabel.Top + y))
              iImage++;
        Assert.True(iImage > objLabel.Width * objLabel.Height * 3 / 4);
        Assert.NotEqual(0, TextPixels(objLabel, objShot, objLabel.ClientRectangle));
      }
    }

    [Fact]
    public void TransparentLabelShowsTextOnPlainParent()
    {
      using (Panel objPanel = new Panel())
      {
        objPanel.BackColor = Color.White;
        TransparentLabel objLabel = new TransparentLabel();
        objLabel.Text = "Hello";
        objLabel.Font = new Font(objLabel.Font, FontStyle.Bold);
        objPanel.Controls.Add(objLabel);
        Bitmap objShot = Draw(objLabel);
        // The bottom-right corner lies outside the text, so it must show the panel's white.
        Assert.Equal(Color.White.ToArgb(), objShot.GetPixel(objLabel.Width - 1, objLabel.Height - 1).ToArgb());
        Assert.NotEqual(0, TextPixels(objLabel, objShot, objLabel.ClientRectangle));
      }
    }

    [Fact]
    public void TransparentLabelKeepsTopRightTextAtTop()
    {
      using (ExampleForm objForm = new ExampleForm("en"))
      {
        TransparentLabel objLabel = objForm.Label;
        objLabel.TextAlign = ContentAlignment.TopRight;
        objLabel.Text = "Hi";
        Bitmap objShot = Draw(objLabel);
        int iText = TextPixels(objLabel, objShot, objLabel.ClientRectangle);
        Assert.NotEqual(0, iText);
        // Upper-right quarter: for 400 by 80, x from 200 to 400 and y from 0 to 40; every text
        // pixel must fall inside it.
        Rectangle objUpperRight = new Rectangle(objLabel.Width / 2, 0, objLabel.Width / 2, objLabel.Height / 2);
        Assert.Equal(iText, TextPixels(objLabel, objShot, objUpperRight));
      }
    }

    private static Bitmap Draw(Control objControl)
    {
      Bitmap objShot = new Bitmap(objControl.Width, objControl.Height);
      // Renders the control, including its own painting, into a bitmap of its exact size.
      objControl.DrawToBitmap(objShot, new Rectangle(Point.Empty, objControl.Size));
      return objShot;
    }

    /// <summary>
    /// Number of pixels in the control's ForeColor inside objArea of the drawn control.
    /// </summary>
    private static int TextPixels(Control objControl, Bitmap objShot, Rectangle objArea)
    {
      // Only exact ARGB matches count, so blended edge pixels of the text are not included.
      int iText = 0;
      for (int y = objArea.Top; y < objArea.Bottom; y++)
        for (int x = objArea.Left; x < objArea.Right; x++)
          if (objShot.GetPixel(x, y).ToArgb() == objControl.ForeColor.ToArgb())
            iText++;
      return iText;
    }
  }
}
