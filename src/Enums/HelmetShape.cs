namespace Zalvotia.Ics.Helmet.Enums
{
    /// <summary>
    /// The shape an area is drawn as on the map; ShapeData holds its points in that shape's form.
    /// </summary>
    public enum HelmetShape
    {
        Circle,
        Rectangle,
        Polygon
    }
}
