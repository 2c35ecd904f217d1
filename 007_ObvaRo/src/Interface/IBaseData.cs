using System;

namespace ObvaRo.Interface
{
    /// <summary>
    /// Items carry a Guid identity and a description and must be comparable for sorting.
    /// </summary>
    public interface IBaseData : IComparable
    {
        Guid ID { get; set; }
        string Desc { get; set; }

        /// <summary>
        /// Return a readable description of the InfoData object abstracted by this object
        /// </summary>
        /// <returns></returns>
        string ToString();

        /// <summary>
        /// Generates an array of objects rapresenting the InfoData object abstracted by this object
        /// </summary>
        /// <returns></returns>
        object[] ToArray();
    }
}
