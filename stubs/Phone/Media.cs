// Stand-in for the Windows Phone 8 XAML runtime (System.Windows.Media, .Shapes): colours, brushes, transforms and
// geometries hold their values; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;

namespace System.Windows.Media
{
	public partial struct Color
	{
		public byte A { get; set; }
		public byte R { get; set; }
		public byte G { get; set; }
		public byte B { get; set; }
		public static Color FromArgb(byte a, byte r, byte g, byte b) { return new Color { A = a, R = r, G = g, B = b }; }
		public static bool operator ==(Color x, Color y) { return x.A == y.A && x.R == y.R && x.G == y.G && x.B == y.B; }
		public static bool operator !=(Color x, Color y) { return !(x == y); }
		public override bool Equals(object o) { return o is Color c && c == this; }
		public override int GetHashCode() { return (this.A << 24) | (this.R << 16) | (this.G << 8) | this.B; }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "#{0:X2}{1:X2}{2:X2}{3:X2}", this.A, this.R, this.G, this.B); }

		/// <summary>Reads "#AARRGGBB", "#RRGGBB" or a name of <see cref="Colors"/>.</summary>
		internal static Color Parse(string text)
		{
			text = text.Trim();
			if (text.StartsWith("#"))
			{
				uint v = uint.Parse(text.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
				if (text.Length <= 7) v |= 0xFF000000;
				return FromArgb((byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v);
			}
			var property = typeof(Colors).GetProperty(text, Reflection.BindingFlags.Public | Reflection.BindingFlags.Static | Reflection.BindingFlags.IgnoreCase);
			if (property == null) throw new FormatException("Unknown colour " + text);
			return (Color)property.GetValue(null);
		}
	}

	public static partial class Colors
	{
		private static Color C(uint v) { return Color.FromArgb((byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v); }
		public static Color Black { get { return C(0xFF000000); } }
		public static Color White { get { return C(0xFFFFFFFF); } }
		public static Color Transparent { get { return C(0x00FFFFFF); } }
		public static Color Red { get { return C(0xFFFF0000); } }
		public static Color Green { get { return C(0xFF008000); } }
		public static Color Gray { get { return C(0xFF808080); } }
		public static Color Magenta { get { return C(0xFFFF00FF); } }
	}

	public abstract partial class Brush : DependencyObject
	{
		/// <summary>
		/// Opacity, Transform and RelativeTransform are plain properties here, not dependency
		/// properties as in Silverlight. Setting them runs no change callback or
		/// EffectiveValueChanged, and a binding cannot target them.
		/// </summary>
		public double Opacity { get; set; } = 1.0;
		public Transform Transform { get; set; }
		public Transform RelativeTransform { get; set; }
	}

	public partial class SolidColorBrush : Brush
	{
		public SolidColorBrush(Color color) { this.Color = color; }
		public Color Color { get; set; }
		public override string ToString() { return this.Color.ToString(); }
	}

	public abstract partial class GeneralTransform : DependencyObject
	{
		internal virtual Matrix Value { get { return Matrix.Identity; } }
		public virtual Point Transform(Point point) { return this.Value.Apply(point); }
		public Rect TransformBounds(Rect rect)
		{
			// Only the top-left and bottom-right corners are transformed, and the result is the
			// rectangle spanning those two points. WPF and Silverlight bound all four transformed
			// corners, which differs once rotation or skew is involved. For example, a 45-degree
			// RotateTransform on a 10x10 rectangle at the origin maps (10,10) to about (0,14.1).
			// The result here is a zero-width rectangle, where WPF and Silverlight give one about
			// 14.1 wide.
			Point a = this.Transform(new Point(rect.Left, rect.Top)), b = this.Transform(new Point(rect.Right, rect.Bottom));
			return new Rect(a, b);
		}
		public virtual GeneralTransform Inverse { get { return new MatrixTransform { Matrix = this.Value.Invert() }; } }
	}

	public abstract partial class Transform : GeneralTransform
	{
	}

	public partial struct Matrix
	{
		public Matrix(double m11, double m12, double m21, double m22, double offsetX, double offsetY)
		{
			this.M11 = m11; this.M12 = m12; this.M21 = m21; this.M22 = m22; this.OffsetX = offsetX; this.OffsetY = offsetY;
		}
		public double M11 { get; set; }
		public double M12 { get; set; }
		public double M21 { get; set; }
		public double M22 { get; set; }
		public double OffsetX { get; set; }
		public double OffsetY { get; set; }
		public static Matrix Identity { get { return new Matrix(1, 0, 0, 1, 0, 0); } }
		internal Point Apply(Point p) { return new Point(p.X * this.M11 + p.Y * this.M21 + this.OffsetX, p.X * this.M12 + p.Y * this.M22 + this.OffsetY); }
		/// <summary>This transform followed by <paramref name="then"/>.</summary>
		internal Matrix Then(Matrix then)
		{
			return new Matrix(
				this.M11 * then.M11 + this.M12 * then.M21, this.M11 * then.M12 + this.M12 * then.M22,
				this.M21 * then.M11 + this.M22 * then.M21, this.M21 * then.M12 + this.M22 * then.M22,
				this.OffsetX * then.M11 + this.OffsetY * then.M21 + then.OffsetX, this.OffsetX * then.M12 + this.OffsetY * then.M22 + then.OffsetY);
		}
		internal Matrix Invert()
		{
			double det = this.M11 * this.M22 - this.M12 * this.M21;
			// A singular matrix inverts to the identity here, so GeneralTransform.Inverse yields
			// an identity MatrixTransform. In WPF and Silverlight, Inverse gives null when no
			// inverse exists.
			if (det == 0) return Identity;
			return new Matrix(this.M22 / det, -this.M12 / det, -this.M21 / det, this.M11 / det,
				(this.M21 * this.OffsetY - this.M22 * this.OffsetX) / det, (this.M12 * this.OffsetX - this.M11 * this.OffsetY) / det);
		}
	}

	public partial class MatrixTransform : Transform
	{
		public Matrix Matrix { get; set; } = Matrix.Identity;
		internal override Matrix Value { get { return this.Matrix; } }
	}

	public partial class TranslateTransform : Transform
	{
		public static readonly DependencyProperty XProperty = DependencyProperty.Register("X", typeof(double), typeof(TranslateTransform), null);
		public static readonly DependencyProperty YProperty = DependencyProperty.Register("Y", typeof(double), typeof(TranslateTransform), null);
		public double X { get { return (double)this.GetValue(XProperty); } set { this.SetValue(XProperty, value); } }
		public double Y { get { return (double)this.GetValue(YProperty); } set { this.SetValue(YProperty, value); } }
		internal override Matrix Value { get { return new Matrix(1, 0, 0, 1, this.X, this.Y); } }
	}

	public partial class RotateTransform : Transform
	{
		public static readonly DependencyProperty AngleProperty = DependencyProperty.Register("Angle", typeof(double), typeof(RotateTransform), null);
		public double Angle { get { return (double)this.GetValue(AngleProperty); } set { this.SetValue(AngleProperty, value); } }
		public double CenterX { get; set; }
		public double CenterY { get; set; }
		internal override Matrix Value
		{
			get
			{
				double r = this.Angle * Math.PI / 180, cos = Math.Cos(r), sin = Math.Sin(r);
				return new Matrix(cos, sin, -sin, cos, this.CenterX - cos * this.CenterX + sin * this.CenterY, this.CenterY - sin * this.CenterX - cos * this.CenterY);
			}
		}
	}

	public partial class TransformCollection : Collection<Transform> { }

	public partial class TransformGroup : Transform
	{
		public TransformCollection Children { get; set; } = new TransformCollection();
		internal override Matrix Value
		{
			get
			{
				Matrix m = Matrix.Identity;
				foreach (Transform t in this.Children) m = m.Then(t.Value);
				return m;
			}
		}
	}

	public abstract partial class Projection : DependencyObject { }

	public partial class PlaneProjection : Projection
	{
		public double CenterOfRotationX { get; set; } = 0.5;
		public double LocalOffsetX { get; set; }
	}

	public abstract partial class Geometry : DependencyObject
	{
	}

	public partial class RectangleGeometry : Geometry
	{
		public static readonly DependencyProperty RectProperty = DependencyProperty.Register("Rect", typeof(Rect), typeof(RectangleGeometry), null);
		public Rect Rect { get { return (Rect)this.GetValue(RectProperty); } set { this.SetValue(RectProperty, value); } }
	}

	public partial class PathFigureCollection : Collection<PathFigure> { }
	public partial class PathSegmentCollection : Collection<PathSegment> { }
	public partial class PointCollection : Collection<Point> { }

	public partial class PathGeometry : Geometry
	{
		public PathFigureCollection Figures { get; set; } = new PathFigureCollection();
	}

	public partial class PathFigure : DependencyObject
	{
		public Point StartPoint { get; set; }
		public PathSegmentCollection Segments { get; set; } = new PathSegmentCollection();
	}

	public abstract partial class PathSegment : DependencyObject { }

	public partial class LineSegment : PathSegment
	{
		public Point Point { get; set; }
	}

	public partial class BezierSegment : PathSegment
	{
		public Point Point1 { get; set; }
		public Point Point2 { get; set; }
		public Point Point3 { get; set; }
	}

	public partial class PolyLineSegment : PathSegment
	{
		public PointCollection Points { get; set; } = new PointCollection();
	}

	public partial class PolyQuadraticBezierSegment : PathSegment
	{
		public PointCollection Points { get; set; } = new PointCollection();
	}

	public abstract partial class ImageSource : DependencyObject { }
}
