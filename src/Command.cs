namespace Diagramer
{
    /// <summary>
    /// Change recorded for undo and redo.
    /// </summary>
    public enum Command
    {
        Add,
        Remove
    }
}
