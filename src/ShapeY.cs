/*
 * Draws a Y as one open curve through 11 points on a 6-by-6 grid. The curve starts at the notch
 * between the arms, runs around the right arm, down the stem and up the left arm. CloseFigure
 * finishes the outline before DrawRadiusFill.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Diagramer
{
	[Serializable]
	public class ShapeY:Node
	{
		private ShapeY():base()
		{}

				
		#region construction
		public ShapeY(Point pLocation,
					   Size pSize,
					   Color pColorCenter,
					   Color pColorBoundary,
					   Pen   pPen,
					   Font  pFont,
					   string pCaption,
					   GradientCenterStyle pStyle
						)
		{
			_shapeType = ShapeGenre.Y;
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

			GraphicsPath gpTemp = new GraphicsPath();

			// Integer division runs first, so Width 100 gives 16 and the shape spans 96 px.
			float width = _size.Width/6;
			// Height 60 gives 10, putting the fork at y 30 and the stem's tip at y 60.
			float height = _size.Height/6;

			// The first and last points are both (3w,2h), so the open curve returns to its start
			// and the closing segment has zero length.
			PointF[] start,
				lineEnd = 
				{
					new PointF(width*3,height*2),
					new PointF(width*5,0),
					new PointF(width*6,height),
					new PointF(width*4,height*3),
					new PointF(width*4,height*5),
					new PointF(width*3,height*6),
					new PointF(width*2,height*5),
					new PointF(width*2,height*3),
					new PointF(0,height),
					new PointF(width,0),
					new PointF(width*3,height*2)
				};
			
			start = PointOffset(lineEnd,_location);

			gpTemp.AddCurve(start);
			gpTemp.CloseFigure();

			DrawRadiusFill(g,gpTemp);

			gpTemp.Dispose();
		}
	}
}
