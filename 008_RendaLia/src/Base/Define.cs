using Priletix.CommLibrary;

namespace RendaLia.Base
{
    /// <summary>
    /// Sizes of the bus fields the managers read.
    /// </summary>
    public static class Define
    {
        /// <summary>
        /// Each identity field is answered as 5 ASCII bytes, NUL padded (e.g. "1.2"), whatever its id.
        /// </summary>
        public static int GetSize(eIdIdentity idIdentity)
        {
            return 5;
        }
    }
}
