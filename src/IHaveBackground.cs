/*
 * Lets a type expose a settable background Image through one property.
 */
using System.Drawing;

namespace GameExample
{
    public interface IHaveBackground
    {
        Image BackgroundImage { get; set; }
    }
}
