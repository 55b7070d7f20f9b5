/*
 * Shape is the base for drawable diagram elements. It holds position, size, colours, order, and
 * selection and lock state, and leaves rendering to the abstract Draw. Hit testing through
 * IsCollision classifies a point against 10-pixel zones around the shape's corners, edges and
 * interior. It stores the zone in _collisionType and the matching cursor in _cursor, which
 * GetCursor returns, so the cursor always reflects the most recent IsCollision call. _rectRegion
 * is only assigned through its setter or by a subclass, and it is not kept in sync with _location
 * and _size here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Diagramer
{
    [Serializable]
    public abstract class Shape
    {
        /// <summary>
        /// Written by the point overload of IsCollision; Missed when the last point hit nothing.
        /// </summary>
        private CollisionType _collisionType;
        protected ShapeGenre _shapeType;
        private string _uID;
        
        protected Point _pntMouseOffset;     //记录鼠标按下时的位置与左上角的偏移量，以说明鼠标按下时点的位置
        protected int _order;
        protected bool _isSelected;
        protected bool _isConnector;
        /// <summary>
        /// Not serialized, so after binary deserialization it stays null until the next
        /// IsCollision.
        /// </summary>
        [NonSerialized]
        protected Cursor _cursor;
        /// <summary>
        /// Read by both IsCollision overloads; Node rebuilds it from _location and _size on each
        /// draw.
        /// </summary>
        protected Rectangle _rectRegion;
        protected bool _isLocked;

        #region 属性界面设计
        protected string _name = "";
        protected Color _lineColor = Color.Red;
        protected Color _fillColor = Color.Crimson;
        protected float _lineWidth = 1.0F;
        protected Point _location = new Point(0,0);
        protected Size _size = new Size(20, 30);
        protected string _functionString = " " ;
        protected Color _colorHighlight = Color.Blue;   //高亮色
        #endregion

        //构造函数如下：
        protected Shape() { }

        #region Method

        //图形的绘制，纯虚函数
        public abstract void Draw(Graphics pGraphics);

        //存储鼠标在图形上点所处的位置（左上角、右上角、右。。）
        public CollisionType CollisionPosition
        {
            get { return this._collisionType; }
            set { this._collisionType = value; }
        }

        /// <summary>
        /// 判断鼠标是否位于图形中（框选）
        /// </summary>
        /// <param name="pPoint"></param>
        /// <returns></returns>
        public bool IsCollision(Point pPoint)
        {
            // A 2x2 probe square at the point, so a hit needs overlap rather than exact
            // containment.
            Rectangle rect = new Rectangle(pPoint, new Size(2, 2));

            //给出选中图形时鼠标的形状
            //1、判断是否选中较小图形的内部
            if (_rectRegion.IntersectsWith(rect) && !(_size.Width > 10 && _size.Height > 10))
            {
                _collisionType = CollisionType.Center;
                _cursor = Cursors.SizeAll;
                return true;
            }
            else
            {
                //2、判断是否位于图形的边界上
                //位于左上角
                if (rect.IntersectsWith(new Rectangle(_location.X - 5, _location.Y - 5, 10, 10)))
                    _collisionType = CollisionType.TopLeftCorner;
                else if (rect.IntersectsWith(new Rectangle(_location.X + 5, _location.Y - 5, _size.Width - 10, 10)))//位于上边线
                    _collisionType = CollisionType.TopEdge;
                else if (rect.IntersectsWith(new Rectangle(_location.X + _size.Width - 5, _location.Y - 5, 10, 10)))//位于右上角
                    _collisionType = CollisionType.TopRightCorner;
                else if (rect.IntersectsWith(new Rectangle(_location.X + _size.Width - 5, _location.Y + 5, 10, _size.Height - 10)))
                    _collisionType = CollisionType.RightEdge;
                else if (rect.IntersectsWith(new Rectangle(_location.X + _size.Width - 5, _location.Y + _size.Height - 5, 10, 10)))
                    _collisionType = CollisionType.BottomRightCorner;
                else if (rect.IntersectsWith(new Rectangle(_location.X + 5, _location.Y + _size.Height - 5, _size.Width - 10, 10)))
                    _collisionType = CollisionType.BottomEdge;
                else if (rect.IntersectsWith(new Rectangle(_location.X - 5, _location.Y + _size.Height - 5, 10, 10)))
                    _collisionType = CollisionType.BottomLeftCorner;
                else if (rect.IntersectsWith(new Rectangle(_location.X - 5, _location.Y + 5, 10, _size.Height - 10)))
                    _collisionType = CollisionType.LeftEdge;
                else if (rect.IntersectsWith(new Rectangle(_location.X + 5, _location.Y + 5, _size.Width - 10, _size.Height - 10)))
                    _collisionType = CollisionType.Center;
                else _collisionType = CollisionType.Missed;

                //给出选中图形时鼠标的形状
                switch (_collisionType)
                {
                    case CollisionType.Missed:
                        _cursor = Cursors.Default;
                        break;
                    case CollisionType.Center:
                        _cursor = Cursors.SizeAll;
                        break;
                    case CollisionType.LeftEdge:
                    case CollisionType.RightEdge:
                        _cursor = Cursors.SizeWE;
                        break;
                    case CollisionType.TopEdge:
                    case CollisionType.BottomEdge:
                        _cursor = Cursors.SizeNS;
                        break;
                    case CollisionType.TopLeftCorner:
                    case CollisionType.BottomRightCorner:
                        _cursor = Cursors.SizeNWSE;
                        break;
                    case CollisionType.TopRightCorner:
                    case CollisionType.BottomLeftCorner:
                        _cursor = Cursors.SizeNESW;
                        break;
                }

                // Any zone other than Missed counts as a hit.
                if (_collisionType != CollisionType.Missed)
                    return true;

                else return false;
            }
        }

        /// <summary>
        /// Tests only overlap with _rectRegion, as for rubber-band selection. It sets the move
        /// cursor but leaves _collisionType unchanged.
        /// </summary>
        public bool IsCollision(Rectangle pRect)
        {
            if (_rectRegion.IntersectsWith(pRect))
            {
                _cursor = Cursors.SizeAll;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Integer division: (10,20,91,61) gives (55,50).
        /// </summary>
        public Point Center(Rectangle pRec)
        {
            return new Point(pRec.Left + pRec.Width / 2, pRec.Top + pRec.Size.Height / 2);
        }

        /// <summary>
        /// The halves are still integer divisions before conversion, so this returns the same value
        /// as Center, such as 55 and not 55.5.
        /// </summary>
        public PointF CenterF(Rectangle pRec)
        {
            return new PointF(pRec.Left + pRec.Width / 2, pRec.Top + pRec.Size.Height / 2);

        }

        #endregion

        #region Properties
        
        public ShapeGenre ShapeType
        {
            get { return this._shapeType; }
            set { this._shapeType = value; }
        }

        public string UID
        {
            get { return this._uID; }
            set { this._uID = value; }
        }

        public string Name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        public Point MouseOffset
        {
            get { return this._pntMouseOffset; }
            set { this._pntMouseOffset = value; }
        }
        
        public int Order
        {
            get { return this._order; }
            set { this._order = value; }
        }

        /// <summary>
        /// Node draws its dashed handles and frame when this is true.
        /// </summary>
        public virtual bool IsSelected
        {
            get { return this._isSelected; }
            set { this._isSelected = value; }
        }

        public bool IsConnector
        {
            get { return this._isConnector; }
            set { this._isConnector = value; }
        }

        public Color LineColor
        {
            get { return this._lineColor; }
            set { this._lineColor = value; }
        }

        public Color FillColor
        {
            get { return this._fillColor; }
            set { this._fillColor = value; }
        }

        public float LineWidth
        {
            get { return this._lineWidth; }
            set { this._lineWidth = value; }
        }

        /// <summary>
        /// Null before the first point or rectangle hit test, and after deserialization.
        /// </summary>
        public virtual Cursor GetCursor()
        {
            return this._cursor;
        }

        /// <summary>
        /// Changing Location does not move _rectRegion until a subclass rebuilds it, so hit tests
        /// can lag until the next draw.
        /// </summary>
        public virtual Point Location
        {
            get { return this._location; }
            set { this._location = value; }
        }

        public Size Size
        {
            get { return this._size; }
            set { this._size = value; }
        }

        public Rectangle RectRegion
        {
            get { return this._rectRegion; }
            set { this._rectRegion = value; }
        }

        public string Function
        {
            get { return this._functionString; }
            set { this._functionString = value; }
        }

        public Color ColorHighlight
        {
            get { return this._colorHighlight; }
            set { this._colorHighlight = value; }
        }

        public bool IsLocked
        {
            get { return this._isLocked; }
            set { this._isLocked = value; }
        }

        #endregion
    }
}
