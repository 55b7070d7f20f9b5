namespace Diagramer
{
    /// <summary>
    /// How a node is filled: a path gradient around a centre point, a linear gradient, one solid colour or nothing.
    /// </summary>
    public enum GradientCenterStyle
    {
        None,
        Solid,
        Linear,
        Center,
        BorderN,
        BorderS,
        BorderW,
        BorderE,
        BorderNW,
        BorderNE,
        BorderSW,
        BorderSE,
        EccenterNW,
        EccenterNE,
        EccenterSW,
        EccenterSE
    }
}
