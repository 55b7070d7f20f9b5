/*
 * Draws a Y whose notch is a rounded dip. A curve runs from the right arm's inner top corner
 * around the outline to the left arm's inner top corner. An arc then bridges the arms before
 * CloseFigure.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Diagramer
{
	[Serializable]
	public class ShapeYRound:Node
	{
		private ShapeYRound():base()
		{}

				
		#region construction
		public ShapeYRound(Point pLocation,
					   Size pSize,
					   Color pColorCenter,
					   Color pColorBoundary,
					   Pen   pPen,
					   Font  pFont,
					   string pCaption,
			GradientCenterStyle pStyle
						)
		{
			_shapeType = ShapeGenre.YRound;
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

			int X = _location.X;
			int Y = _location.Y;

			float width = _size.Width/6;
			float height = _size.Height/6;

			PointF[] start,
				lineEnd = 
				{
					new PointF(width*4,0), 
					new PointF(width*6,height), 
					new PointF(width*4,height*3),  
					new PointF(width*4,height*5),  
					new PointF(width*3,height*6),
					new PointF(width*2,height*5),  
					new PointF(width*2,height*3),  
					new PointF(0,height),
					new PointF(width*2,0)
				};
			// The arc's ellipse spans x 2w to 4w and y Y-h to Y+1.5h. X and Y are added directly
			// because this rectangle bypasses PointOffset. Starting at 180 degrees with a -180
			// sweep traces the lower half from left to right, so for Height 60 it starts at Y+2.5
			// and dips to Y+15.
			RectangleF otherpart = new RectangleF(width*2+X,Y-height,width*2,height*2.5f);

			start = PointOffset(lineEnd,_location);

			gpTemp.AddCurve(start);
			// The path joins the curve's end at (2w,0) to the arc's start with a straight segment,
			// and CloseFigure joins the arc's end back to (4w,0).
			gpTemp.AddArc(otherpart,180,-180);
			gpTemp.CloseFigure();

			DrawRadiusFill(g,gpTemp);

			gpTemp.Dispose();
		}
	}
}
