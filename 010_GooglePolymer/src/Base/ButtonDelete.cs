/*
 * Delete button whose image follows the theme: DeleteW when StyleManager.ThemaLight is true,
 * otherwise DeleteB.
 */
namespace GooglePolymer.Base {
    using GooglePolymer.Data;
    using GooglePolymer.Interface;
    using GooglePolymer.Properties;

    public class ButtonDelete : ButtonBase {
        public override void UpdateStyleManager(StyleManager value) {
            if (value.ThemaLight) {
                this.BackgroundImage = Define.DeleteW;
            } else {
                this.BackgroundImage = Define.DeleteB;
            }
        }
    }
}
