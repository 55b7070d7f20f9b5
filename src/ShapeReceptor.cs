/*
 * Draws a receptor as one closed curve on a 3-by-9 grid. The 14 points of the right half are
 * joined with their reversed mirror image, passed with the location through PointOffset, and
 * handed to DrawRadiusFill.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Diagramer
{
	[Serializable]
	public class ShapeReceptor:Node
	{
		private ShapeReceptor():base()
		{}

				
		#region construction
		public ShapeReceptor(Point pLocation,
			Size pSize,
			Color pColorCenter,
			Color pColorBoundary,
			Pen   pPen,
			Font  pFont,
			string pCaption,
			GradientCenterStyle pStyle
			)
		{
			_shapeType = ShapeGenre.Receptor;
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

			// Both are integer divisions, so Height 90 gives 10 and the zigzag runs from y 55 down
			// to 90.
			float width = _size.Width/3;
			float height = _size.Height/9;

			PointF[] start,
				antigen2,
				lineEnd = 
				{
					new PointF(width*1.8f, height),
					new PointF(width*2.2f,0),
					new PointF(width*3,height),
					new PointF(width*2,height*2),
					new PointF(width*2.8f,height*3),
					new PointF(width*2,height*4),
					new PointF(width*2,height*5.5f),
					new PointF(width*2.5f,height*6),
					new PointF(width*2,height*6.5f),
					new PointF(width*2.5f,height*7),
					new PointF(width*2,height*7.5f),
					new PointF(width*2.5f,height*8),
					new PointF(width*2,height*8.5f),
					new PointF(width*2,height*9)
				};
			
			// The second half is mirrored about x = width*3 and read backwards, so the outline
			// runs down the right side and back up the left without crossing. Index 14 holds the
			// mirror of the last point, turning (2w,9h) into (w,9h).
			antigen2 = new PointF[lineEnd.Length*2];
			for(int i = 0;i < lineEnd.Length;i ++)
			{
				antigen2[i] = lineEnd[i];
				antigen2[i+lineEnd.Length] = new PointF(width*3 - lineEnd[lineEnd.Length-i-1].X,lineEnd[lineEnd.Length - i - 1].Y);
			}

			start = PointOffset(antigen2,_location);
			
			gpTemp.AddClosedCurve(start);
			gpTemp.CloseFigure();

			DrawRadiusFill(g,gpTemp);

			gpTemp.Dispose();
		}
	}
}
