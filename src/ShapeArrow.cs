/*
 * Draws an upward arrow as a seven-point polygon with a head and a narrower stem. Three fractions
 * set its proportions: HeadLength and HeadBevel of the height, StemWidth of the width. The points
 * are passed with the location through PointOffset and the path is handed to DrawRadiusFill.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Diagramer
{
	[Serializable]
	public class ShapeArrow:Node
	{
		#region parameter
		private float _head=0.25f;
		public float HeadLength{get{return _head;}set{_head = value;}}	

		private float _stem=0.25f;
		public float StemWidth{get{return _stem;}set{_stem = value;}}	

		private float _bevel=0.05f;
		public float HeadBevel{get{return _bevel;}set{_bevel = value;}}	
		#endregion


		private ShapeArrow():base()
		{}

				
		#region construction
		public ShapeArrow(Point pLocation,
			Size pSize,
			Color pColorCenter,
			Color pColorBoundary,
			Pen   pPen,
			Font  pFont,
			string pCaption,
			GradientCenterStyle pStyle
			)
		{
			_shapeType = ShapeGenre.Arrow;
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

			float w, h, x1;

			PointF[] lineStart;

			// Any fraction outside 0 to 1 is written back to its default, so the reset persists
			// after this call; each is checked on its own, so head plus bevel can still exceed 1.
			if(_head<0||_head>1) _head = 0.25f;
			if(_stem<0||_stem>1) _stem = 0.25f;
			if(_bevel<0||_bevel>1) _bevel = 0.05f;

			// Worked case with w 100, h 80 and the defaults: x1 is 37.5, so the stem spans 37.5 to
			// 62.5, the barbs sit at y 24 and the inner corners at y 20, and the bevel slants the
			// back edge of the head.
			w = _size.Width;
			h = _size.Height;

			// X-coordinate of stem rectangle's left side 
			x1 = w * (1- (_stem)) /2;


			// Start at the point of the arrow 
			PointF[] lineEnd = {new PointF(w / 2, 0),
								   new PointF(w, h * (_head + _bevel)),
								   new PointF(w - x1, h * _head),
								   new PointF(w - x1, h),
								   new PointF(x1, h),
								   new PointF(x1, h * _head),
								   new PointF(0,h * (_head + _bevel))
							   };
			
			lineStart = PointOffset(lineEnd,_location);
			
			gpTemp.AddPolygon(lineStart);
			gpTemp.CloseFigure();

			DrawRadiusFill(g,gpTemp);


			gpTemp.Dispose();
		}
	}
}
