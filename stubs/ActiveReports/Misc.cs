// Stand-in for GrapeCity ActiveReports (not served by any registry; see README):
// small value types and enums, and the namespaces the code only names in using directives.
using System;

namespace GrapeCity.ActiveReports.Document.Section
{
    public enum PageOrientation
    {
        Default,
        Portrait,
        Landscape
    }

    public enum TextAlignment
    {
        Left,
        Center,
        Right,
        Justify,
        General
    }

    public enum VerticalTextAlignment
    {
        Top,
        Middle,
        Bottom
    }

    public enum WrapMode
    {
        NoWrap,
        WordWrap,
        CharWrap
    }
}

namespace GrapeCity.ActiveReports.Controls
{
    /// <summary>Corner radii of a shape, in inches.</summary>
    public class CornersRadius
    {
        public CornersRadius(float pDefault, float? pTopLeft, float? pTopRight, float? pBottomLeft, float? pBottomRight)
        {
            Default = pDefault;
            TopLeft = pTopLeft ?? pDefault;
            TopRight = pTopRight ?? pDefault;
            BottomLeft = pBottomLeft ?? pDefault;
            BottomRight = pBottomRight ?? pDefault;
        }

        public float Default { get; }
        public float TopLeft { get; }
        public float TopRight { get; }
        public float BottomLeft { get; }
        public float BottomRight { get; }
    }
}

namespace GrapeCity.ActiveReports.Extensibility.Definition.Components
{
    /// <summary>A length with its unit.</summary>
    public struct Length
    {
        public enum Unit
        {
            Inch,
            Centimeter,
            Millimeter
        }

        private readonly double mValue;
        private readonly Unit mUnit;

        public Length(double pValue, Unit pUnit)
        {
            mValue = pValue;
            mUnit = pUnit;
        }

        public float ToInches()
        {
            switch (mUnit)
            {
                case Unit.Centimeter: return (float)(mValue / 2.54);
                case Unit.Millimeter: return (float)(mValue / 25.4);
                default: return (float)mValue;
            }
        }
    }
}

// Namespaces the code names only in using directives.
namespace GrapeCity.ActiveReports.Extensibility
{
    internal static class UsingOnlyExtensibilityD1 { }
}

namespace GrapeCity.ActiveReports.Interop
{
    internal static class UsingOnlyInteropD1 { }
}

namespace GrapeCity.ActiveReports.Viewer
{
    internal static class UsingOnlyViewerD1 { }
}

namespace GrapeCity.ActiveReports.Interfaces.Export
{
    internal static class UsingOnlyInterfacesExportD1 { }
}

namespace GrapeCity.ActiveReports.Export.Pdf
{
    internal static class UsingOnlyExportPdfD1 { }
}

namespace GrapeCity.ActiveReports.Rendering.Printing
{
    internal static class UsingOnlyRenderingPrintingD1 { }
}
