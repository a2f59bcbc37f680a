/*
 * Lets a parent control hand its background image to transparent children.
 */
using System.Drawing;

namespace RainbowLibraryCE.UI.Transparency
{
  public interface IControlBackground
  {
    Image BackgroundImage { get; }
  }
}
