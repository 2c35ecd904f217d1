/*
 * A TableLayoutPanel subclass with an empty constructor and no behaviour of its own.
 */
using System.Windows.Forms;
using GooglePolymer.Interface;

namespace GooglePolymer.Base
{
    public class GridBase : TableLayoutPanel
    {
        public GridBase()
        {
        }
    }
}
