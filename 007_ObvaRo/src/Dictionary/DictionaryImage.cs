/*
 * A Guid-to-Image dictionary with no added behavior, marked serializable.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ObvaRo.Dictionary
{
    [Serializable]
    public class DictionaryImage : Dictionary<Guid, Image>
    {
    }
}
