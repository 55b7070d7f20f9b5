/*
 * Draws a peanut as one closed curve through eight points on a 4-by-4 grid of the node's box,
 * passed to DrawRadiusFill.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Diagramer
{
	[Serializable]
	public class ShapePeanut:Node
	{
		private ShapePeanut():base()
		{}

				
		#region construction
		public ShapePeanut(Point pLocation,
			Size pSize,
			Color pColorCenter,
			Color pColorBoundary,
			Pen   pPen,
			Font  pFont,
			string pCaption,
			GradientCenterStyle pStyle
			)
		{
			_shapeType = ShapeGenre.Peanut;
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

			// Integer division: Width 100 gives 25, but Width 10 gives 2, so a small box's outline
			// stops short of the right edge.
			float width = _size.Width/4;
			float height = _size.Height/4;

			// Points run clockwise from the top middle. The inner points (3w,2h) and (w,2h) pull
			// both sides in at mid height, forming the waist between the two lobes.
			PointF[] start,
				lineEnd = 
				{
					new PointF(width*2,0), 
					new PointF(width*4,height), 
					new PointF(width*3,height*2),  
					new PointF(width*4,height*3),  
					new PointF(width*2,height*4),
					new PointF(0,height*3),  
					new PointF(width,height*2),  
					new PointF(0,height)
				};
			
			start = PointOffset(lineEnd,_location);
			
			gpTemp.AddClosedCurve(start);
			gpTemp.CloseFigure();

			DrawRadiusFill(g,gpTemp);

			gpTemp.Dispose();
		}
	}
}
