/*
 * Draws a channel as two mirrored, wavy closed curves on an 8-by-8 grid of the node's box. Both
 * curves are added to one GraphicsPath and passed to DrawRadiusFill. The left strand's 24 points
 * run from its top down the outer edge and back up the inner edge, and the right strand is derived
 * from them.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Diagramer
{
	[Serializable]
	public class ShapeChannel:Node
	{
		private ShapeChannel():base()
		{}

				
		#region construction
		public ShapeChannel(Point pLocation,
			Size pSize,
			Color pColorCenter,
			Color pColorBoundary,
			Pen   pPen,
			Font  pFont,
			string pCaption,
			GradientCenterStyle pStyle
			)
		{
			_shapeType = ShapeGenre.Channel;
			_location  = pLocation;
			_size      = pSize;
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

			// Both units come from integer division, so Width 84 gives 10; the widest mirrored
			// point then lands at width*7.8, making the shape 78 px wide.
			float width = _size.Width/8;
			float height = _size.Height/8;

			PointF[] start,
				channel,
				lineEnd = 
				{
					new PointF(width*1.6f, 0),
					new PointF(width*2f,height*0.1f),
					new PointF(width*2.5f,height),
					new PointF(width*3.7f,height*1.6f),
					new PointF(width*3.6f,height*2.4f),
					new PointF(width*3.7f,height*3),
					new PointF(width*3.3f,height*4),
					new PointF(width*3.85f,height*5),
					new PointF(width*3.6f,height*6),
					new PointF(width*3.8f,height*6.4f),
					new PointF(width*3.9f,height*7),
					new PointF(width*3.6f,height*8),
					new PointF(width*2.1f,height*7.6f),
					new PointF(width*1.8f,height*6.6f),
					new PointF(width*1.83f,height*6),
					new PointF(width*1.58f,height*5.5f),
					new PointF(width*1.6f,height*5),
					new PointF(width*1.4f,height*4.6f),
					new PointF(width*1.3f,height*4.4f),
					new PointF(width*1.2f,height*4f),
					new PointF(width*1.3f,height*3.3f),
					new PointF(0,height*1.7f),
					new PointF(width*0.4f,height),
					new PointF(width*0.6f,height*0.6f)
				};
			
			// Mirrors about x = width*7.8 and keeps the point order, so each strand is its own
			// closed curve: the top point (1.6w,0) becomes (6.2w,0).
			channel = new PointF[lineEnd.Length];
			for(int i = 0;i < lineEnd.Length;i++)
				channel[i] = new PointF(width*7.8f - lineEnd[i].X,lineEnd[i].Y);

			start = PointOffset(lineEnd,_location);
			channel = PointOffset(channel,_location);
					
			gpTemp.AddClosedCurve(start);
			gpTemp.AddClosedCurve(channel);
			
			DrawRadiusFill(g,gpTemp);

			gpTemp.Dispose();
		}
	}
}
