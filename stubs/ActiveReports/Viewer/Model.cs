// Stand-in for GrapeCity ActiveReports (not served by any registry; see README):
// how the viewer lays out the pages and what a mouse drag does.
namespace GrapeCity.Viewer.Common.Model
{
    public enum ViewType
    {
        /// <summary>One page at a time.</summary>
        SinglePage,
        /// <summary>All pages one under another.</summary>
        Continuous,
        /// <summary>Several pages side by side.</summary>
        Multipage
    }

    public enum MouseMode
    {
        /// <summary>Dragging scrolls the pages.</summary>
        Pan,
        /// <summary>Dragging selects an area; its text goes to the clipboard.</summary>
        TextSelect,
        /// <summary>Dragging selects an area; its picture goes to the clipboard.</summary>
        Snapshot
    }
}
