/*
 * Exposes the inherited Parent as a Module, returning null when the parent is missing or is not a
 * Module.
 */
using System;
using ObvaRo.Data.Project;

namespace ObvaRo.Data.Base_Class
{
    [Serializable]
    public class BaseDataWithModule:BaseData
    {

    public Module Module
      {
          get
          {
              return Parent as Module;
          }

      }

    }
}
