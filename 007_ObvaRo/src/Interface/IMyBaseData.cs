/*
 * An IList<T> of IBaseData items that adds Guid-keyed lookup of a description, an element and a
 * position.
 */
using System;
using System.Collections.Generic;

namespace ObvaRo.Interface
{
    public interface IMyBaseData<T> : IList<T> where T : IBaseData
    {
        string GetDescriptionByID(Guid id, out bool notFoundSubElementPresent);
        T GetElement(Guid id);
        int GetElementPosition(T el);
        int GetElementPositionByID(Guid id);
    }
}
