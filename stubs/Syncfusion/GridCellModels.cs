// Stand-in for Syncfusion Essential Grid (paid, not served): cell models, their renderers and the
// buttons a renderer adds to its cells, plus small drawing helpers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
	public enum GridQueryBounds { Width, Height }

	/// <summary>A cell type registered with CellModels.Add; it makes one renderer per grid.</summary>
	[Serializable]
	public class GridCellModelBase : ISerializable
	{
		[NonSerialized]
		readonly GridModel model;

		public GridCellModelBase(GridModel grid)
		{
			model = grid;
		}

		protected GridCellModelBase(SerializationInfo info, StreamingContext context) { }

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context) { }

		public GridModel Model { get { return model; } }

		/// <summary>Size of one button the renderer lays out when OnLayout is not overridden.</summary>
		public Size ButtonBarSize { get; set; } = new Size(18, 18);

		public virtual GridCellRendererBase CreateRenderer(GridControlBase control)
		{
			return new GridTextBoxCellRenderer(control, this);
		}

		/// <summary>The size the cell's text needs; the grid fits a column to it on a double click of the header's edge.</summary>
		protected virtual Size OnQueryPrefferedClientSize(Graphics g, int rowIndex, int colIndex, GridStyleInfo style, GridQueryBounds queryBounds)
		{
			using (Font f = new Font(Control.DefaultFont, style.FontStyle))
				return Size.Ceiling(g.MeasureString(style.DisplayText, f));
		}

		internal Size QueryPreferredClientSize(Graphics g, int rowIndex, int colIndex, GridStyleInfo style)
		{
			return OnQueryPrefferedClientSize(g, rowIndex, colIndex, style, GridQueryBounds.Width);
		}
	}

	/// <summary>An editable text cell; the grid edits it in place with a text box.</summary>
	[Serializable]
	public class GridTextBoxCellModel : GridCellModelBase
	{
		public GridTextBoxCellModel(GridModel grid) : base(grid) { }
		protected GridTextBoxCellModel(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	/// <summary>
	/// Draws the cells of one cell type: background, text in the bounds OnLayout leaves, and the
	/// added buttons in the bounds OnLayout gives them.
	/// </summary>
	public class GridCellRendererBase
	{
		readonly List<GridCellButton> buttons = new List<GridCellButton>();

		public GridCellRendererBase(GridControlBase grid, GridCellModelBase cellModel)
		{
			Grid = grid;
			Model = cellModel;
		}

		public GridControlBase Grid { get; private set; }
		public GridCellModelBase Model { get; private set; }

		/// <summary>The current cell's text: the editor's while editing, else the stored text.</summary>
		public string ControlText
		{
			get { return Grid.CurrentCell.ControlText; }
			set { Grid.CurrentCell.ControlText = value; }
		}

		protected void AddButton(GridCellButton button)
		{
			buttons.Add(button);
		}

		internal IList<GridCellButton> Buttons { get { return buttons; } }

		/// <summary>Lets the renderer adjust a cell's view style before the grid's PrepareViewStyleInfo handlers.</summary>
		public virtual void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e) { }

		/// <summary>Places the buttons at the right, one ButtonBarSize each; returns the text bounds.</summary>
		protected virtual Rectangle OnLayout(int rowIndex, int colIndex, GridStyleInfo style, Rectangle innerBounds, Rectangle[] buttonsBounds)
		{
			int right = innerBounds.Right;
			for (int i = buttonsBounds.Length - 1; i >= 0; i--)
			{
				Size s = Model != null ? Model.ButtonBarSize : new Size(18, 18);
				right -= s.Width;
				buttonsBounds[i] = GridUtil.CenterInRect(new Rectangle(right, innerBounds.Top, s.Width, innerBounds.Height), s);
			}
			return Rectangle.FromLTRB(innerBounds.Left, innerBounds.Top, Math.Max(innerBounds.Left, right), innerBounds.Bottom);
		}

		bool ShowsButtons(int rowIndex, int colIndex, GridStyleInfo style)
		{
			GridCurrentCell cc = Grid.CurrentCell;
			switch (style.ShowButtons)
			{
				case GridShowButtons.Show: return true;
				case GridShowButtons.ShowCurrentRow: return cc.RowIndex == rowIndex;
				case GridShowButtons.ShowCurrentCell: return cc.RowIndex == rowIndex && cc.ColIndex == colIndex;
				default: return false;
			}
		}

		/// <summary>Text bounds of a cell; buttonsBounds gets one entry per button (empty when hidden).</summary>
		internal Rectangle Layout(int rowIndex, int colIndex, GridStyleInfo style, Rectangle innerBounds, out Rectangle[] buttonsBounds)
		{
			buttonsBounds = new Rectangle[buttons.Count];
			if (buttons.Count == 0 || !ShowsButtons(rowIndex, colIndex, style))
				return innerBounds;
			return OnLayout(rowIndex, colIndex, style, innerBounds, buttonsBounds);
		}

		internal void Draw(Graphics g, Rectangle bounds, int rowIndex, int colIndex, GridStyleInfo style, bool printing)
		{
			using (SolidBrush b = new SolidBrush(style.BackColor))
				g.FillRectangle(b, bounds);
			Rectangle[] bb = new Rectangle[0];
			Rectangle inner = new Rectangle(bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
			Rectangle text = printing ? inner : Layout(rowIndex, colIndex, style, inner, out bb);
			GridCurrentCell cc = Grid.CurrentCell;
			bool current = !printing && cc.RowIndex == rowIndex && cc.ColIndex == colIndex;
			if (!(current && cc.IsEditing))
				Grid.DrawCellText(g, style.DisplayText, text, style);
			for (int i = 0; i < bb.Length; i++)
				if (!bb[i].IsEmpty)
				{
					buttons[i].Bounds = bb[i];
					buttons[i].Draw(g, rowIndex, colIndex, current, style);
				}
		}
	}

	public class GridTextBoxCellRenderer : GridCellRendererBase
	{
		public GridTextBoxCellRenderer(GridControlBase grid, GridCellModelBase cellModel) : base(grid, cellModel) { }
	}

	/// <summary>A button inside a cell; a click on it raises the grid's CellButtonClicked.</summary>
	public class GridCellButton
	{
		public GridCellButton(GridCellRendererBase control)
		{
			Renderer = control;
		}

		public GridCellRendererBase Renderer { get; private set; }
		public GridControlBase Grid { get { return Renderer.Grid; } }
		public Rectangle Bounds { get; set; }

		/// <summary>Draws nothing itself; derived buttons draw with DrawButton.</summary>
		public virtual void Draw(Graphics g, int rowIndex, int colIndex, bool bActive, GridStyleInfo style) { }

		protected bool IsHovering(int rowIndex, int colIndex)
		{
			return Grid.IsButtonHot(this, rowIndex, colIndex, false);
		}

		protected bool IsMouseDown(int rowIndex, int colIndex)
		{
			return Grid.IsButtonHot(this, rowIndex, colIndex, true);
		}

		protected void DrawButton(Graphics g, Rectangle bounds, ButtonState state, GridStyleInfo style)
		{
			if (bounds.Width > 2 && bounds.Height > 2)
				ControlPaint.DrawButton(g, bounds, state);
		}
	}

	/// <summary>Paints small bitmaps embedded under a resource prefix; dark pixels take the given colour, the rest is transparent.</summary>
	public class GridIconPaint
	{
		readonly string prefix;
		readonly Assembly assembly;
		readonly Dictionary<string, Bitmap> icons = new Dictionary<string, Bitmap>();

		public GridIconPaint(string resourcePrefix, Assembly assembly)
		{
			prefix = resourcePrefix;
			this.assembly = assembly;
		}

		public void PaintIcon(Graphics g, Rectangle bounds, Point offset, string bitmapName, Color color)
		{
			Bitmap icon = Load(bitmapName, color);
			if (icon != null)
				g.DrawImage(icon, bounds.X + (bounds.Width - icon.Width) / 2 + offset.X, bounds.Y + (bounds.Height - icon.Height) / 2 + offset.Y, icon.Width, icon.Height);
		}

		Bitmap Load(string name, Color color)
		{
			string key = name + "|" + color.ToArgb();
			Bitmap icon;
			if (icons.TryGetValue(key, out icon))
				return icon;
			using (Stream s = assembly.GetManifestResourceStream(prefix + name))
			{
				if (s != null)
					using (Bitmap source = new Bitmap(s))
					{
						icon = new Bitmap(source.Width, source.Height);
						for (int y = 0; y < source.Height; y++)
							for (int x = 0; x < source.Width; x++)
								icon.SetPixel(x, y, source.GetPixel(x, y).GetBrightness() < 0.5f ? color : Color.Transparent);
					}
			}
			return icons[key] = icon;
		}
	}

	public static class GridUtil
	{
		public static Rectangle CenterInRect(Rectangle rect, Size size)
		{
			return new Rectangle(rect.X + (rect.Width - size.Width) / 2, rect.Y + (rect.Height - size.Height) / 2, size.Width, size.Height);
		}
	}
}

namespace Syncfusion.Diagnostics
{
	/// <summary>Stand-in for Syncfusion Essential Grid's tracing: writes the caller and its arguments when built with GRID_TRACE.</summary>
	public static class TraceUtil
	{
		[System.Diagnostics.Conditional("GRID_TRACE")]
		public static void TraceCurrentMethodInfo(params object[] args)
		{
			System.Diagnostics.Trace.WriteLine(new System.Diagnostics.StackFrame(1).GetMethod().Name + "(" + string.Join(", ", args) + ")");
		}
	}
}
