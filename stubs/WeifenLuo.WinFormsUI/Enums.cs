// Stand-in for the outside docking library: the enumerations, with the members the programs use.
using System;

namespace WeifenLuo.WinFormsUI.Docking
{
    /// <summary>Where a content is shown. Auto-hide is shown as docked at its side.</summary>
    public enum DockState { Unknown, Hidden, Document, DockLeft, DockRight, DockBottomAutoHide }

    /// <summary>Where a content may be docked (kept as set; the stand-in does not drag contents around).</summary>
    [Flags]
    public enum DockAreas { Float = 1, DockLeft = 2, DockRight = 4, DockTop = 8, DockBottom = 16, Document = 32 }

    /// <summary>Side of an existing pane where a new pane is put.</summary>
    public enum DockAlignment { Bottom }

    /// <summary>How documents are shown; both show them as tabs in the middle.</summary>
    public enum DocumentStyle { DockingMdi, DockingWindow }
}
