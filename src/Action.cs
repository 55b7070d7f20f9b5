namespace Diagramer
{
    /// <summary>
    /// What a press and drag on the canvas does.
    /// </summary>
    public enum Action
    {
        None,
        Select,
        Move,
        MultipleSelect,
        Connect,
        ReSize,
        Rotate
    }
}
