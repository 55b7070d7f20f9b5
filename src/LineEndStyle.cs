namespace Diagramer
{
    /// <summary>
    /// End mark drawn at the end shape of a connector.
    /// </summary>
    public enum LineEndStyle
    {
        Flat,
        Arrow,
        Bar,
        PlusArrow,
        MinusArrow
    }
}
