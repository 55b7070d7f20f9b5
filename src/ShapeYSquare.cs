/*
 * Draws a Y with a square notch: a nine-point curve around the outline, then two straight lines
 * that cut a rectangular gap between the arms. The lines and curve are closed into one figure and
 * passed to DrawRadiusFill.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Diagramer
{
	[Serializable]
	public class ShapeYSquare:Node
	{
		private ShapeYSquare():base()
		{}

				
		#region construction
		public ShapeYSquare(Point pLocation,
			Size pSize,
			Color pColorCenter,
			Color pColorBoundary,
			Pen   pPen,
			Font  pFont,
			string pCaption,
			GradientCenterStyle pStyle
			)
		{
			_shapeType = ShapeGenre.YSquare;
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

			// Integer division: Width 100 gives 16, so the arms span only 96 px.
			float width = _size.Width/6;
			float height = _size.Height/6;

			PointF[] lineEnd,start,
				lineEnd1 = 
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
				},
				lineEnd2 = 
				{
					new PointF(width*2,0), 
					new PointF(width*2,height*1.5f), 
					new PointF(width*4,height*1.5f)
				};

			start = PointOffset(lineEnd1,_location);
			// These lines run from the left arm's top (2w,0) down to (2w,1.5h) and across to
			// (4w,1.5h), and CloseFigure then rises to the curve's start at (4w,0). Height 60
			// gives a notch 15 px deep.
			lineEnd = PointOffset(lineEnd2,_location);

			gpTemp.AddCurve(start);
			gpTemp.AddLines(lineEnd);
			gpTemp.CloseFigure();

			DrawRadiusFill(g,gpTemp);
			
			gpTemp.Dispose();
		}
	}

}
