namespace Diagramer
{
    /// <summary>
    /// Where a point hits a shape: outside, inside, on one of its edges or on one of its corners.
    /// </summary>
    public enum CollisionType
    {
        Missed,
        Center,
        LeftEdge,
        RightEdge,
        TopEdge,
        BottomEdge,
        TopLeftCorner,
        TopRightCorner,
        BottomLeftCorner,
        BottomRightCorner
    }
}
