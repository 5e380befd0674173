// Stand-in for the Windows Phone 8 XAML runtime (System.Windows): value types and enums the parts use.
using System;
using System.Globalization;

namespace System.Windows
{
	public partial struct Point
	{
		public Point(double x, double y) { this.X = x; this.Y = y; }
		public double X { get; set; }
		public double Y { get; set; }
		public static bool operator ==(Point a, Point b) { return a.X == b.X && a.Y == b.Y; }
		public static bool operator !=(Point a, Point b) { return !(a == b); }
		public override bool Equals(object o) { return o is Point p && p == this; }
		public override int GetHashCode() { return this.X.GetHashCode() ^ this.Y.GetHashCode(); }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "{0},{1}", this.X, this.Y); }
	}

	public partial struct Size
	{
		public Size(double width, double height) { this.Width = width; this.Height = height; }
		public double Width { get; set; }
		public double Height { get; set; }
		public static Size Empty { get { return new Size(double.NegativeInfinity, double.NegativeInfinity); } }
		public bool IsEmpty { get { return this.Width < 0; } }
		public static bool operator ==(Size a, Size b) { return a.Width == b.Width && a.Height == b.Height; }
		public static bool operator !=(Size a, Size b) { return !(a == b); }
		public override bool Equals(object o) { return o is Size s && s == this; }
		public override int GetHashCode() { return this.Width.GetHashCode() ^ this.Height.GetHashCode(); }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "{0},{1}", this.Width, this.Height); }
	}

	public partial struct Rect
	{
		public Rect(double x, double y, double width, double height) { this.X = x; this.Y = y; this.Width = width; this.Height = height; }
		public Rect(Point location, Size size) : this(location.X, location.Y, size.Width, size.Height) { }
		public Rect(Point a, Point b) : this(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Abs(a.X - b.X), Math.Abs(a.Y - b.Y)) { }
		public double X { get; set; }
		public double Y { get; set; }
		public double Width { get; set; }
		public double Height { get; set; }
		public double Left { get { return this.X; } }
		public double Top { get { return this.Y; } }
		public double Right { get { return this.IsEmpty ? double.NegativeInfinity : this.X + this.Width; } }
		public double Bottom { get { return this.IsEmpty ? double.NegativeInfinity : this.Y + this.Height; } }
		public static Rect Empty { get { return new Rect(double.PositiveInfinity, double.PositiveInfinity, double.NegativeInfinity, double.NegativeInfinity); } }
		public bool IsEmpty { get { return this.Width < 0; } }
		public bool Contains(Point p) { return p.X >= this.X && p.X <= this.X + this.Width && p.Y >= this.Y && p.Y <= this.Y + this.Height; }
		public void Union(Rect r)
		{
			if (this.IsEmpty) { this = r; return; }
			if (r.IsEmpty) return;
			double left = Math.Min(this.X, r.X), top = Math.Min(this.Y, r.Y);
			this = new Rect(left, top, Math.Max(this.Right, r.Right) - left, Math.Max(this.Bottom, r.Bottom) - top);
		}
		public static bool operator ==(Rect a, Rect b) { return a.X == b.X && a.Y == b.Y && a.Width == b.Width && a.Height == b.Height; }
		public static bool operator !=(Rect a, Rect b) { return !(a == b); }
		public override bool Equals(object o) { return o is Rect r && r == this; }
		public override int GetHashCode() { return this.X.GetHashCode() ^ this.Y.GetHashCode() ^ this.Width.GetHashCode() ^ this.Height.GetHashCode(); }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", this.X, this.Y, this.Width, this.Height); }
	}

	public partial struct Thickness
	{
		public Thickness(double uniformLength) : this(uniformLength, uniformLength, uniformLength, uniformLength) { }
		public Thickness(double left, double top, double right, double bottom) { this.Left = left; this.Top = top; this.Right = right; this.Bottom = bottom; }
		public double Left { get; set; }
		public double Top { get; set; }
		public double Right { get; set; }
		public double Bottom { get; set; }
		public static bool operator ==(Thickness a, Thickness b) { return a.Left == b.Left && a.Top == b.Top && a.Right == b.Right && a.Bottom == b.Bottom; }
		public static bool operator !=(Thickness a, Thickness b) { return !(a == b); }
		public override bool Equals(object o) { return o is Thickness t && t == this; }
		public override int GetHashCode() { return this.Left.GetHashCode() ^ this.Top.GetHashCode() ^ this.Right.GetHashCode() ^ this.Bottom.GetHashCode(); }
	}

	public partial struct CornerRadius
	{
		public double TopLeft { get; set; }
		public double TopRight { get; set; }
		public double BottomRight { get; set; }
		public double BottomLeft { get; set; }
		public static bool operator ==(CornerRadius a, CornerRadius b) { return a.TopLeft == b.TopLeft && a.TopRight == b.TopRight && a.BottomRight == b.BottomRight && a.BottomLeft == b.BottomLeft; }
		public static bool operator !=(CornerRadius a, CornerRadius b) { return !(a == b); }
		public override bool Equals(object o) { return o is CornerRadius c && c == this; }
		public override int GetHashCode() { return this.TopLeft.GetHashCode(); }
	}

	public partial struct Duration
	{
		public Duration(TimeSpan timeSpan) { this.TimeSpan = timeSpan; this.HasTimeSpan = true; }
		public TimeSpan TimeSpan { get; }
		public bool HasTimeSpan { get; }
		public static Duration Automatic { get { return new Duration(); } }
	}

	public enum GridUnitType { Auto = 0, Pixel = 1, Star = 2 }

	public partial struct GridLength
	{
		public GridLength(double value, GridUnitType type) { this.Value = value; this.GridUnitType = type; }
		public double Value { get; }
		public GridUnitType GridUnitType { get; }
		public bool IsAuto { get { return this.GridUnitType == GridUnitType.Auto; } }
		public bool IsStar { get { return this.GridUnitType == GridUnitType.Star; } }
		public bool IsAbsolute { get { return this.GridUnitType == GridUnitType.Pixel; } }
	}

	public enum Visibility { Visible = 0, Collapsed = 1 }
	/// <summary>
	/// No member has the value 0, so a default HorizontalAlignment has no name here; on the phone,
	/// 0 is Left.
	/// </summary>
	public enum HorizontalAlignment { Center = 1, Right = 2, Stretch = 3 }
	/// <summary>
	/// Likewise, 0 is unnamed here, while on the phone it is Top.
	/// </summary>
	public enum VerticalAlignment { Center = 1, Bottom = 2, Stretch = 3 }
	public enum TextAlignment { Center = 0, Left = 1 }
	public enum TextWrapping { Wrap = 1, NoWrap = 2 }

	public partial class PropertyPath
	{
		public PropertyPath(string path) { this.Path = path; }
		public PropertyPath(object parameter) { this.Path = parameter as string; this.Property = parameter as DependencyProperty; }
		public string Path { get; }
		internal DependencyProperty Property { get; }
	}
}

