/*
 * A plain list of TemplateBase items with no added behavior.
 */
using System.Collections.Generic;

namespace LannoTro.Gateway.Base
{
    public class TemplateBaseList : List<TemplateBase>
    {
    }
}
