/*
 * Node adds a caption, rotation and fill styling to a shape, and draws it all through
 * DrawRadiusFill. DrawRadiusFill first rebuilds _rectRegion from _location and _size, because the
 * caption layout, the rotation centre and the gradient centre are all read from it. It gets the
 * caption as a path from GetFontPath, which may replace _font with an auto-sized font. It then
 * rotates the outline and caption paths about the rectangle centre and fills the outline according
 * to _gradientStyle, using SetGradientStyle for the path-gradient centre. After that it draws the
 * outline and caption, then the selection handles and the lock glyph. rotatePoint, PolygonPoints,
 * StarPoints and Rotate turn a base point and a source point into vertex arrays by rotation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Xml.Serialization;

namespace Diagramer
{
    [Serializable]
    public abstract class Node:Shape
    {
        //属性界面设计
        protected float _angle = 0.0F;
        /// <summary>
        /// When true, GetFontPath recomputes and replaces _font on every draw.
        /// </summary>
        protected bool _autoResizeFont = true;
        protected Font _font = new Font("Times New Roman", 11F);
        protected Color _fontColor = Color.Black;
        /// <summary>
        /// Defaults to one space, and GetFontPath skips only the empty string, so a new node still
        /// builds a caption path and still auto-sizes its font.
        /// </summary>
        protected string _caption = " ";

        protected Color _colorCenter = Color.White;
        protected Color _colorOut = Color.Green;
        /// <summary>
        /// Selects the fill branch in DrawRadiusFill: None, Solid and Linear are handled by name,
        /// and every other value gives a path gradient centred where SetGradientStyle says.
        /// </summary>
        protected GradientCenterStyle _gradientStyle = GradientCenterStyle.EccenterNW;
        /// <summary>
        /// Overwritten by SetGradientStyle on each draw, so setting it directly has no lasting
        /// effect.
        /// </summary>
        protected Point _gradientCenter;
        protected StringAlignment _saVertical = StringAlignment.Center;
        protected StringAlignment _saHoriz = StringAlignment.Center;
        protected FontStyle _fontStyle = FontStyle.Regular;
        /// <summary>
        /// Focus and _scale go to SetSigmaBellShape in the Linear branch only; values outside 0 to
        /// 1 make it throw, and the catch in DrawRadiusFill then ends that draw silently.
        /// </summary>
        protected float _focus = 0.3F;
        protected float _scale = 0.85F;
        protected LinearGradientMode _lGradientMode = LinearGradientMode.Vertical;
        /// <summary>
        /// Degrees; used as the brush angle and added to _angle for the Linear brush transform.
        /// </summary>
        private float _linearGradientAngle = 0.0F;

        #region Properties
        public float Angle
        {
            get { return this._angle; }
            set { this._angle = value; }
        }


        public bool AutoFontSize
        {
            get { return this._autoResizeFont; }
            set { this._autoResizeFont = value; }
        }

        public Font Font
        {
            get { return this._font; }
            set { this._font = value; }
        }

        public Color FontColor
        {
            get { return this._fontColor; }
            set { this._fontColor = value; }
        }

        public string Caption
        {
            get { return this._caption; }
            set { this._caption = value; }
        }

        public Color ColorCenter
        {
            get { return this._colorCenter; }
            set { this._colorCenter = value; }
        }

        public Color ColorBoundary
        {
            get { return this._colorOut; }
            set { this._colorOut = value; }
        }

        public GradientCenterStyle GradientStyle
        {
            get { return this._gradientStyle; }
            set { this._gradientStyle = value; }
        }

        public StringAlignment StringAlignmentVertical
        {
            get { return this._saVertical; }
            set { this._saVertical = value; }
        }

        public StringAlignment StringAlignmentHorizontal
        {
            get { return this._saHoriz; }
            set { this._saHoriz = value; }
        }

        public FontStyle FontStyle
        {
            get { return this._fontStyle; }
            set { this._fontStyle = value; }
        }

        protected Point GradientCenter
        {
            get { return this._gradientCenter; }
            set { this._gradientCenter = value; }
        }

        public float Focus
        {
            get { return this._focus; }
            set { this._focus = value; }
        }

        public float Scale
        {
            get { return this._scale; }
            set { this._scale = value; }
        }

        public LinearGradientMode GradientMode
        {
            get { return this._lGradientMode; }
            set { this._lGradientMode = value; }
        }

        public float LinearGradientAngle
        {
            get { return this._linearGradientAngle; }
            set { this._linearGradientAngle = value; }
        }

        /// <summary>
        /// Snapshot of the outline points after rotation, refreshed by each DrawRadiusFill.
        /// </summary>
        protected PointF[] _pathPoints;

        public PointF[] PathPoints
        {
            get { return this._pathPoints; }
            set { this._pathPoints = value; }
        }
        #endregion

        #region method
        /// <summary>
        /// Maps a style to a point of the unrotated _rectRegion using integer division. For a
        /// rectangle (10,20,90,60), EccenterNW gives (10+30, 20+20) = (40,40) and BorderSE gives
        /// (100,80). None, Solid and Linear fall to default, which leaves the previous centre in
        /// place. The stored centre is returned either way.
        /// </summary>
        public Point SetGradientStyle(GradientCenterStyle style)
        {
            try
            {
                switch (style)
                {
                    case GradientCenterStyle.Center:
                        _gradientCenter = new Point(_rectRegion.X + (_rectRegion.Width) / 2, _rectRegion.Y + (_rectRegion.Height) / 2);
                        break;
                    case GradientCenterStyle.BorderN:
                        _gradientCenter = new Point(_rectRegion.X + (_rectRegion.Width) / 2, _rectRegion.Y);
                        break;
                    case GradientCenterStyle.BorderS:
                        _gradientCenter = new Point(_rectRegion.X + (_rectRegion.Width) / 2, _rectRegion.Y + _rectRegion.Height);
                        break;
                    case GradientCenterStyle.BorderW:
                        _gradientCenter = new Point(_rectRegion.X, _rectRegion.Y + (_rectRegion.Height) / 2);
                        break;
                    case GradientCenterStyle.BorderE:
                        _gradientCenter = new Point(_rectRegion.X + _rectRegion.Width, _rectRegion.Y + (_rectRegion.Height) / 2);
                        break;
                    case GradientCenterStyle.BorderNW:
                        _gradientCenter = new Point(_rectRegion.X, _rectRegion.Y);
                        break;
                    case GradientCenterStyle.BorderNE:
                        _gradientCenter = new Point(_rectRegion.X + _rectRegion.Width, _rectRegion.Y);
                        break;
                    case GradientCenterStyle.BorderSW:
                        _gradientCenter = new Point(_rectRegion.X, _rectRegion.Y + _rectRegion.Height);
                        break;
                    case GradientCenterStyle.BorderSE:
                        _gradientCenter = new Point(_rectRegion.X + _rectRegion.Width, _rectRegion.Y + _rectRegion.Height);
                        break;
                    case GradientCenterStyle.EccenterNW:
                        _gradientCenter = new Point(_rectRegion.X + (_rectRegion.Width) / 3, _rectRegion.Y + (_rectRegion.Height) / 3);
                        break;
                    case GradientCenterStyle.EccenterNE:
                        _gradientCenter = new Point(_rectRegion.X + (_rectRegion.Width) / 3 * 2, _rectRegion.Y + (_rectRegion.Height) / 3);
                        break;
                    case GradientCenterStyle.EccenterSW:
                        _gradientCenter = new Point(_rectRegion.X + (_rectRegion.Width) / 3, _rectRegion.Y + (_rectRegion.Height) / 3 * 2);
                        break;
                    case GradientCenterStyle.EccenterSE:
                        _gradientCenter = new Point(_rectRegion.X + (_rectRegion.Width) / 3 * 2, _rectRegion.Y + (_rectRegion.Height) / 3 * 2);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Set Gradient Style Error. " + ex.Message);
            }
            return _gradientCenter;
        }


        /// <summary>
        /// Uses the node's stored alignments and style.
        /// </summary>
        protected GraphicsPath GetFontPath(Graphics g)
        {
            return GetFontPath(g, this._saVertical, this._saHoriz, this._fontStyle);
        }

        /// <summary>
        /// Builds the caption as a GraphicsPath laid out in the unrotated _rectRegion. The caller
        /// rotates it.
        /// </summary>
        protected GraphicsPath GetFontPath(Graphics g, StringAlignment pSAVertical, StringAlignment pSAHoriz, FontStyle pFontStyle)
        {
            GraphicsPath gp = new GraphicsPath();

            //使字体适应图形的大小
            if (_caption != "")
            {
                if (_autoResizeFont)
                {
                    // Scales the font so the caption spans about 1.3 times the rectangle width.
                    // Width 100, measured caption 50 and size 11 give floor(100/50*11*1.3) =
                    // floor(28.6) = 28. Because _font is replaced, the next draw measures with the
                    // new size.
                    float fSize = (float)Math.Floor((decimal)(_rectRegion.Width / g.MeasureString(_caption, _font).Width * _font.Size * 1.3));
                    // A result of 0 or less, as from a very narrow rectangle, keeps the old font.
                    // The new font carries only the family and size; the style applied to the path
                    // comes from pFontStyle.
                    if (fSize > 0)
                        _font = new Font(_font.FontFamily, fSize);
                }
                StringFormat sf = new StringFormat();
                sf.Alignment = pSAHoriz;
                sf.LineAlignment = pSAVertical;

                gp.AddString(_caption, _font.FontFamily, (int)pFontStyle, _font.Size, _rectRegion, sf);
            }

            return gp;
        }

        /// <summary>
        /// Expects gp to be the outline in unrotated coordinates. gp is transformed in place and
        /// disposed here, so the caller must not reuse it. Any exception skips the rest of the
        /// draw.
        /// </summary>
        protected void DrawRadiusFill(Graphics g, GraphicsPath gp)
        {
            try
            {
                //设置图形的区域
                _rectRegion = new Rectangle(_location, _size);
                Pen p = new Pen(_lineColor, _lineWidth);
                Brush b = new SolidBrush(_fillColor);
                
                GraphicsPath gpFont = GetFontPath(g, this._saVertical, this._saHoriz, this._fontStyle);

                //将GraphicsPath对象按变换矩阵变换
                //RotateAt：按照指定的旋转度数与旋转中心按顺序对此 Matrix 结构的转换矩阵相乘。
                Matrix m = new Matrix();
                m.RotateAt(_angle, Center(_rectRegion));

                gp.Transform(m);
                // Taken after the transform, so PathPoints match the drawn, rotated outline.
                _pathPoints = gp.PathPoints;
                gpFont.Transform(m);


                #region 给图形填充设置颜色

                // Recomputed each draw so the centre follows moves and resizes. It is taken from
                // the unrotated rectangle and is not passed through m.
                _gradientCenter = SetGradientStyle(_gradientStyle);

                // None draws no fill, only the outline and caption.
                if (_gradientStyle == GradientCenterStyle.None)
                {
                }
                else if (_gradientStyle == GradientCenterStyle.Solid)
                {
                    g.FillPath(b, gp);
                }
                else if (_gradientStyle == GradientCenterStyle.Linear)
                {
                    // The brush spans the unrotated rectangle from _colorOut to _colorCenter. Its
                    // transform is then replaced with a rotation by _angle plus the gradient angle
                    // about the same centre.
                    LinearGradientBrush lgb = new LinearGradientBrush(_rectRegion, _colorOut, _colorCenter, this._linearGradientAngle);
                    lgb.SetSigmaBellShape(_focus, _scale);
                    // m is reused here, so Reset drops the shape rotation first; it is disposed at
                    // the end.
                    m.Reset();
                    m.RotateAt(_angle + this._linearGradientAngle, Center(_rectRegion));
                    lgb.Transform = m;
                    g.FillPath(lgb, gp);
                    lgb.Dispose();
                }
                else
                {
                    // The centre and border styles use one surround colour, so the fill blends
                    // from _colorCenter at the chosen point to _colorOut at the outline.
                    PathGradientBrush pb = new PathGradientBrush(gp);
                    pb.CenterPoint = _gradientCenter;
                    pb.CenterColor = _colorCenter;
                    pb.SurroundColors = new Color[] { _colorOut };
                    g.FillPath(pb, gp);
                    pb.Dispose();
                }
                #endregion

                // The outline is drawn after the fill and the caption after both, so each stays on
                // top.
                g.DrawPath(p, gp);
                using (Brush lFontBrush = new SolidBrush(_fontColor))
                    g.FillPath(lFontBrush, gpFont);//绘制图形文字

                //选中图形之后动态显示的虚线外框
                if (_isSelected)
                {
                    Pen pHighlight = new Pen(_colorHighlight, 1.0F);
                    pHighlight.DashStyle = DashStyle.DashDot;
                    // SelectionBox ignores its argument and returns a new path. The handles and
                    // the added _rectRegion frame are unrotated.
                    gp = SelectionBox(gp);
                    gp.AddRectangle(this._rectRegion);
                    g.DrawPath(pHighlight, gp);
                    pHighlight.Dispose();
                }

                //绘制图形上的 “锁”
                if (_isLocked)
                {
                    Pen pLock = new Pen(Color.Black, 1.0F);
                    // The glyph sits at the unrotated top-left corner and ignores _angle.
                    gp = DrawLock();
                    g.DrawPath(pLock, gp);
                    pLock.Dispose();
                }

                m.Dispose();
                gp.Dispose();
                p.Dispose();
                b.Dispose();
                gpFont.Dispose();
            }
            catch { }
        }

        //绘制“锁”画法
        protected GraphicsPath DrawLock()
        {
            GraphicsPath gp = new GraphicsPath();
            // A 6x6 glyph inset by 1 pixel: a shackle ring on top and a body in the lower half,
            // from y+3 with height 4, crossed by a keyhole line at y+5.
            int x = _location.X + 1;
            int y = _location.Y + 1;
            int nWidth = 6;
            int nHeight = 6;
            int nTick = 2;
            // The outer arc runs over the top from left to right and the inner arc runs back.
            // CloseFigure joins them into the band of the shackle.
            gp.AddArc(x + 1, y, nWidth - 2, nHeight, -180, 180);
            gp.AddArc(x + nTick, y + nTick, nWidth - 2 * nTick, nHeight - 2 * nTick, 0, -180);
            gp.CloseFigure();
            gp.AddRectangle(new Rectangle(x, y + nHeight / 2, nWidth, nHeight / 2 + 1));
            gp.AddLine(x + 2, y + 5, x + 4, y + 5);
            gp.CloseFigure();

            return gp;
        }

        //绘制外框
        protected GraphicsPath SelectionBox(GraphicsPath gp)
        {
            // Eight 4x4 handles at the corners and edge midpoints. The -2 offset centres each
            // handle on its point. Location (10,10) and size (40,20) give handles at (8,8),
            // (28,8), (48,8), (48,18), (48,28), (28,28), (8,28) and (8,18).
            gp = new GraphicsPath();
            int x = _location.X - 2;
            int y = _location.Y - 2;
            int nWidth = _size.Width;
            int nHeight = _size.Height;
            Size size = new Size(4, 4);//边框角上的矩形小块的长宽为4
            Point p;

            p = new Point(x, y);//左上角
            //AddRectangle：将矩形添加到此路径的当前图中
            gp.AddRectangle(new Rectangle(p, size));
            p = new Point(x + nWidth / 2, y);//计算并获取每个绘制的矩形小块的左上角坐标
            gp.AddRectangle(new Rectangle(p, size));
            p = new Point(x + nWidth, y);
            gp.AddRectangle(new Rectangle(p, size));
            p = new Point(x + nWidth, y + nHeight / 2);
            gp.AddRectangle(new Rectangle(p, size));
            p = new Point(x + nWidth, y + nHeight);
            gp.AddRectangle(new Rectangle(p, size));
            p = new Point(x + nWidth / 2, y + nHeight);
            gp.AddRectangle(new Rectangle(p, size));
            p = new Point(x, y + nHeight);
            gp.AddRectangle(new Rectangle(p, size));
            p = new Point(x, y + nHeight / 2);
            gp.AddRectangle(new Rectangle(p, size));

            return gp;
        }

        //图元的变换
        public Point rotatePoint(Point basePoint, Point sourcePoint, double rotationAngle)
        {
            // Rotates sourcePoint about basePoint in polar form. With screen y pointing down, a
            // positive angle turns clockwise. Base (0,0), source (10,0) and 90 give (0,10). The
            // int casts truncate toward zero. On any exception the source point is returned
            // unchanged.
            try
            {
                double r, angle;
                double offsetx = sourcePoint.X - basePoint.X;
                double offsety = sourcePoint.Y - basePoint.Y;
                double mod_angle, newx, newy;
                double rotateangle = rotationAngle * (Math.PI / 180);
                r = Math.Sqrt(Math.Pow(offsetx, 2) + Math.Pow(offsety, 2));
                // Atan2 keeps the quadrant of the offset, so a point left of the base stays left.
                angle = Math.Atan2(offsety, offsetx);
                mod_angle = angle + rotateangle;
                newx = r * Math.Cos(mod_angle);
                newy = r * Math.Sin(mod_angle);
                newx += basePoint.X;
                newy += basePoint.Y;
                Point p = new Point((int)newx, (int)newy);
                return p;
            }
            catch
            {
                return sourcePoint;
            }
        }

        //多边形的变换
        public Point[] PolygonPoints(Point basePoint, Point SourcePoint, int sides)
        {
            // Vertices are spaced 360/sides degrees apart, starting at SourcePoint; sides 4 gives
            // 0, 90, 180 and 270. With sides 0 the loop does not run and the array is empty.
            Point[] ptRT = new Point[sides];
            for (int i = 0; i < sides; i++)
                ptRT[i] = rotatePoint(basePoint, SourcePoint, (360.0 / sides) * i);
            return ptRT;
        }

        //星形图的变换
        public Point[] StarPoints(Point basePoint, Point SourcePoint, int nStar, float ratio)
        {
            Point[] ptRT = new Point[nStar * 2];
            Point p;    //中间过渡点
            // The inner point lies at ratio of the way from base to source, so ratio 0.5 gives
            // inner vertices at half the outer radius.
            p = new Point((int)(basePoint.X + (SourcePoint.X - basePoint.X) * ratio), (int)(basePoint.Y + (SourcePoint.Y - basePoint.Y) * ratio));

            // Outer and inner points alternate. With nStar 5, outer points sit at 0, 72, 144 and
            // so on, and inner points at 36, 108 and so on.
            for (int i = 0; i < nStar; i++)
            {
                ptRT[i * 2] = rotatePoint(basePoint, SourcePoint, (360.0 / nStar) * i);
                ptRT[i * 2 + 1] = rotatePoint(basePoint, p, (360.0 / nStar) * (i + 0.5f));
            }
            return ptRT;
        }

        /// <summary>
        /// Rotates the points in place and returns the same array; angle 0 leaves them untouched.
        /// cosA first holds the angle in radians, since 57.29578 is degrees per radian. The offsets
        /// a and b keep ptCenter fixed. On screen this turns counter-clockwise, opposite to
        /// rotatePoint: (1,0) about the origin by 90 becomes (0,-1). Results are truncated to int.
        /// </summary>
        protected Point[] Rotate(Point ptCenter, Point[] ptControl, float angle)
        {
            if (angle != 0)
            {
                double cosA, sinA, a, b;
                int i;
                double xt, yt;
                cosA = angle / 57.29578;
                sinA = Math.Sin(cosA);
                cosA = Math.Cos(cosA);
                a = ptCenter.X - ptCenter.X * cosA - ptCenter.Y * sinA;
                b = ptCenter.Y + ptCenter.X * sinA - ptCenter.Y * cosA;
                i = 0;
                while (i < ptControl.Length)
                {
                    xt = ptControl[i].X * cosA + ptControl[i].Y * sinA + a;
                    yt = -ptControl[i].X * sinA + ptControl[i].Y * cosA + b;
                    ptControl[i].X = (int)xt;
                    ptControl[i].Y = (int)yt;
                    i += 1;
                }
            }
            return ptControl;
        }

        /// <summary>
        /// Shifts every point in place by offset and returns the same array.
        /// </summary>
        public PointF[] PointOffset(PointF[] p, Point offset)
        {
            Size size = new Size(offset.X, offset.Y);
            for (int i = 0; i < p.Length; i++)
                p[i] += size;
            return p;
        }
        #endregion
    }
}
