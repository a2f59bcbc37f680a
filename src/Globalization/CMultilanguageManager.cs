using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;

namespace RainbowLibraryCE.UI.Globalization
{
  /// <summary>
  /// Managment of texts in different languages.
  /// </summary>
  public class CMultilanguageManager
  {
    #region Private Fields

    /// <summary>
    /// Resourcemanager.
    /// </summary>
    private ResourceManager _objResMan;

    /// <summary>
    /// Culture info.
    /// </summary>
    private CultureInfo _objCulture;

    /// <summary>
    /// Construcor.
    /// </summary>
    public CMultilanguageManager(string strResourceFile, Form objForm)
    {
      // Resources are looked up in the assembly that defines the form's type, so strResourceFile
      // must be a base name inside that assembly.
      _objResMan = new ResourceManager(strResourceFile, objForm.GetType().Assembly);
    }
    #endregion

    #region Public Properties

    /// <summary>
    /// Default language.
    /// </summary>
    public string DefaultLanguage
    {
      get
      {
        // This is the current formatting culture, not the current UI culture.
        return CultureInfo.CurrentCulture.Name;
      }
    }

    /// <summary>
    /// Actual language.
    /// </summary>
    public string Language
    {
      set
      {
        // An unknown culture name throws here, and the previous culture stays in place.
        _objCulture = new CultureInfo(value);
      }
      get
      {
        // Before a language is set, texts come in the current UI culture.
        return (_objCulture ?? CultureInfo.CurrentUICulture).Name;
      }
    }
    #endregion

    #region Public Methods

    /// <summary>
    /// Text by code.
    /// </summary>
    public string GetText(string strTextCode)
    {
      // A text code missing from the culture and all of its fallbacks returns null.
      return _objResMan.GetString(strTextCode, _objCulture);
    }
    #endregion
  }
}
