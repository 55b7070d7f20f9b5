namespace Diagramer
{
    /// <summary>
    /// Kind of a shape: the three connector kinds, every node kind of the palette and the picture.
    /// </summary>
    public enum ShapeGenre
    {
        Line,
        ConnectorRound,
        ConnectorRec,
        Rectangle,
        Ellipse,
        Diamond,
        Trapezoid,
        Hexagon,
        Star,
        Pentagon,
        Moon,
        Omega,
        Triangle,
        Phosphorus,
        Peanut,
        Y,
        YRound,
        YSquare,
        Arrow,
        Channel,
        Receptor,
        Antibody,
        Complex,
        Membrane,
        SquareV,
        SquareU,
        SquareSquare,
        Pillow,
        Kidney,
        Club,
        Neuron,
        Astrocyte,
        Nucleus,
        DNA,
        Image
    }
}
