/*
 * Draws an antibody outline from two slanted arms and two smaller paratope lobes. The points sit
 * on a 12-column grid of the node's box and are mirrored left to right. All four closed curves go
 * into one GraphicsPath, which is handed to DrawRadiusFill. The constructor stores the style
 * values, keeping only the pen's Color and Width rather than the Pen itself.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Diagramer
{
	[Serializable]
	public class ShapeAntibody:Node
	{
		private ShapeAntibody():base()
		{}

				
		#region construction
		public ShapeAntibody(Point pLocation,
			Size pSize,
			Color pColorCenter,
			Color pColorBoundary,
			Pen   pPen,
			Font  pFont,
			string pCaption,
			GradientCenterStyle pStyle
			)
		{
			_shapeType = ShapeGenre.Antibody;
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

			// _size.Width/12 is integer division, so Width 120 gives 10 but Width 100 gives 8, and
			// with 8 the mirrored parts reach only 88 px across.
			float width = _size.Width/12;
			float  height = _size.Height;

			float bodyHeight = 0.3f;

			PointF[] start,antigen1,antigen2,paratope;

			// Left arm, listed in box-relative coordinates from its top tip down the outer edge,
			// along the bottom and back up the inner edge; bodyHeight puts the arm's shoulder at
			// 30% of the height.
			PointF[] antigenE1 = 
				{
					new PointF(width*3, 0),
					new PointF(width*5,height*bodyHeight),
					new PointF(width*5,height*0.9f),
					new PointF(width*4,height*0.9f),
					new PointF(width*4,height*bodyHeight),
					new PointF(width*1.5f,height/24)
				};
			
			PointF[] paratopeE =
				{
					new PointF(width,height/18),
					new PointF(width*3.5f,height*bodyHeight),
					new PointF(width*2.5f,height*bodyHeight),
					new PointF(width*0.6f,height/6)
				};
			
			// Mirrors about x = width*11 without reversing the order, so each copy stays a closed
			// curve of its own: with width 10 the first arm point (30,0) maps to (80,0).
			antigen1 = new PointF[antigenE1.Length];
			for(int i = 0;i < antigen1.Length;i ++)
				antigen1[i] = new PointF(width*11 - antigenE1[i].X,antigenE1[i].Y);

			paratope = new PointF[paratopeE.Length];
			for(int i = 0;i < paratope.Length;i ++)
				paratope[i] = new PointF(width*11 - paratopeE[i].X,paratopeE[i].Y);

			start = PointOffset(antigenE1,_location);
			antigen2 = PointOffset(antigen1,_location);
			// From here antigen1 holds the offset left paratope; the mirrored arm is in antigen2.
			antigen1 = PointOffset(paratopeE,_location);
			paratope = PointOffset(paratope,_location);


			gpTemp.AddClosedCurve(start);
			gpTemp.AddClosedCurve(antigen1);
			gpTemp.AddClosedCurve(antigen2);
			gpTemp.AddClosedCurve(paratope);
			
			DrawRadiusFill(g,gpTemp);

			gpTemp.Dispose();
		}
	}
}
