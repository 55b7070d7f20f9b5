/*
 * Draws four overlapping ellipses in two rows, each in its own GraphicsPath passed to
 * DrawRadiusFill. The pair at the top edge comes first, then the pair shifted down and left by
 * half a unit.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Diagramer
{
	[Serializable]
	public class ShapeComplex:Node
	{
		private ShapeComplex():base()
		{}

				
		#region construction
		public ShapeComplex(Point pLocation,
			Size pSize,
			Color pColorCenter,
			Color pColorBoundary,
			Pen   pPen,
			Font  pFont,
			string pCaption,
			GradientCenterStyle pStyle
			)
		{
			_shapeType = ShapeGenre.Complex;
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
			this._rectRegion = new Rectangle(_location,_size);

			GraphicsPath gpTemp;

			int X = _location.X;
			int Y = _location.Y;

			// With Width 100 and Height 80 the units are 25 and 20, so each ellipse is 62.5 by 70;
			// the rightmost ends at X+100 and the lower row ends at Y+80.
			float width = _size.Width/4;
			float height = _size.Height/4;

			float w = width*2.5f;
			float h = height*3.5f;


			gpTemp = new GraphicsPath();
			// AddEllipse takes absolute coordinates, so the location is added here instead of
			// going through PointOffset.
			gpTemp.AddEllipse(X+width/2, Y, w, h);
			DrawRadiusFill(g,gpTemp);
			gpTemp.Dispose();
			
			gpTemp = new GraphicsPath();
			gpTemp.AddEllipse(X+width*1.5f, Y, w, h);
			DrawRadiusFill(g,gpTemp);
			gpTemp.Dispose();

			gpTemp = new GraphicsPath();
			gpTemp.AddEllipse(X, Y + height/2, w, h);
			DrawRadiusFill(g,gpTemp);
			gpTemp.Dispose();
			
			gpTemp = new GraphicsPath();
			gpTemp.AddEllipse(X + width, Y + height/2, w, h);
			DrawRadiusFill(g,gpTemp);

			gpTemp.Dispose();
		}
	}
}
