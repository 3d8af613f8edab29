// Stand-in for the map tiles (a renderer, not rebuilt): draws polygons in their colours, and a point,
// as SVG scaled to the first polygon (the group's outline), north up.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Encodings.Web;
using Microsoft.AspNetCore.Html;
using static System.FormattableString;

namespace MapTiles;

public static class SvgMapRenderer
{
    public static IHtmlContent Render(IEnumerable<(List<double[]> Polygon, string Color)> polygons, params double[] point)
    {
        var drawn = polygons.Where(polygon => polygon.Polygon?.Count > 0).ToList();
        var outline = drawn.Count > 0 ? drawn[0].Polygon : [[0, 0], [1, 1]];
        double minX = outline.Min(p => p[0]), maxX = outline.Max(p => p[0]), minY = outline.Min(p => p[1]), maxY = outline.Max(p => p[1]);
        var svg = new StringBuilder(Invariant($"<svg width=\"600\" viewBox=\"{minX} {-maxY} {maxX - minX} {maxY - minY}\">"));
        foreach (var (polygon, color) in drawn)
        {
            var points = string.Join(" ", polygon.Select(p => Invariant($"{p[0]},{-p[1]}")));
            svg.Append($"<polygon points=\"{points}\" fill=\"{HtmlEncoder.Default.Encode(color ?? "none")}\" fill-opacity=\"0.5\" stroke=\"black\" vector-effect=\"non-scaling-stroke\"/>");
        }

        if (point.Length == 2)
        {
            svg.Append(Invariant($"<circle cx=\"{point[0]}\" cy=\"{-point[1]}\" r=\"{(maxX - minX) / 50}\" fill=\"red\"/>"));
        }

        return new HtmlString(svg.Append("</svg>").ToString());
    }
}
