/*
 * Menu button whose image follows the theme: MenuW when StyleManager.ThemaLight is true, otherwise
 * MenuB.
 */
namespace GooglePolymer.Base {
    using GooglePolymer.Data;
    using GooglePolymer.Interface;
    using GooglePolymer.Properties;

    public class ButtonMenu : ButtonBase {
        public override void UpdateStyleManager(StyleManager value) {
            if (value.ThemaLight) {
                this.BackgroundImage = Define.MenuW;
            } else {
                this.BackgroundImage = Define.MenuB;
            }
        }
    }
}
