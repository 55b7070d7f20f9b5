/*
 * Draws a row of membrane units across the box. Each column has a circle at the top with two tail
 * curves below it, plus a mirrored circle and tails at the bottom. All columns go into one
 * GraphicsPath that is passed once to DrawRadiusFill. Any exception while drawing is shown in a
 * message box instead of propagating.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Diagramer
{
	[Serializable]
	public class ShapeMembrane:Node
	{
		private ShapeMembrane():base()
		{}

				
		#region construction
		public ShapeMembrane(Point pLocation,
			Size pSize,
			Color pColorCenter,
			Color pColorBoundary,
			Pen   pPen,
			Font  pFont,
			string pCaption,
			GradientCenterStyle pStyle
			)
		{
			_shapeType = ShapeGenre.Membrane;
			_location  = pLocation;
			_size		= pSize;
			this._colorCenter = pColorCenter;
			this._colorOut    = pColorBoundary;
			this._font		  = pFont;
			this._caption	  = pCaption;
			this._lineColor   = pPen.Color;
			this._lineWidth   = pPen.Width;
			this._gradientStyle = pStyle;
		}
		#endregion



		public override void Draw(Graphics g)
		{
            try
            {

                this._rectRegion = new Rectangle(_location, _size);

                GraphicsPath gpTemp = new GraphicsPath();

                float X = _location.X;
                float Y = _location.Y;

                // Math.Max compares two ints, so step is a whole number. A Height under 6 gives 1,
                // and a Width under two steps skips the loop, leaving the path with no figures.
                float step = Math.Max(1, _size.Height / 6);

                // There is one column per step. The step is Height/6, at least 1, the same as the
                // circle size. With Width 120 and Height 60 the step is 10, giving 11 columns.
                for (int i = 0; i < _size.Width / step - 1; i++)
                {

                    PointF[] start, end;
                    Matrix flip;

                    PointF[] startE = 
				    {
					    new PointF(X+step/2,step+Y),
					    new PointF(X+step/5,step*1.5f+Y),
					    new PointF(X+step*0.45f,step*2.5f+Y),
					    new PointF(X+step/5,step*3+Y),
					    new PointF(X+step*0.46f,step*2.5f+Y),
					    new PointF(X+step*0.22f,step*1.5f+Y)
				    };

                    PointF[] endE = 
				    {
					    new PointF(X+step/2,step+Y),
					    new PointF(X+step/5*4,step*1.5f+Y),
					    new PointF(X+step*0.55f,step*2.5f+Y),
					    new PointF(X+step/5*4,step*3+Y),
					    new PointF(X+step*0.54f,step*2.5f+Y),
					    new PointF(X+step*0.78f,step*1.5f+Y)
				    };

                    start = startE;
                    end = endE;

                    gpTemp.AddEllipse(X, Y, step, step);
                    gpTemp.AddClosedCurve(start);
                    gpTemp.AddClosedCurve(end);
                    // The matrix maps y to 2Y + 6*step - y, a mirror about y = Y + 3*step: for
                    // step 10 a circle at Y..Y+10 lands at Y+50..Y+60.
                    flip = new Matrix(1, 0, 0, -1, 0, Y * 2 + 6 * step);
                    // Transform moves every figure already in the path, earlier columns included.
                    // The path is flipped here, the lower half is added in upper-half coordinates,
                    // and the path is flipped back. Older figures end where they were, and only
                    // the new circle and curves move to the bottom.
                    gpTemp.Transform(flip);

                    gpTemp.AddEllipse(X, Y, step, step);
                    gpTemp.AddCurve(start);
                    gpTemp.AddCurve(end);

                    // Advances one step so the next column sits beside this one.
                    X = X + step;
                    gpTemp.Transform(flip);
                    flip.Dispose();

                }

                DrawRadiusFill(g, gpTemp);


                gpTemp.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error occured when drawing membrane: " + ex.Message, "Error occured!");
            }
        }
	}
}
