/*
 * Draws the button inside an ellipsis text cell. The base cell button is painted first, then a
 * frame whose look follows the clickable, hover and pressed state, then the Browse icon from this
 * assembly's resources over the same bounds.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using Syncfusion.Diagnostics;
using Syncfusion.Windows.Forms.Grid;

namespace VelteVio.Library
{
  public class EllipsisCellButton : GridCellButton
  {
    /// <summary>
    /// One icon painter is built once and shared by every button instance.
    /// </summary>
    static GridIconPaint iconPainter = InitializeResource();
    private static GridIconPaint InitializeResource(){
    	return new GridIconPaint("CellButtons.",typeof (EllipsisCellButton).Assembly);
    }
    public EllipsisCellButton(GridTextBoxCellRenderer control) : base(control)
    {
    }

    public override void Draw(Graphics g, int rowIndex, int colIndex, bool bActive, 
                              GridStyleInfo style)
    {
      TraceUtil.TraceCurrentMethodInfo(new object[] {rowIndex, colIndex, bActive, style.CellValue});

      base.Draw(g, rowIndex, colIndex, bActive, style);

      bool hovered = IsHovering(rowIndex, colIndex);
      bool pressed = IsMouseDown(rowIndex, colIndex);

      bool disabled = !style.Clickable;

      // Disabled takes priority: an unclickable button is flat and inactive, while a clickable one
      // stays flat only while it is neither hovered nor pressed.
      ButtonState state = 0;
      if (disabled)
        state |= ButtonState.Flat | ButtonState.Inactive;
      else if (!hovered && !pressed)
        state |= ButtonState.Flat;

      Point p = System.Drawing.Point.Empty;
      if (pressed)
      {
        // While pressed, the icon shifts one pixel right and down to match the pushed frame.
        p = new Point(1, 1);
        state |= ButtonState.Pushed;
      }
      DrawButton(g, this.Bounds, state, style);
      string resource = "Browse.bmp";
      iconPainter.PaintIcon(g, Bounds, p, resource, Color.Blue);
    }
  }
}
