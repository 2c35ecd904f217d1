// A stand-in for the outside MetroFramework library: the size of the header menu of a MetroForm.
namespace MetroFramework.ControlsClass
{
    public class MenuInfo
    {
        /// <summary>Small gives header buttons of 24 pixels, Medium of 32.</summary>
        public enum eSize { Small, Medium }
    }
}
