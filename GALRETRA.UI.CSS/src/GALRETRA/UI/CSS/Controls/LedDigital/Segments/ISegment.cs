/*
 * Segment contract: a DigitalParam, a list of outline Points, and DrawGeometry, which returns a
 * GeometryDrawing for a given Brush.
 */
using GALRETRA.UI.CSS.Controls.LedDigital.Data;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace GALRETRA.UI.CSS.Controls.LedDigital.Segments
{
    internal interface ISegment
    {
        DigitalParam DigitalParam
        {
            get;
        }

        List<Point> Points
        {
            get;
        }

        GeometryDrawing DrawGeometry(Brush brush);
    }
}
