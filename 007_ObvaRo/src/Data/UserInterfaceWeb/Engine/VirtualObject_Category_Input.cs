/*
 * A class with no base type, fields or members besides its parameterless constructor.
 */
namespace ObvaRo.Data.UserInterfaceWeb.Engine
{
    public class VirtualObject_Category_Input
    {
        public VirtualObject_Category_Input()
        {
        }
    }
}
