/*
 * Sets the rename button's background image from the style manager: one image for the light theme,
 * another otherwise.
 */
using GooglePolymer.Data;

namespace GooglePolymer.Base
{
    public class ButtonRename : ButtonBase
    {
        public override void UpdateStyleManager(StyleManager value)
        {
            if (value.ThemaLight)
                BackgroundImage = Define.RenameW;
            else
                BackgroundImage = Define.RenameB;
        }
    }
}
