/*
 * Cell model for text cells that carry an ellipsis button. It sizes the button bar and creates an
 * EllipsisCellRenderer for each grid control. It also widens the preferred cell size so the text
 * still fits beside the button.
 */
using System;
using Syncfusion.Windows.Forms.Grid;
using System.Runtime.Serialization;
using System.Drawing;

namespace VelteVio.Library
{
  [Serializable()]
  public class EllipsisCellModel : GridTextBoxCellModel
  {
    protected EllipsisCellModel(SerializationInfo info, StreamingContext context) : 
    			base(info, context)
    {
    	// Both constructors set the button bar size to the renderer's 20 by 20 button.
    	base.ButtonBarSize = new Size(20, 20);	
		}
    public EllipsisCellModel(GridModel grid) : base(grid)
    {
    	base.ButtonBarSize = new Size(20, 20);
    }

    public override GridCellRendererBase CreateRenderer(GridControlBase control)
    {
      return new EllipsisCellRenderer(control, this);
    }

    protected override Size OnQueryPrefferedClientSize(Graphics g, int rowIndex, int colIndex, 
                                                       GridStyleInfo style, 
                                                       GridQueryBounds GridQueryBounds)
    {
      Size s = base.OnQueryPrefferedClientSize(g, rowIndex, colIndex, style, GridQueryBounds);

      // Adds the button's 20 pixels to the width only. For example, text needing 100 by 18 yields
      // 120 by 18.
      return new Size(s.Width + 20, s.Height);
    }
  }
}
