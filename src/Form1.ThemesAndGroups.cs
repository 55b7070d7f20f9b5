/*
 * Builds a palette of theme swatches and keeps a tree of shape groups for the diagram editor.
 * InitTheme turns a table of style rows into ellipse Node shapes in lThemeList, paints them into
 * lBitmapTheme and creates lThemeSample; it must run before the pnlTheme mouse handlers and
 * pnlCurrentTheme_Paint, which read those fields. Hovering a swatch highlights it, and a left
 * release copies its colours, focus, scale and line settings onto every selected shape in
 * lListShapes. btnTheme_Click copies the style of the shape at index selected into lThemeSample.
 * The trvGroup handlers keep groups as tree nodes whose children carry a shape's UID as key and
 * its name as text, and they match those keys against lListShapes to select, deselect or rename
 * shapes, calling fileModified after most edits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Diagramer
{
    public partial class Form1 : Form
	{
        /// <summary>
        /// Fills lThemeList with one ellipse per table row, draws each ellipse with its name into
        /// lBitmapTheme, copies that bitmap onto pnlTheme and creates lThemeSample at the first
        /// row's position.
        /// </summary>
        void InitTheme()
        {
          

            // Each row has eight columns, read by index in the loop below: name, gradient style,
            // boundary colour, centre colour, focus, scale, line colour and line width. The loop
            // unboxes each cell to an exact type. Colours must stay uint literals, focus and scale
            // float literals with the f suffix, and width an int. A cell of any other type, such
            // as 0.3 without f, throws InvalidCastException at the cast.
            object[,] themeInfo = new object[,] {
                {
                "Red",
                GradientCenterStyle.Center,
                0xffff0000,
                0xffffffff, 
                0.3f,
                0.85f,
                0xffff0000,
                1
                },
                {
                "Green",
                GradientCenterStyle.Center,
                0xff00ff00,
                0xffffffff, 
                0.3f,
                0.85f,
                0xff00ff00,
                1
                },
                {
                "Blue",
                GradientCenterStyle.Center,
                0xff0000ff,
                0xffffffff, 
                0.3f,
                0.85f,
                0xff0000ff,
                1
                },
                { "Yellow",
                GradientCenterStyle.Center,
                0xffffff00,
                0xffffffff, 
                0.3f,
                0.85f,
                0xffffff00,
                1},
                    { "Purple",
                GradientCenterStyle.Center,
                0xffff00ff,
                0xffffffff, 
                0.3f,
                0.85f,
                0xffff00ff,
                1},
                { "Cyan",
                GradientCenterStyle.Center,
            0xff00ffff,
                0xffffffff, 
                0.3f,
                0.85f,
                0xff00ffff,
                1},
                { "White",
                GradientCenterStyle.Center,
            0xffffffff,
                0xffffffff, 
                0.3f,
                0.85f,
                0xff7f7f7f,
                1},
                   { "Black",
                GradientCenterStyle.Center,
            0xff000000,
                0xffffffff, 
                0.3f,
                0.85f,
                0xff000000,
                1},

                           { "Crystal Blue",
                GradientCenterStyle.Center,
            0xff0757d4,
                0xff0cf1f4, 
                0.3f,
                0.85f,
                0xff0559d6,
                1},

                           { "Dark Blue",
                GradientCenterStyle.Center,
            0xff0a024b,
                0xff445b8d, 
                0.3f,
                0.85f,
                0xff0d034c,
                1},

                           { "Mid Blue",
                GradientCenterStyle.Center,
            0xff0064b4,
                0xff40bff2, 
                0.3f,
                0.85f,
                0xff0055aa,
                1},

                                           { "Light Blue",
                GradientCenterStyle.Center,
            0xff30aad9,
                0xffa1d6e4, 
                0.3f,
                0.85f,
                0xff0297db,
                1},

                                                                           { "Gray Blue",
                GradientCenterStyle.Center,
            0xff26265c,
                0xff9292fc, 
                0.3f,
                0.85f,
                0xff0a0a30,
                1},

                                                                                                          { "Gray Blue",
                GradientCenterStyle.Center,
            0xff516eaa,
                0xffa1cee0, 
                0.3f,
                0.85f,
                0xff20377a,
                1},



                                                                                                                                          { "Blue Stone",
                GradientCenterStyle.Center,
            0xff1a9cc0,
                0xffa3ffff, 
                0.3f,
                0.85f,
                0xff1694c6,
                1},
                                                                                                                                                                         { "Blue2",
                GradientCenterStyle.Center,
            0xff7f7fbf,
                0xffa8abfc, 
                0.3f,
                0.85f,
                0xff8488c8,
                1},
                                                                                                                                                                                                        { "Blue3",
                GradientCenterStyle.Center,
            0xff1d44ad,
                0xffacbadf, 
                0.3f,
                0.85f,
                0xff1e761d,
                1},

                                                                                                                                                                                                                                        { "Ocean",
                GradientCenterStyle.Center,
            0xff1dc6cd,
                0xff59fde2, 
                0.3f,
                0.85f,
                0xff23819d,
                1},
                                                                                                                                                                                                                                                                        { "Blue4",
                GradientCenterStyle.Center,
            0xff1a4ca5,
                0xffdbb9ff, 
                0.3f,
                0.85f,
                0xff323fff,
                1},
                                                                                                                                                                                                                                                                                                        { "Gold",
                GradientCenterStyle.Center,
            0xffd45707,
                0xfff4f10c, 
                0.3f,
                0.85f,
                0xffd65905,
                1},
                                                                                                                                                                                                                                                                                                                                                { "Copper",
                GradientCenterStyle.Center,
            0xff6a1a00,
                0xffd78309, 
                0.3f,
                0.85f,
                0xff661a00,
                1},
                { "Sand",
                GradientCenterStyle.Center,
            0xff5a2600,
                0xffc77e47, 
                0.3f,
                0.85f,
                0xff481d00,
                1},

                                                                                                                                                                                                                                                                                { "Copper2",
                GradientCenterStyle.Center,
            0xffb05528,
                0xffffa25c, 
                0.3f,
                0.85f,
                0xff903d1b,
                1},


                                                                                                                                                                                                                                                                                { "Red.Red",
                GradientCenterStyle.Center,
            0xffd2232a,
                0xfff46b58, 
                0.3f,
                0.85f,
                0xffc2262c,
                1},


                { "Red Orange",
                GradientCenterStyle.Center,
            0xffbc080b,
                0xfff95f3d, 
                0.3f,
                0.85f,
                0xffaa0100,
                1},


                { "Brown",
                GradientCenterStyle.Center,
            0xffbe493f,
                0xffd39999, 
                0.3f,
                0.85f,
                0xffb5453a,
                1},
  { "Orange",
                GradientCenterStyle.Center,
            0xffff8300,
                0xffffddc3, 
                0.3f,
                0.85f,
                0xfff53a03,
                1},

                { "Orange2",
                GradientCenterStyle.Center,
            0xffca0427,
                0xfffed61f, 
                0.3f,
                0.85f,
                0xff703d00,
                1},

                { "Purple",
                GradientCenterStyle.Center,
            0xff780376,
                0xffddc3dc, 
                0.3f,
                0.85f,
                0xff520533,
                1},

                { "Purple2",
                GradientCenterStyle.Center,
            0xff501687,
                0xffed79ff, 
                0.3f,
                0.85f,
                0xff4c1388,
                1},

                { "Purple3",
                GradientCenterStyle.Center,
            0xff7c16aa,
                0xffff3dff, 
                0.3f,
                0.85f,
                0xff5c1c8a,
                1},

                { "Purple4",
                GradientCenterStyle.Center,
            0xff602373,
                0xffffa4e2, 
                0.3f,
                0.85f,
                0xff3c0f46,
                1},

                { "Purple5",
                GradientCenterStyle.Center,
            0xffeab4e8,
                0xfff9d4f6, 
                0.3f,
                0.85f,
                0xff925c8d,
                1},

                { "Purple6",
                GradientCenterStyle.Center,
            0xffaf5ef9,
                0xffdecbf9, 
                0.3f,
                0.85f,
                0xff6012a6,
                1},

                { "Pink",
                GradientCenterStyle.Center,
            0xfff070ab,
                0xffffe3ff, 
                0.3f,
                0.85f,
                0xffd1a1b7,
                1},

                { "Pink2",
                GradientCenterStyle.Center,
            0xfff05952,
                0xffffc5bd, 
                0.3f,
                0.85f,
                0xffba1e21,
                1},
                { "Red2",
                GradientCenterStyle.Center,
            0xffe01743,
                0xffffa49e, 
                0.3f,
                0.85f,
                0xffa1161d,
                1},
                { "Yellow Stone",
                GradientCenterStyle.Center,
            0xffba8200,
                0xffffff59, 
                0.3f,
                0.85f,
                0xffa26a00,
                1},

                { "Yellow2",
                GradientCenterStyle.Center,
            0xffc3c406,
                0xffeaf908, 
                0.3f,
                0.85f,
                0xffc77e18,
                1},
                { "Yellow3",
                GradientCenterStyle.Center,
            0xffbb6903,
                0xfff4fbb5, 
                0.3f,
                0.85f,
                0xff9a5801,
                1},

                    { "Green.Green",
                GradientCenterStyle.Center,
            0xff00713b,
                0xffc5e29f, 
                0.3f,
                0.85f,
                0xff02713c,
                1},
     { "Green2",
                GradientCenterStyle.Center,
            0xff09bf08,
                0xff4dfe36, 
                0.3f,
                0.85f,
                0xff439a4c,
                1},
                         { "Mid Green",
                GradientCenterStyle.Center,
            0xff023e0a,
                0xff029a1a, 
                0.3f,
                0.85f,
                0xff021a06,
                1},


                              { "Leaf",
                GradientCenterStyle.Center,
            0xff2b999a,
                0xff5dc19b, 
                0.3f,
                0.85f,
                0xff04433a,
                1},

                { "leaf2",
                GradientCenterStyle.Center,
            0xff23a84b,
                0xff93ebc3, 
                0.3f,
                0.85f,
                0xff096058,
                1},


                                 { "Leaf3",
                GradientCenterStyle.Center,
            0xff1b86a6,
                0xff137c51, 
                0.3f,
                0.85f,
                0xff096058,
                1},




                                  { "Leaf4",
                GradientCenterStyle.Center,
            0xff2b7f34,
                0xff6ac07f, 
                0.3f,
                0.85f,
                0xff155a2d,
                1},
                { "Light Gray",
                GradientCenterStyle.Center,
            0xffcccdcf,
                0xfff8f8f8, 
                0.3f,
                0.85f,
                0xff7f7f7f,
                1},

                { "Black Gray",
                GradientCenterStyle.Center,
            0xff0e0e0e,
                0xff5f5f5f, 
                0.3f,
                0.85f,
                0xff000000,
                1},


                { "Dark gray",
                GradientCenterStyle.Center,
            0xff576163,
                0xff8d9597, 
                0.3f,
                0.85f,
                0xff465052,
                1},
                { "Dark Gray2",
                GradientCenterStyle.Center,
            0xff3d3d3d,
                0xffa7a7a7, 
                0.3f,
                0.85f,
                0xff2e2e2e,
                1},
                { "Mid Gray",
                GradientCenterStyle.Center,
            0xff4b4b4b,
                0xff5c5d5f, 
                0.3f,
                0.85f,
                0xff202020,
                1},
                { "Gray2",
                GradientCenterStyle.Center,
            0xffcecece,
                0xffededed, 
                0.3f,
                0.85f,
                0xffaeaeae,
                1},
                { "Ivory",
                GradientCenterStyle.Center,
            0xffe4e4b9,
                0xfff5f5e6, 
                0.3f,
                0.85f,
                0xffdcdcdc,
                1},
                { "Silver",
                GradientCenterStyle.Center,
            0xff3f413e,
                0xfff9f3e7, 
                0.3f,
                0.85f,
                0xff8d8d83,
                1}


            };
          
            // The bitmap is tall enough for the current table: 55 rows at 23 pixels each place the
            // last ellipse at y = 54 * 23 + 3 = 1245, and it ends at 1265.
            lBitmapTheme = new Bitmap(200, 1600) ;

            // This Graphics draws into the bitmap rather than onto the screen. It is disposed
            // after the loop, together with the font and the brush.
            Graphics lGraphics = Graphics.FromImage(lBitmapTheme) ;
            lGraphics.Clear(Color.White) ;
            // Anti-aliasing is set before any ellipse is drawn, so every swatch edge is smoothed.
            lGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias ;

            // The loop replaces this starting point for every row.
            Point lPoint = new Point(3,3) ;
            // One dimension serves as both the swatch size and the row pitch (dimension + 3). The
            // hit tests in the mouse handlers depend on the ellipses staying at these positions.
            int lDimension = 20;
            Size lSize = new Size(lDimension, lDimension) ;
            // This font is used only for the swatch labels drawn next to each ellipse.
            Font lFont = new Font("Times New Roman",10) ;
            Brush lBrush = new SolidBrush(Color.Black) ;
            
            Node lShape ;


            // Length on a two-dimensional array counts every cell, so dividing by the eight
            // columns gives the row count: 440 / 8 = 55. A row with a different column count does
            // not compile in a rectangular initializer.
            for (int i = 0 ; i < themeInfo.Length / 8 ; ++i)
            {
                // Row i sits at x 10 and y i * 23 + 3. Row 0 is at y 3 and row 2 at y 49, so rows
                // have a 3-pixel gap.
                lPoint = new Point(10,i*(lDimension + 3) + 3)  ;
                // The factory result is cast to Node because the gradient, focus and scale
                // properties set below are used through Node.
                lShape = (Node)ShapeFactory.Ellipse(lPoint,lSize,"")  ;
                lShape.Name = themeInfo[i,0].ToString() ;
                // GetValue returns the same boxed cell as the indexer; it is unboxed to the enum
                // here.
                lShape.GradientStyle = (GradientCenterStyle)themeInfo.GetValue(i,1) ;
                lShape.ColorBoundary = ColorFromHexARGB((uint)themeInfo[i, 2]);
                lShape.ColorCenter = ColorFromHexARGB((uint)themeInfo[i, 3]);
                lShape.Focus = (float)themeInfo[i,4] ;
                lShape.Scale = (float)themeInfo[i,5] ;
                lShape.LineColor = ColorFromHexARGB((uint)themeInfo[i, 6]);
                // The cast to int matches the boxed literal 1 in the last column.
                lShape.LineWidth = (int)themeInfo[i,7] ;
                // The swatch is drawn into the bitmap with its final style, so the image matches
                // what the mouse handlers later copy from lThemeList.
                lShape.Draw(lGraphics) ;
                // The label starts at x 15 + 20 = 35, to the right of the ellipse, which spans x
                // 10 to 30, and shares the ellipse's top edge.
                lGraphics.DrawString(lShape.Name,lFont,lBrush,15  + lDimension, lPoint.Y) ;
                // The list index equals the table row index. pnlTheme_MouseMove stores that index
                // in ThemeSelected.
                lThemeList.Add(lShape);

            }
            
            // The sample sits where the first row does, but apart from the palette.
            lThemeSample = (Node)ShapeFactory.Ellipse(lThemeList[0].Location,lSize,"")  ;

            // Called once, after every ShapeFactory.Ellipse call in this method, including the one
            // for the sample.
            ShapeFactory.ClearCounter() ;

            // The bitmap Graphics is released before a second Graphics for the panel is assigned
            // to the same variable.
            lGraphics.Dispose() ;
            lFont.Dispose() ;
            lBrush.Dispose() ;

            // The panel takes the bitmap's full 200 by 1600 size, even when the rows fill less of
            // it.
            pnlTheme.Width = lBitmapTheme.Width ;
            pnlTheme.Height = lBitmapTheme.Height ;

            // The bitmap is drawn onto the panel once, through a Graphics taken from the window
            // handle rather than from a Paint event in this method.
            lGraphics = Graphics.FromHwnd(pnlTheme.Handle) ;
            lGraphics.DrawImage(lBitmapTheme,0,0) ;

            lGraphics.Dispose() ;
        }

		#region Flag Methods
        /// <summary>
        /// Mouse Move Overriding method on the Theme
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">MouseMove Method Parameters</param>
		private void pnlTheme_MouseMove(object sender, MouseEventArgs e)
		{
			// The pointer position is in pnlTheme client coordinates, the same space the swatches
			// were laid out in.
			Point p = new Point(e.X,e.Y) ;
			// lBModify records whether any swatch changed its highlight, so a repaint is requested
			// only then. Moving inside an already highlighted swatch changes nothing and causes no
			// Invalidate.
			bool lBModify = false ;
			// Once lHit is set, later swatches that also collide fall into the else branch and are
			// unhighlighted.
			bool lHit = false ;
			int i = 0 ;
			// The first ellipse under the pointer is highlighted and every other one
			// unhighlighted.
			for(; i < lThemeList.Count ; ++i)
			{
				Shape lshape = lThemeList[i] ;
				// Every swatch is visited even after a hit, so the swatch the pointer just left
				// loses its highlight in the same pass.
				if(!lHit && lshape.IsCollision(p))
				{
					lHit = true ;
					if(!lshape.IsSelected)
					{
						lshape.IsSelected = true ;
						lBModify = true ;
					}
					// ThemeSelected is updated on every move over a swatch. Moving off all
					// swatches leaves it at the last index.
					ThemeSelected = i ;
				}
				else
				{
					if(lshape.IsSelected)
					{
						lshape.IsSelected = false ;
						lBModify = true ;
					}
				}
			}
			// The invalidation goes to pnlGlyph, and only when a highlight flag actually flipped.
			if(lBModify)	pnlGlyph.Invalidate() ;
		}
        /// <summary>
        /// Mouse Up Overriding method on the Theme
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">MouseUp Method Parameters</param>
        private void pnlTheme_MouseUp(object sender, MouseEventArgs e)
		{
			// Only left-button releases apply a theme; other buttons do nothing here.
			if(e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				Point p = new Point(e.X,e.Y) ;
				// Every swatch under the pointer is tested. With the current non-overlapping
				// layout, at most one matches.
				foreach(Node lTheme in lThemeList)
				{
					if(lTheme.IsCollision(p))
					{
						// The typed foreach casts each element of lListShapes to Node; an element
						// that is not a Node throws InvalidCastException.
						foreach(Node lShape in  lListShapes)
						{
							if(lShape.IsSelected)
							{
								// The gradient style is not copied here, so each target keeps its
								// own GradientStyle; btnTheme_Click does copy it.
								lShape.ColorBoundary = lTheme.ColorBoundary ;
								lShape.ColorCenter = lTheme.ColorCenter ;
								lShape.Focus = lTheme.Focus ;
								lShape.Scale = lTheme.Scale ;
								lShape.LineColor = lTheme.LineColor ;
								lShape.LineWidth = lTheme.LineWidth ;
								// fileModified is called once for each shape that receives the
								// theme.
								fileModified();
							}
						}
					}
				}
				// This runs on every left-button release, even when no palette ellipse was hit;
				// the file is marked modified above, only when a theme was put on a shape.
				ReDraw() ;
			}
		}
        /// <summary>
        /// Method that manages the theme changing
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">btnTheme's Click Method Parameters</param>
        private void btnTheme_Click(object sender, EventArgs e)
		{
			// Any exception in this block is caught and ignored, for example when selected is not
			// a valid index into lListShapes; the sample then keeps its previous style.
			try
			{
				// The style goes into the sample drawn by pnlCurrentTheme_Paint, not into the
				// palette, whose first row keeps its own style.
				Node lSource = (Node)lListShapes[selected] ;
				// Unlike the palette release handler, this copy includes GradientStyle, so the
				// sample shows the source shape's full fill style.
				lThemeSample.GradientStyle = lSource.GradientStyle ;
				lThemeSample.ColorBoundary = lSource.ColorBoundary ;
				lThemeSample.ColorCenter = lSource.ColorCenter ;
				lThemeSample.Focus = lSource.Focus ;
				lThemeSample.Scale = lSource.Scale ;
				lThemeSample.LineColor = lSource.LineColor ;
				lThemeSample.LineWidth = lSource.LineWidth ;
				// Invalidating the panel makes pnlCurrentTheme_Paint draw the updated sample.
				pnlCurrentTheme.Invalidate() ;
			}
			catch{}
		}
        /// <summary>
        /// Panel Current Theme's Paint overriding method
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">pnlCurrentTheme's Paint Method Parameters</param>
        private void pnlCurrentTheme_Paint(object sender, PaintEventArgs e)
		{
			// Drawing uses a Graphics obtained from the window handle rather than e.Graphics, so
			// this method disposes it itself.
			Graphics lGraphics = Graphics.FromHwnd(pnlCurrentTheme.Handle) ;
			lGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias ;
			// When selected is -1, no shape style is shown; a light grey circle with a black
			// outline is drawn instead.
			if(selected == -1)
			{
				// The placeholder uses a 20-pixel circle with its corner at (13, 3).
				lGraphics.FillEllipse(Brushes.LightGray,13,3,20,20) ;
				lGraphics.DrawEllipse(Pens.Black,13,3,20,20) ;
			}
			else
			{
				// Otherwise the sample is drawn with the style last copied by btnTheme_Click, at
				// the position InitTheme gave it.
				lThemeSample.Draw(lGraphics) ;
			}

			lGraphics.Dispose() ;
		}
        /// <summary>
        /// Create a new group with the selected shapes
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">CtxMenu Create Group object parameters</param>
        private void groupCtxMnu_Click(object sender, EventArgs e)
		{
			// Creating a group from the canvas context menu behaves the same as the tree's
			// new-group item: the currently selected shapes become the group's children.
			addTreeNewGroup_Click(sender,e) ;
		}
        /// <summary>
        /// Overriding method of trvGroup's ContextMenu respective item
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Tree Context menu Remove From group item's parameters</param>
        private void removeTreeGroup_Click(object sender, EventArgs e)
		{
			// If no tree node is selected, SelectedNode is null and the exception is swallowed, so
			// nothing is removed.
			try
			{
				//caso foglia staccata da nodo padre
				if(trvGroup.SelectedNode.Nodes.Count == 0)
				{
                       // A node without children is treated as a shape entry. Removing it only
                       // detaches the tree node; the shape stays in lListShapes.
                       if (MessageBox.Show("Delete Node from group?", "Warning", MessageBoxButtons.OKCancel) == DialogResult.OK)
                       {
                           trvGroup.SelectedNode.Remove();
                           fileModified();
                       }
				}
				else //caso nodo intermedio o nodo padre
				{
					// A node with children is treated as a group. Remove drops the whole subtree,
					// so every shape entry under it leaves the tree, while the shapes themselves
					// stay.
					if(MessageBox.Show("Delete group?","Warning",MessageBoxButtons.OKCancel) == DialogResult.OK )
					{
						trvGroup.SelectedNode.Remove();
                        fileModified();
                    }

				}
			}
			catch{}
		}
        /// <summary>
        /// Overriding method of trvGroup's MouseUp event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">trvGroup's MouseUp event parameters</param>
        private void trvGroup_MouseUp(object sender, MouseEventArgs e)
		{
			// The hit test runs for every mouse button, so a right-click selects the node under
			// the pointer before a context-menu handler reads SelectedNode. Clicking empty space
			// sets SelectedNode to null.
			TreeViewHitTestInfo info = this.trvGroup.HitTest(e.X, e.Y);
            this.trvGroup.SelectedNode = info.Node ;
        }
		//caso of add additional shape to a group
        /// <summary>
        /// Overriding method of trvGroup respective ContextMenu item
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">trvGroup's Context menu Add shape to this group item's parameters</param>
        private void addTreeThisGroup_Click(object sender, EventArgs e)
		{
			// A null SelectedNode throws here; the empty catch turns that into no change.
			try
			{
                // control that selected node contains some nested item
				if(trvGroup.SelectedNode.Nodes.Count > 0 )
				{
                    //control the user will
					if(MessageBox.Show("Add selected to this group?","",MessageBoxButtons.OKCancel) == DialogResult.OK)
					{
						// Only a node that already has children counts as a group here. An empty
						// group, for example one created with no shapes selected, cannot receive
						// shapes through this item.
						TreeNode lnode = trvGroup.SelectedNode ;
						// Each selected shape is added as a child keyed by its UID. Nodes.Add does
						// not check for duplicate keys, so a shape already in the group gets a
						// second entry.
						foreach(Shape lShape in lListShapes)
						{	
                            // shape is selected
							if(lShape.IsSelected)
							{
                                // put this shape inside a group
								lnode.Nodes.Add(lShape.UID,lShape.Name) ;
							}
						}
						// The file is marked modified whenever the user confirms, even if no shape
						// was selected and nothing was added.
						fileModified();
					}
				}
			}
			catch{}
		}
        /// <summary>
        /// Overriding method of trvGroup respective ContextMenu item
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">trvGroup's Context menu Select shapes in this group item's parameters</param>
        private void selectTreeGroup_Click(object sender, EventArgs e)
		{
			// A null SelectedNode makes the first line throw; the catch leaves selection and
			// canvas unchanged.
			try
			{
                //if selected node is a group
				if(trvGroup.SelectedNode.Nodes.Count > 0)
				{
                    //get the selected node
					TreeNode lnode = trvGroup.SelectedNode ;
					// Only the group's direct children are matched. Shapes listed under a nested
					// subgroup are not selected.
					for(int i = 0 ; i < lnode.Nodes.Count ; ++i)
					{
                        //get all the shape
						foreach(Shape lshape in lListShapes)
						{
							// Tree entries are tied to shapes only by the child node's Name, which
							// holds the UID given when the entry was added; the node text plays no
							// part.
							if(lshape.UID == lnode.Nodes[i].Name)
							{
                                //select the shape
								lshape.IsSelected = true;
							}
						}
					}
				}
				else
				{
					// For a leaf, the node itself is the shape entry, and its own Name is compared
					// with each UID.
					TreeNode lnode = trvGroup.SelectedNode ;
					foreach(Shape lshape in lListShapes)
					{
						if(lshape.UID == lnode.Name)
						{
                            //select the shape
							lshape.IsSelected = true;
						}
					}
				}
                // The canvas is redrawn to show the new selection. This handler does not mark the
                // file modified.
                ReDraw();
			}
			catch{}
		}
        /// <summary>
        /// Overriding method of trvGroup respective ContextMenu item
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">trvGroup's Context menu Deselect shape in this group item's parameters</param>
        private void deselectTreeGroup_Click(object sender, EventArgs e)
		{
			// As in the select handler, a missing tree selection throws and is silently ignored.
			try
			{
                
				// The same rule as selection applies: a node with children is a group, and only
				// its direct children are matched.
				if(trvGroup.SelectedNode.Nodes.Count > 0)
				{
                    //get selected node
					TreeNode lnode = trvGroup.SelectedNode ;
					// The shape list is scanned once per child. Every shape whose UID equals the
					// child's Name is deselected, so duplicate entries for the same shape are
					// harmless.
					for(int i = 0 ; i < lnode.Nodes.Count ; ++i)
					{
						foreach(Shape lshape in lListShapes)
						{
                            //deselect the matching shape
							if(lshape.UID == lnode.Nodes[i].Name)
							{
								// Only the IsSelected flag is cleared; group membership in the
								// tree stays as it is.
								lshape.IsSelected = false;
							}
						}
					}
				}
				else
				{
					// For a leaf, only the shape whose UID equals the node's own Name is affected.
					TreeNode lnode = trvGroup.SelectedNode ;
					foreach(Shape lshape in lListShapes)
					{
                        //deselect the matching shape
						if(lshape.UID == lnode.Name)
						{
							// Clearing the flag on a shape that is already unselected changes
							// nothing.
							lshape.IsSelected = false;
						}
					}
				}
				// The redraw runs before fileModified, so the canvas shows the cleared selection
				// even if fileModified throws, which the catch would then swallow.
				ReDraw();
                // Unlike selecting, deselecting marks the file as modified.
                fileModified();

			}
			catch{}
		}
        /// <summary>
        /// Overriding method of trvGroup respective ContextMenu item
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">trvGroup's Context menu Create new group item's parameters</param>
        private void addTreeNewGroup_Click(object sender, EventArgs e)
		{
            //crreate new group, visually in trvGroup control
			TreeNode lnode = trvGroup.Nodes.Add("Group") ;
			// The new group is always added at the tree's root, with the text Group, whatever node
			// is currently selected.
			foreach(Shape lshape in lListShapes)
			{
                // control if a shape is selected
				if(lshape.IsSelected)
				{
                    //add shape to actual group
					lnode.Nodes.Add(lshape.UID,lshape.Name) ;
				}
			}
            // The file is marked modified even when no shape was selected and the new group has no
            // children.
            fileModified();
        }
        /// <summary>
        /// Overriding method of trvGroup DoubleClick event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">trvGroup's DoubleClick event item's parameters</param>
        private void trvGroup_DoubleClick(object sender, EventArgs e)
		{
            //enables the editing 
			trvGroup.LabelEdit = true;
            //enables the editing in actual node
			if(trvGroup.SelectedNode != null) trvGroup.SelectedNode.BeginEdit();	
		}
        /// <summary>
        /// Overriding method of trvGroup AfterLabelEdit event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">trvGroup's AfterLabelEdit event item's parameters</param>
        private void trvGroup_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
            //control if is a current shape
			foreach(Shape lShape in lListShapes)
			{
				// Only a node whose Name equals a shape's UID renames that shape, so editing a
				// group's label changes just the tree text. A null Label means the edit was
				// cancelled or left the text unchanged, and then the shape keeps its name.
				if(lShape.UID == e.Node.Name && e.Label != null)
				{
                    //settting new name
					lShape.Name = e.Label;
				}
			}
            // A cancelled edit, or one that left the text as it was, changes nothing.
            if (e.Label != null)
                fileModified();
		}
    #endregion
        
    }
}
