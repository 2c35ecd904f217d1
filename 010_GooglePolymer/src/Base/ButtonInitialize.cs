/*
 * Sets the button's background image from the style manager: Define.InitializeW when ThemaLight is
 * set, Define.InitializeB otherwise.
 */
using System.Windows.Forms;
using GooglePolymer.Data;

namespace GooglePolymer.Base
{
    public class ButtonInitialize : ButtonBase
    {
        public override void UpdateStyleManager(StyleManager value)
        {
            if (value.ThemaLight)
            {
                this.BackgroundImage = Define.InitializeW;
            }
            else
            {
                this.BackgroundImage = Define.InitializeB;
            }
        }
    }
}
