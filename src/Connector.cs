/*
 * Draws a link from one shape to another, either as a straight line or as a curve bent through a
 * small draggable handle, and finishes it with an end cap. Draw takes three centers: the start
 * shape, the handle and the end shape. A Line genre collapses the handle onto the start. A curve
 * in follow mode has FollowMove recompute the handle and store it back as the location.
 * CalcLineCapSize then pulls the end point back from the end shape through CalcEndPoint; the line
 * or curve stops there, and the static DrawLineCap strokes the cap over the remaining gap. Follow
 * mode reads OriLocation, MouseDelta and ArtBoardSize, which the caller sets before Draw.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Diagramer
{
    [Serializable]
    public class Connector : Node
    {
        #region Connector Var

        /// <summary>
        /// Both shapes must be set before Draw. The constructor reads their locations and sizes,
        /// and Draw reads their regions.
        /// </summary>
        protected Shape _shapeStart; 
        protected Shape _shapeEnd;  
        /// <summary>
        /// Handle drawn at this connector's location and size for curves. It takes over the
        /// connector's selection state and every style field on each Draw.
        /// </summary>
        protected Shape _shapeGrab; 
        protected LineEndStyle _lineCap;

        /// <summary>
        /// When true, and the connector is not selected, each curve Draw repositions the handle
        /// with FollowMove.
        /// </summary>
        protected Boolean _follow;
        /// <summary>
        /// How far the end shape has moved since the drag began. FollowMove subtracts it from the
        /// current end center to recover where the end started.
        /// </summary>
        protected Point _mouseD;
        /// <summary>
        /// Upper bound for the followed handle center; FollowMove clamps X to this width and Y to
        /// this height.
        /// </summary>
        protected Size _artBoardSize;
        /// <summary>
        /// Handle location when the drag began. FollowMove uses it rather than the current
        /// location, so repeated draws for the same travel agree.
        /// </summary>
        protected Point _oriLocation;

        #endregion

        #region Connector Properties

        /// <summary>
        /// The Start Shape
        /// </summary>
        public Shape ShapeStart
        {
            get { return _shapeStart; }
            set { _shapeStart = value; }
        }

        /// <summary>
        /// The End Shape.
        /// </summary>
        public Shape ShapeEnd
        {
            get { return _shapeEnd; }
            set { _shapeEnd = value; }
        }

        /// <summary>
        /// The Shape use to grab.
        /// </summary>
        public Shape ShapeGrab
        {
            get { return _shapeGrab; }
            set { _shapeGrab = value; }
        }

        /// <summary>
        /// The LineCap
        /// </summary>
        public LineEndStyle LineCap
        {
            get { return _lineCap; }
            set { _lineCap = value; }
        }

        public Boolean Follow
        {
            get { return _follow; }
            set { _follow = value; }
        }

        public Point MouseDelta
        {
            get { return _mouseD; }
            set { _mouseD = value; }
        }

        public Size ArtBoardSize
        {
            get { return _artBoardSize; }
            set { _artBoardSize = value; }
        }

        public Point OriLocation
        {
            get { return _oriLocation; }
            set { _oriLocation = value; }
        }
        
        #endregion

        #region Contructors

        // Used by BinaryFormatter to deserialize the object
        private Connector()
        {

        }

        /// <summary>
        /// pBrush must be a SolidBrush, or the cast below throws InvalidCastException. Only the
        /// pen's color and width are kept, not the pen.
        /// </summary>
        public Connector(Pen pPen, Brush pBrush,
                         Shape pShapeStart, Shape pShapeEnd,
                         LineEndStyle pLineCap,
                         ShapeGenre pShapeGenre)
        {
            _isConnector = true;
            
            _shapeStart = pShapeStart;
            _shapeEnd = pShapeEnd;
            _shapeType = pShapeGenre;
            _colorHighlight = Color.Blue;
            _lineCap = pLineCap;

            _lineColor = pPen.Color;
            _lineWidth = pPen.Width;
            _fillColor = ((SolidBrush)pBrush).Color;

            // Places the handle roughly halfway between the shapes, 10 pixels up. For example, a
            // start at (0,0) sized 40x20 and an end at (100,60) give ((0+100+40)/2,
            // (0+60+20)/2-10) = (70,30).
            _location = new Point(
                (pShapeStart.Location.X + pShapeEnd.Location.X + pShapeStart.Size.Width) / 2,
                (pShapeStart.Location.Y + pShapeEnd.Location.Y + pShapeStart.Size.Height) / 2 - 10);

            _size = new Size(5, 5);

            _rectRegion = new Rectangle(_location, _size);

            // The handle starts solid in the fill color. Draw later overwrites this with the
            // connector's own gradient settings.
            _shapeGrab = ShapeFactory.Rectangle(_location, _size, "");
            _shapeGrab.LineColor = _lineColor;
            _shapeGrab.LineWidth = 1;
            ((Node)_shapeGrab).ColorBoundary = _fillColor;
            ((Node)_shapeGrab).ColorCenter = _fillColor;
            ((Node)_shapeGrab).GradientStyle = GradientCenterStyle.Solid;
        }
        #endregion

        #region Common Methods

        /// <summary>
        /// Calculate the size of LineCap.
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        private Rectangle CalcLineCapSize(ref PointF p1, ref PointF p2)
        {
            float d = 10;

            // Integer division happens before the float conversion, so an end shape 41 wide gives
            // 20.
            float w = _shapeEnd.Size.Width / 2;
            float h = _shapeEnd.Size.Height / 2;

            // move lands just outside the end shape, where the cap's tip goes. end is the same
            // construction 10 pixels further back, where the line stops.
            PointF move = CalcEndPoint(p1, p2, w, h);

            w += d;
            h += d;

            PointF end = CalcEndPoint(p1, p2, w, h);

            // On return p1 is the cap's back and p2 its tip. Draw relies on this order.
            p1 = end;
            p2 = move;

            return new Rectangle(new Point((int)p1.X, (int)p1.Y), new Size((int)(p2.X - p1.X), (int)(p2.Y - p1.Y)));
        }

        /// <summary>
        /// Calculate the LineCaps point
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="w"></param>
        /// <param name="h"></param>
        /// <returns></returns>
        private PointF CalcEndPoint(PointF p1, PointF p2, float w, float h)
        {
            float x1 = p1.X;    // Start point x
            float y1 = p1.Y;    // Start point y
            float x2 = p2.X;    // End point x
            float y2 = p2.Y;    // End point y

            float xl = Math.Abs(x2 - x1); // Length of X line
            float yl = Math.Abs(y2 - y1); // Length of Y line

            float x, y, xt, yt;

            // Only when both points coincide is p1 returned unchanged, as there is no direction.
            if (xl == 0 && yl == 0)
            {
                return p1;
            }

            // Steps back from p2 by w+2 (or h+2) along the longer axis and by a slope-scaled
            // amount along the shorter one. For p1 (0,0), p2 (100,50), w 20: xt = 22 and yt =
            // 50/100*20 = 10, giving (78,40). Equal lengths take the else branch and use h.
            if (xl > yl)
            {
                xt = w + 2;
                yt = yl / xl * w;
            }
            else
            {
                xt = xl / yl * h;
                yt = h + 2;
            }

            // These sign choices move the point from p2 toward p1, whichever quadrant p1 lies in.
            if (x2 < x1)
            {
                x = x2 + xt;
            }
            else
            {
                x = x2 - xt;
            }

            if (y2 < y1)
            {
                y = y2 + yt;
            }
            else
            {
                y = y2 - yt;
            }

            return new PointF(x, y);
        }

        public override void Draw(Graphics g)
        {
            Pen lPen = new Pen(_lineColor, _lineWidth);
           
            // The region is rebuilt from the current location before the handle center is read, so
            // a moved location takes effect.
            _rectRegion = new Rectangle(_location, _size);

            PointF[] shapeCenter = new PointF[3];
            shapeCenter[0] = Center(_shapeStart.RectRegion);
            shapeCenter[1] = Center(_rectRegion);
            shapeCenter[2] = Center(_shapeEnd.RectRegion);

            // A Line ignores the handle. Its middle point becomes the start center, and the cap is
            // aimed from the start center toward the end.
            if (_shapeType == ShapeGenre.Line)
            {
                shapeCenter[1] = shapeCenter[0];
            }
            else
            {
                // While the connector is selected the handle stays at its current location.
                if (_follow == true && _isSelected == false)
                {
                    shapeCenter[1] = FollowMove(shapeCenter);
                    // Converts the followed center back to a top-left location, so the handle
                    // shape and hit region move with it.
                    _location = new Point((int)(shapeCenter[1].X - _size.Width / 2), (int)(shapeCenter[1].Y - _size.Height / 2));
                    _rectRegion = new Rectangle(_location, _size);
                }
            }

            PointF p1 = shapeCenter[1];
            PointF p2 = shapeCenter[2];
            CalcLineCapSize(ref p1, ref p2);
            // The line or curve is cut to end at the cap's back, leaving the gap that DrawLineCap
            // fills.
            shapeCenter[2] = p1;

            if (_isSelected == true)
            {
                lPen.Dispose();
                // The normal pen is disposed before being replaced, so only one pen is alive to
                // dispose at the end.
                lPen = new Pen(_colorHighlight, _lineWidth);
            }

            _rectRegion = new Rectangle(_location, _size);

            if (_shapeType == ShapeGenre.Line)
            {
                g.DrawLine(lPen, shapeCenter[0], shapeCenter[2]);
                DrawLineCap(g, lPen, p1, p2, _lineCap);
            }
            else
            {
                // A cardinal spline through the start center, the handle center and the shortened
                // end, so the curve passes through the handle.
                g.DrawCurve(lPen, shapeCenter);
                DrawLineCap(g, lPen, p1, p2, _lineCap);

                // Every style and text field is copied on each draw, so edits to the connector
                // appear on its handle without separate syncing.
                _shapeGrab.IsSelected = _isSelected;
                _shapeGrab.Location = _location;
                _shapeGrab.Size = _size;
                _shapeGrab.LineColor = _lineColor;
                _shapeGrab.LineWidth = _lineWidth;
                _shapeGrab.FillColor = _fillColor;
                _shapeGrab.Function = _functionString;
                _shapeGrab.Name = _name;
                _shapeGrab.Order = _order;
                _shapeGrab.ColorHighlight = _colorHighlight;
                ((Node)_shapeGrab).Angle = _angle;
                ((Node)_shapeGrab).Focus = _focus;
                ((Node)_shapeGrab).Scale = _scale;
                ((Node)_shapeGrab).GradientMode = _lGradientMode;
                ((Node)_shapeGrab).ColorBoundary = _colorOut;
                ((Node)_shapeGrab).ColorCenter = _colorCenter;
                ((Node)_shapeGrab).GradientStyle = _gradientStyle;
                ((Node)_shapeGrab).Font = _font;
                ((Node)_shapeGrab).Caption = _caption;
                ((Node)_shapeGrab).FontStyle = _fontStyle;
                ((Node)_shapeGrab).StringAlignmentHorizontal = _saHoriz;
                ((Node)_shapeGrab).StringAlignmentVertical = _saVertical;
                ((Node)_shapeGrab).AutoFontSize = _autoResizeFont;
                ((Node)_shapeGrab).FontColor = _fontColor;
                _shapeGrab.Draw(g);
            }
            lPen.Dispose();
        }

        /// <summary>
        /// This scales the start-to-handle distance by how much the start-to-end distance changes
        /// when the end moves by MouseDelta, turns it as far as the start-to-end line turns, then
        /// offsets the result from the start shape's center. The handle and the end are taken
        /// where they were when the drag began (OriLocation, and the end less MouseDelta), so
        /// every draw for the same travel gives the same handle.
        /// </summary>
        private PointF FollowMove(PointF[] shapeCenters)
        {
            PointF a = shapeCenters[0];
            PointF b = Center(new Rectangle(_oriLocation, _size));
            PointF c = new PointF(shapeCenters[2].X - _mouseD.X, shapeCenters[2].Y - _mouseD.Y);

            PointF aMean = shapeCenters[0];
            PointF cMove = shapeCenters[2];

            double ab = Distance(a, b);
            double ac = Distance(a, c);
            double aMeanCMove = Distance(aMean, cMove);

            // Example: a (0,0), starting handle b (50,0), starting end c (100,0), end now at
            // (0,200). ab 50, ac 100 and new distance 200 give abMove 100. The angle 0 - 0 + pi/2
            // then puts the handle at (0,100).
            double abMove = ab / ac * aMeanCMove;
            double angle = Math.Atan2(b.Y - a.Y, b.X - a.X) - Math.Atan2(c.Y - a.Y, c.X - a.X) + Math.Atan2(cMove.Y - a.Y, cMove.X - a.X);
            double bMoveX = abMove * Math.Cos(angle);
            double bMoveY = abMove * Math.Sin(angle);

            bMoveX += a.X;
            bMoveY += a.Y;

            // Keeps the center within half the handle size and ArtBoardSize on each axis. In the
            // example X 0 rises to 5/2 = 2 by integer division, giving (2,100). Lower bounds are
            // applied last, so they win if the board is smaller.
            if (bMoveX > _artBoardSize.Width)
                bMoveX = _artBoardSize.Width;

            if (bMoveY > _artBoardSize.Height)
                bMoveY = _artBoardSize.Height;

            if (bMoveX < _size.Width / 2)
                bMoveX = _size.Width / 2;

            if (bMoveY < _size.Height / 2)
                bMoveY = _size.Height / 2;

            return new PointF((float)bMoveX, (float)bMoveY);
        }

        public double Distance(PointF p0, PointF p1)
        {
            return Math.Sqrt((p0.X - p1.X) * (p0.X - p1.X) + (p0.Y - p1.Y) * (p0.Y - p1.Y));
        }

        /// <summary>
        /// Law of cosines: returns the angle, in radians, between sides a and b opposite side c.
        /// Sides 3, 4, 5 give pi/2.
        /// </summary>
        public double AngleFromSSS(double a, double b, double c)
        {
            return Math.Acos((a * a + b * b - c * c) / (2 * a * b));
        }
        #endregion

        #region Static Methods

        /// <summary>
        /// Builds the cap from copies of the segment pStart to pEnd rotated about pEnd. The cap
        /// therefore scales with the segment length and its tip stays on pEnd. Flat, PlusArrow and
        /// MinusArrow draw nothing.
        /// </summary>
        public static void DrawLineCap(Graphics g, Pen pPen, PointF pStart, PointF pEnd, LineEndStyle pLineCap)
        {
            GraphicsPath shape = new GraphicsPath();
            Matrix matrix = new Matrix();

            switch (pLineCap)
            {
                case LineEndStyle.Flat:
                    break;

                case LineEndStyle.Arrow:
                    // Rotating the whole path by 15, -30, then 15 after each added copy leaves the
                    // copies at 0, -15 and +15 degrees: a shaft plus two barbs meeting at pEnd.
                    shape.Reset();
                    shape.AddLine(pStart, pEnd);
                    matrix.RotateAt(15, pEnd);
                    shape.Transform(matrix);
                    shape.AddLine(pStart, pEnd);
                    matrix.Reset();
                    matrix.RotateAt(-30, pEnd);
                    shape.Transform(matrix);
                    shape.AddLine(pStart, pEnd);
                    matrix.Reset();
                    matrix.RotateAt(15, pEnd);
                    shape.Transform(matrix);
                    g.DrawPath(pPen, shape);
                    break;

                case LineEndStyle.Bar:
                    // The same scheme with 90, -180, 90 leaves copies at 0, -90 and +90 degrees: a
                    // shaft plus a crossbar twice the segment length, centered on pEnd.
                    shape.Reset();
                    shape.AddLine(pStart, pEnd);
                    matrix.RotateAt(90, pEnd);
                    shape.Transform(matrix);
                    shape.AddLine(pStart, pEnd);
                    matrix.Reset();
                    matrix.RotateAt(-180, pEnd);
                    shape.Transform(matrix);
                    shape.AddLine(pStart, pEnd);
                    matrix.Reset();
                    matrix.RotateAt(90, pEnd);
                    shape.Transform(matrix);
                    g.DrawPath(pPen, shape);
                    break;

                case LineEndStyle.PlusArrow:
                    break;

                case LineEndStyle.MinusArrow:
                    break;
            }

            matrix.Dispose();
            shape.Dispose();
        }


        public static void DrawLineCap(Graphics g, Pen pPen, Point pStart, Point pEnd, LineEndStyle pLineCap)
        {
            // Integer-point overload; it converts both points and delegates.
            DrawLineCap(g, pPen, new PointF(pStart.X, pStart.Y), new PointF(pEnd.X, pEnd.Y), pLineCap);
        }
        #endregion
    }
}
