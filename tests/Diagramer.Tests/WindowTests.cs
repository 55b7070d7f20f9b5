/*
 * Starts the program through Driver on the Ui thread and checks its initial window: the title, the
 * glyph and theme lists, an empty white canvas, menus, toolbar, status strip and hidden property
 * panel. The second test adds one node per node glyph and checks each one's type, name and
 * position, then adds an ellipse from the toolbar and finds it drawn on the canvas.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Diagramer.Tests
{
    /// <summary>
    /// The start of the program and adding nodes from the palette and toolbar.
    /// </summary>
    public class WindowTests
    {
        [Fact]
        public void StartShowsTheEmptyDiagramWithPalettesMenusAndToolbar()
        {
            Ui.Run(() =>
            {
                Driver lDriver = new Driver();
                Assert.Equal("Pathway Diagrammer 1.0 - No Title", lDriver.Form.Text);

                // The glyph list holds 24 entries, three of them connectors; the theme list holds
                // 55.
                List<Shape> lGlyphs = lDriver.Get<List<Shape>>("lGlyphList");
                Assert.Equal(24, lGlyphs.Count);
                Assert.Equal(3, lGlyphs.Count(g => g is GlyphConnector));
                Assert.Equal(55, lDriver.Get<List<Shape>>("lThemeList").Count);

                Assert.Empty(lDriver.Shapes);
                Bitmap lCanvas = (Bitmap)lDriver.Canvas.Image;
                // A white pixel at the canvas centre shows that nothing has been drawn yet.
                Assert.Equal(Color.White.ToArgb(), lCanvas.GetPixel(lCanvas.Width / 2, lCanvas.Height / 2).ToArgb());

                Assert.Equal(new[] { "&File", "&Edit", "&View", "&Help" }, lDriver.Get<MenuStrip>("menuStrip1").Items.Cast<ToolStripItem>().Select(i => i.Text));
                Assert.True(lDriver.Get<ToolStrip>("toolStrip1").Items.Count > 10);
                Assert.Equal(3, lDriver.Get<StatusStrip>("statusStrip").Items.Count);
                Assert.Same(lDriver.Get<ContextMenuStrip>("cmuMain"), lDriver.Canvas.ContextMenuStrip);
                Assert.False(lDriver.Get<Panel>("pnlProperty").Visible);
            });
        }

        [Fact]
        public void EveryNodeGlyphAddsItsShapeAtTheCornerNamedByPrefixAndOrder()
        {
            // Each node genre maps to the prefix of its default name, which the shape's Order
            // number follows. Some prefixes differ from the genre's name, such as Ball for Ellipse
            // and Polygon for Pentagon.
            Dictionary<ShapeGenre, string> lPrefix = new Dictionary<ShapeGenre, string>
            {
                { ShapeGenre.Rectangle, "Rect" }, { ShapeGenre.Ellipse, "Ball" }, { ShapeGenre.Diamond, "Diamond" },
                { ShapeGenre.Trapezoid, "Trapezoid" }, { ShapeGenre.Hexagon, "Hexagon" }, { ShapeGenre.Pentagon, "Polygon" },
                { ShapeGenre.Star, "Star" }, { ShapeGenre.Moon, "eclipse" }, { ShapeGenre.Triangle, "Triangle" },
                { ShapeGenre.Omega, "Omega" }, { ShapeGenre.Phosphorus, "Phospho" }, { ShapeGenre.Peanut, "Peanut" },
                { ShapeGenre.Arrow, "Arrow" }, { ShapeGenre.Antibody, "Antibody" }, { ShapeGenre.Channel, "Channel" },
                { ShapeGenre.Complex, "Complex" }, { ShapeGenre.Receptor, "Receptor" }, { ShapeGenre.Y, "Y" },
                { ShapeGenre.YRound, "YRound" }, { ShapeGenre.YSquare, "YSquare" }, { ShapeGenre.Membrane, "Membrane" }
            };
            Ui.Run(() =>
            {
                Driver lDriver = new Driver();
                List<Shape> lGlyphs = lDriver.Get<List<Shape>>("lGlyphList");
                for (int i = 3; i < 24; i++)
                {
                    lDriver.ClickGlyph(i);
                    Shape lShape = lDriver.Shapes.Last();
                    // Each glyph adds exactly one shape, so after glyph i the count is i - 2;
                    // glyph 3 gives 1 and glyph 23 gives 21.
                    Assert.Equal(i - 2, lDriver.Shapes.Count);
                    Assert.Equal(lGlyphs[i].ShapeType, lShape.ShapeType);
                    Assert.Equal(lPrefix[lShape.ShapeType] + lShape.Order, lShape.Name);
                    Assert.Equal(new Point(0, 0), lShape.Location);
                }
                Assert.EndsWith("*", lDriver.Form.Text);
                // UIDs and Orders must both be unique across the 21 added shapes.
                Assert.Equal(21, lDriver.Shapes.Select(s => s.UID).Distinct().Count());
                Assert.Equal(21, lDriver.Shapes.Select(s => s.Order).Distinct().Count());

                lDriver.Click("tsbInsNode");
                Assert.Equal(ShapeGenre.Ellipse, lDriver.Shapes.Last().ShapeType);
                // The new node is drawn at the top left corner of the white canvas.
                Shape lLast = lDriver.Shapes.Last();
                // The row at half the node's height is scanned from x 1 to width - 2 for any
                // non-white pixel, showing the node was drawn at the corner.
                Assert.Contains(Enumerable.Range(1, lLast.Size.Width - 2), x => lDriver.Pixel(x, lLast.Size.Height / 2).ToArgb() != Color.White.ToArgb());
            });
        }
    }
}
