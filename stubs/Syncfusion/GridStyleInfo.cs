// Stand-in for Syncfusion Essential Grid (paid, not served): cell styles, their fonts and the enums they use.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace Syncfusion.Windows.Forms.Grid
{
	public enum GridHorizontalAlignment { Left, Center, Right }
	public enum GridVerticalAlignment { Top, Middle, Bottom }
	public enum GridTextAlign { Default, Left, Right }
	public enum GridShowButtons { Hide, Show, ShowCurrentRow, ShowCurrentCell }
	public enum GridCellAppearance { Flat, Raised, Sunken }

	/// <summary>
	/// A cell's style. Values set on it win; unset values come from its base style (the column's
	/// style, or the header style for row 0 and column 0) and then from the defaults below.
	/// </summary>
	public class GridStyleInfo
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object>();
		internal GridStyleInfo BaseStyle;

		T Get<T>(T defaultValue, [CallerMemberName] string key = null)
		{
			object v;
			for (GridStyleInfo s = this; s != null; s = s.BaseStyle)
				if (s.values.TryGetValue(key, out v))
					return (T)v;
			return defaultValue;
		}

		void Set(object value, [CallerMemberName] string key = null)
		{
			values[key] = value;
		}

		public object CellValue { get { return Get<object>(null); } set { Set(value); } }
		public string Text
		{
			get { object v = CellValue; return v == null ? "" : Convert.ToString(v, CultureInfo.CurrentCulture); }
			set { Set(value, "CellValue"); }
		}
		public string CellType { get { return Get("TextBox"); } set { Set(value); } }
		public Type CellValueType { get { return Get<Type>(null); } set { Set(value); } }
		public string Format { get { return Get(""); } set { Set(value); } }
		public bool ReadOnly { get { return Get(false); } set { Set(value); } }
		public bool Enabled { get { return Get(true); } set { Set(value); } }
		public bool Clickable { get { return Get(true); } set { Set(value); } }
		public bool AllowEnter { get { return Get(false); } set { Set(value); } }
		public bool WrapText { get { return Get(true); } set { Set(value); } }
		public Color BackColor { get { return Get(SystemColors.Window); } set { Set(value); } }
		public Color TextColor { get { return Get(SystemColors.WindowText); } set { Set(value); } }
		public GridHorizontalAlignment HorizontalAlignment { get { return Get(GridHorizontalAlignment.Left); } set { Set(value); } }
		public GridVerticalAlignment VerticalAlignment { get { return Get(GridVerticalAlignment.Middle); } set { Set(value); } }
		public GridTextAlign TextAlign { get { return Get(GridTextAlign.Default); } set { Set(value); } }
		public GridShowButtons ShowButtons { get { return Get(GridShowButtons.ShowCurrentCell); } set { Set(value); } }
		public GridCellAppearance CellAppearance { get { return Get(GridCellAppearance.Raised); } set { Set(value); } }
		public string Description { get { return Get(""); } set { Set(value); } }
		public string CellTipText { get { return Get(""); } set { Set(value); } }
		public object Tag { get { return Get<object>(null); } set { Set(value); } }
		public bool HasTag { get { return Has("Tag"); } }
		public GridFontInfo Font { get { return new GridFontInfo(this); } }
		internal bool FontItalic { get { return Get(false); } set { Set(value); } }
		internal bool FontBold { get { return Get(false); } set { Set(value); } }

		internal bool Has(string key)
		{
			for (GridStyleInfo s = this; s != null; s = s.BaseStyle)
				if (s.values.ContainsKey(key))
					return true;
			return false;
		}

		/// <summary>A detached copy holding every value this style resolves to.</summary>
		internal GridStyleInfo Resolve()
		{
			GridStyleInfo copy = new GridStyleInfo();
			CopyInto(copy);
			return copy;
		}

		void CopyInto(GridStyleInfo copy)
		{
			if (BaseStyle != null)
				BaseStyle.CopyInto(copy);
			foreach (KeyValuePair<string, object> kv in values)
				copy.values[kv.Key] = kv.Value;
		}

		/// <summary>The text as shown: numeric value types with a Format ("C2") are formatted.</summary>
		internal string DisplayText
		{
			get
			{
				string text = Text;
				Type t = CellValueType;
				if (t == null || t == typeof(string) || Format.Length == 0)
					return text;
				decimal m;
				double d;
				if (decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out m))
					return m.ToString(Format, CultureInfo.CurrentCulture);
				if (double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out d))
					return d.ToString(Format, CultureInfo.CurrentCulture);
				return text;
			}
		}

		internal FontStyle FontStyle
		{
			get { return (FontItalic ? FontStyle.Italic : FontStyle.Regular) | (FontBold ? FontStyle.Bold : FontStyle.Regular); }
		}
	}

	/// <summary>The font part of a style; setting a value writes it into that style.</summary>
	public class GridFontInfo
	{
		readonly GridStyleInfo style;

		internal GridFontInfo(GridStyleInfo style)
		{
			this.style = style;
		}

		/// <summary>
		/// Only bold and italic are kept here, unlike Syncfusion's GridFontInfo, which also holds
		/// the face name, size, underline and strikeout.
		/// </summary>
		public bool Italic { get { return style.FontItalic; } set { style.FontItalic = value; } }
		public bool Bold { get { return style.FontBold; } set { style.FontBold = value; } }
	}
}
