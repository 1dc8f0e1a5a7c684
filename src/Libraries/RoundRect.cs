/*
 * Draws and fills rectangles whose corners are cut off by short diagonals, which gives them a
 * slightly rounded look in GDI+. Each core method clamps the corner size and works out the same
 * eight octagon points from the four edges. DrawRoundRect then strokes the outline and
 * FillRoundRect fills the polygon. The Rectangle overloads only map their arguments onto these
 * two. The right and bottom edges fall one pixel past nRight and nBottom.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Dallera.Product.GalteTiaTheme.Libraries
{
	public class RoundRect
	{
		// maximum roundness parameter for corner arcs
		protected const int MaxRoundRadius = 3;

		// minimum border length in pixels that can be supported in full roundness drawing
		protected const int MinBorderLength = 20;

		public static void DrawRoundRect(Graphics currentGraphicObject,
			Color lineColor,
			int nLeft, 
			int nTop, 
			int nRight, 
			int nBottom, 
			int round)
		{
			//trim round
			if (round > MaxRoundRadius)
			{
				round = MaxRoundRadius;
			}
			else if (round < 0)
			{
				round = 0;
			}

			// if this is too small - reset round
			if (Math.Abs(nRight - nLeft) < MinBorderLength &&
				Math.Abs(nBottom - nTop) < MinBorderLength)
			{
				// This happens only when both sides are under MinBorderLength. A 10 by 10 box
				// asked for round 3 gets a 1-pixel cut, while a 10 by 30 box keeps 3. A requested
				// 0 also becomes 1 here.
				round = 1;
			}
            
			// There are two points per corner, each moved by round along one edge. With nLeft 0,
			// nTop 0 and round 2, point1 is (2,0) on the top edge and point3 is (0,2) on the left
			// edge, and the line between them cuts the top-left corner.
			Point point1 = new Point(nLeft + round, nTop);
			Point point2 = new Point(nRight - round + 1, nTop);
			Point point3 = new Point(nLeft, nTop + round);
			Point point4 = new Point(nRight + 1, nTop + round);

			Point point5 = new Point(nLeft, nBottom - round);
			Point point6 = new Point(nRight + 1, nBottom - round);
			Point point7 = new Point(nLeft + round, nBottom + 1);
			Point point8 = new Point(nRight - round, nBottom + 1);
            
			Pen pen = new Pen(lineColor);
			// Only the four sides are dashed. The corner diagonals are drawn solid with the same pen.
			pen.DashStyle = DashStyle.Dash;
            
			//Paint borders
			currentGraphicObject.DrawLine(pen, 
				point1.X, point1.Y, 
				point2.X, point2.Y);
			currentGraphicObject.DrawLine(pen, 
				point7.X, point7.Y, 
				point8.X, point8.Y);
			currentGraphicObject.DrawLine(pen, 
				point3.X, point3.Y, 
				point5.X, point5.Y);
			currentGraphicObject.DrawLine(pen, 
				point4.X, point4.Y, 
				point6.X, point6.Y);
			pen.DashStyle = DashStyle.Solid;
			currentGraphicObject.DrawLine(pen, 
				point1.X, point1.Y, 
				point3.X, point3.Y);
			currentGraphicObject.DrawLine(pen, 
				point2.X, point2.Y, 
				point4.X, point4.Y);
			currentGraphicObject.DrawLine(pen, 
				point5.X, point5.Y, 
				point7.X, point7.Y);
			currentGraphicObject.DrawLine(pen, 
				point6.X, point6.Y, 
				point8.X, point8.Y);
			// The pen is made on each call and released here, after all eight lines are drawn.
			pen.Dispose();
		}
		
		public static void DrawRoundRect(Graphics currentGraphicObject,
			Color lineColor,
			Rectangle rect, 
			int round)
		{
			DrawRoundRect(currentGraphicObject, lineColor, rect.Left, rect.Top, rect.Right, rect.Bottom, round);
		}
		
		public static void DrawRoundRect(Graphics currentGraphicObject,
			Color lineColor,
			Rectangle rect)
		{
			// The whole rectangle gets a 2-pixel corner cut, unless the small-size rule reduces it
			// to 1.
			DrawRoundRect(currentGraphicObject, lineColor, rect.Left, rect.Top, rect.Right, rect.Bottom, 2);
		}

		public static void FillRoundRect(Graphics currentGraphicObject,
			Color fillColor,
			int nLeft, 
			int nTop, 
			int nRight, 
			int nBottom, 
			int round)
		{
			//trim round
			if (round > MaxRoundRadius)
			{
				round = MaxRoundRadius;
			}
			else if (round < 0)
			{
				round = 0;
			}

			// if this is too small - reset round
			if (Math.Abs(nRight - nLeft) < MinBorderLength &&
				Math.Abs(nBottom - nTop) < MinBorderLength)
			{
				round = 1;
			}

			Point point1 = new Point(nLeft + round, nTop);
			Point point2 = new Point(nRight - round + 1, nTop);
			Point point3 = new Point(nLeft, nTop + round);
			Point point4 = new Point(nRight + 1, nTop + round);

			Point point5 = new Point(nLeft, nBottom - round);
			Point point6 = new Point(nRight + 1, nBottom - round);
			Point point7 = new Point(nLeft + round, nBottom + 1);
			Point point8 = new Point(nRight - round, nBottom + 1);

			//Fill...
			SolidBrush brush = new SolidBrush(fillColor);
			// The points run around the octagon in order: down the left side, along the bottom, up
			// the right side and back along the top. This keeps the polygon from crossing itself.
			currentGraphicObject.FillPolygon(brush, new Point[]
			                                                            	{ 
			                                                            		point1, point3, point5, 
			                                                            		point7, point8, point6, point4, point2
			                                                            	}
				);
			brush.Dispose();
		}
		
		public static void FillRoundRect(Graphics currentGraphicObject,
			Color lineColor,
			Rectangle rect, 
			int indentSize,
			int round)
		{
			// The box shrinks by indentSize on every side, and the +1 moves the right and bottom
			// edges back out by one pixel. With indent 2 on a rect running from 0 to 40, the edges
			// passed are 2 and 39, and the octagon's right points then sit at 40.
			FillRoundRect(currentGraphicObject, 
				lineColor, 
				rect.Left + indentSize, 
				rect.Top + indentSize, 
				rect.Right - indentSize + 1, 
				rect.Bottom - indentSize + 1, 
				round);
		}
		
		public static void FillRoundRect(Graphics currentGraphicObject,
			Color lineColor,
			Rectangle rect)
		{
			// The whole rectangle is filled with no indent and a corner cut of 2.
			FillRoundRect(currentGraphicObject, 
				lineColor,
				rect, 
				0, 
				2);
		}
	}
}
