/*
 * Renders an ellipsis text cell. The constructor adds one EllipsisCellButton, and every view style
 * is forced to show buttons, be clickable, and draw left-aligned, vertically centred text without
 * wrapping. Layout then hands the rightmost 20 pixels to that button.
 */
using System.Windows.Forms;
using System.Drawing;
using Syncfusion.Diagnostics;
using Syncfusion.Windows.Forms.Grid;


namespace VelteVio.Library
{
  public class EllipsisCellRenderer : GridTextBoxCellRenderer
  {
    public EllipsisCellRenderer(GridControlBase grid, GridTextBoxCellModel cellModel)
      : base(grid, cellModel)
    {
      AddButton(new EllipsisCellButton(this) );
    }

    public override void OnPrepareViewStyleInfo (GridPrepareViewStyleInfoEventArgs e ) 
    {
      e.Style.ShowButtons = GridShowButtons.Show;
      e.Style.Clickable = true;
      e.Style.TextAlign = GridTextAlign.Left;
      e.Style.VerticalAlignment = GridVerticalAlignment.Middle;
      e.Style.WrapText = false;
    }

    protected override Rectangle OnLayout(int rowIndex, int colIndex, GridStyleInfo style,
    								      Rectangle innerBounds, Rectangle[] buttonsBounds)
    {
      TraceUtil.TraceCurrentMethodInfo(new object[] {rowIndex, colIndex, style, innerBounds, buttonsBounds});

      // Cuts a 20-pixel strip from the right edge and centres a 20 by 20 button in it, so the
      // button fills the strip whatever the row height.
      Rectangle buttonBarBounds = Rectangle.FromLTRB(innerBounds.Right - 20, 
                                                     innerBounds.Top, 
                                                     innerBounds.Right,
                                                     innerBounds.Bottom);
      buttonsBounds[0] = GridUtil.CenterInRect(buttonBarBounds, new Size(20, 20));

      // Shrinks the text area by the same 20 pixels, so inner bounds 120 wide leave 100 for text.
      innerBounds.Width -= 20;
      return innerBounds;
    }

  }
}
