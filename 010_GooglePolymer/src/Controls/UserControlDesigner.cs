/*
 * A designer for user controls that, when the control is a GenericCard, makes its DropZone child
 * editable by name on the design surface.
 */
namespace GooglePolymer.Controls
{
    public class UserControlDesigner : System.Windows.Forms.Design.ParentControlDesigner
    {
        public override void Initialize(System.ComponentModel.IComponent component)
        {
            base.Initialize(component);
            if (Control is GenericCard)
            {
                // Enables design mode within the control
                EnableDesignMode(((GenericCard)Control).DropZone, "DropZone");
            }
        }
    }
}
