/*
 * Builds a 480 by 320 form whose background is a gold-to-steel-blue gradient painted into a
 * bitmap, then places a transparent label on it showing a localized greeting plus the form's
 * orientation and HiRes result from ResolutionHelper. The language comes from the first
 * command-line argument; with no argument, the text manager's default applies. The manager and the
 * label are public readonly fields so that tests can inspect them.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using RainbowLibraryCE.UI;
using RainbowLibraryCE.UI.Globalization;
using RainbowLibraryCE.UI.Transparency;

namespace Example
{
  /// <summary>
  /// Form with a background image drawn in code and a transparent label with a localized text.
  /// </summary>
  public class ExampleForm : Form, IControlBackground
  {
    #region Public Fields

    public readonly CMultilanguageManager Texts;

    public readonly TransparentLabel Label;
    #endregion

    #region Constructor

    /// <summary>
    /// Constructor; a null language takes the manager's default language.
    /// </summary>
    public ExampleForm(string strLanguage)
    {
      ClientSize = new Size(480, 320);
      // The bitmap is sized from ClientSize after it is set, so the gradient covers exactly the
      // client area (480 by 320).
      Bitmap objImage = new Bitmap(ClientSize.Width, ClientSize.Height);
      using (Graphics objGraphics = Graphics.FromImage(objImage))
      using (Brush objBrush = new LinearGradientBrush(ClientRectangle, Color.Gold, Color.SteelBlue, 45f))
        objGraphics.FillRectangle(objBrush, ClientRectangle);
      BackgroundImage = objImage;

      // The manager must exist before the label text is built, because the greeting is read from
      // it.
      Texts = new CMultilanguageManager("Example.Texts", this);
      Texts.Language = strLanguage ?? Texts.DefaultLanguage;

      Label = new TransparentLabel();
      Label.Bounds = new Rectangle(40, 100, 400, 80);
      Label.Font = new Font(FontFamily.GenericSansSerif, 16f, FontStyle.Bold);
      Label.TextAlign = ContentAlignment.TopCenter;
      // The text is composed once here, so later resizing or language changes do not update it.
      Label.Text = Texts.GetText("Greeting") + "\n" + ResolutionHelper.Orientation(this)
        + ", HiRes: " + ResolutionHelper.HiRes(this);
      Controls.Add(Label);
    }
    #endregion

    [STAThread]
    public static void Main(string[] args)
    {
      // A missing argument passes null, which the constructor turns into the manager's default
      // language.
      Application.Run(new ExampleForm(args.Length > 0 ? args[0] : null));
    }
  }
}
