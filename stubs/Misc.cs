// Stands in for Syncfusion's small helper types and namespaces (Syncfusion.Drawing.BrushInfo,
// Syncfusion.Windows.Forms.ScrollersFrame, Syncfusion.Windows.Forms.Grid[.Grouping]), written only
// from what this program's callers use.
using System.ComponentModel;
using System.Drawing;

namespace Syncfusion.Drawing
{
    /// <summary>A fill of one colour (chart backgrounds).</summary>
    public class BrushInfo
    {
        public BrushInfo(Color color)
        {
            Color = color;
        }

        internal Color Color { get; private set; }
    }
}

namespace Syncfusion.Windows.Forms
{
    // The program only declares a field of this type and never creates it.
    public class ScrollersFrame : Component
    {
    }
}

namespace Syncfusion.Windows.Forms.Grid
{
    // The program only imports this namespace; this type makes it exist.
    internal static class GridNamespace
    {
    }
}

namespace Syncfusion.Windows.Forms.Grid.Grouping
{
    // The program only imports this namespace; this type makes it exist.
    internal static class GroupingNamespace
    {
    }
}
