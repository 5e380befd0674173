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
		public static Color Blue { get { return C(0xFF0000FF); } }
		public static Color Gray { get { return C(0xFF808080); } }
		public static Color DarkGray { get { return C(0xFFA9A9A9); } }
		public static Color LightGray { get { return C(0xFFD3D3D3); } }
		public static Color Yellow { get { return C(0xFFFFFF00); } }
		public static Color Orange { get { return C(0xFFFFA500); } }
		public static Color Magenta { get { return C(0xFFFF00FF); } }
		public static Color Cyan { get { return C(0xFF00FFFF); } }
		public static Color Purple { get { return C(0xFF800080); } }
		public static Color Brown { get { return C(0xFFA52A2A); } }
	}

	public abstract partial class Brush : DependencyObject
	{
		public double Opacity { get; set; } = 1.0;
		public Transform Transform { get; set; }
		public Transform RelativeTransform { get; set; }
	}

	public partial class SolidColorBrush : Brush
	{
		public SolidColorBrush() { }
		public SolidColorBrush(Color color) { this.Color = color; }
		public Color Color { get; set; }
		public override string ToString() { return this.Color.ToString(); }
	}

	public abstract partial class GeneralTransform : DependencyObject
	{
		internal virtual Matrix Value { get { return Matrix.Identity; } }
		public virtual Point Transform(Point point) { return this.Value.Apply(point); }
		public virtual bool TryTransform(Point inPoint, out Point outPoint) { outPoint = this.Transform(inPoint); return true; }
		public Rect TransformBounds(Rect rect)
		{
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

	public partial class ScaleTransform : Transform
	{
		public static readonly DependencyProperty ScaleXProperty = DependencyProperty.Register("ScaleX", typeof(double), typeof(ScaleTransform), new PropertyMetadata(1.0));
		public static readonly DependencyProperty ScaleYProperty = DependencyProperty.Register("ScaleY", typeof(double), typeof(ScaleTransform), new PropertyMetadata(1.0));
		public double ScaleX { get { return (double)this.GetValue(ScaleXProperty); } set { this.SetValue(ScaleXProperty, value); } }
		public double ScaleY { get { return (double)this.GetValue(ScaleYProperty); } set { this.SetValue(ScaleYProperty, value); } }
		public double CenterX { get; set; }
		public double CenterY { get; set; }
		internal override Matrix Value { get { return new Matrix(this.ScaleX, 0, 0, this.ScaleY, this.CenterX - this.ScaleX * this.CenterX, this.CenterY - this.ScaleY * this.CenterY); } }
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

	public partial class CompositeTransform : Transform
	{
		public double TranslateX { get; set; }
		public double TranslateY { get; set; }
		public double ScaleX { get; set; } = 1;
		public double ScaleY { get; set; } = 1;
		public double Rotation { get; set; }
		internal override Matrix Value
		{
			get
			{
				Matrix m = new ScaleTransform { ScaleX = this.ScaleX, ScaleY = this.ScaleY }.Value;
				m = m.Then(new RotateTransform { Angle = this.Rotation }.Value);
				return m.Then(new Matrix(1, 0, 0, 1, this.TranslateX, this.TranslateY));
			}
		}
	}

	public abstract partial class Projection : DependencyObject { }

	public partial class PlaneProjection : Projection
	{
		public double CenterOfRotationX { get; set; } = 0.5;
		public double CenterOfRotationY { get; set; } = 0.5;
		public double LocalOffsetX { get; set; }
		public double LocalOffsetY { get; set; }
		public double GlobalOffsetX { get; set; }
		public double GlobalOffsetY { get; set; }
		public double RotationX { get; set; }
		public double RotationY { get; set; }
	}

	public abstract partial class Geometry : DependencyObject
	{
		public Transform Transform { get; set; }
		public virtual Rect Bounds { get { return Rect.Empty; } }
	}

	public partial class RectangleGeometry : Geometry
	{
		public static readonly DependencyProperty RectProperty = DependencyProperty.Register("Rect", typeof(Rect), typeof(RectangleGeometry), null);
		public Rect Rect { get { return (Rect)this.GetValue(RectProperty); } set { this.SetValue(RectProperty, value); } }
		public double RadiusX { get; set; }
		public double RadiusY { get; set; }
		public override Rect Bounds { get { return this.Rect; } }
	}

	public partial class EllipseGeometry : Geometry
	{
		public Point Center { get; set; }
		public double RadiusX { get; set; }
		public double RadiusY { get; set; }
	}

	public partial class LineGeometry : Geometry
	{
		public Point StartPoint { get; set; }
		public Point EndPoint { get; set; }
	}

	public partial class GeometryCollection : Collection<Geometry> { }

	public partial class GeometryGroup : Geometry
	{
		public GeometryCollection Children { get; set; } = new GeometryCollection();
	}

	public enum FillRule { EvenOdd = 0, Nonzero = 1 }
	public enum SweepDirection { Counterclockwise = 0, Clockwise = 1 }
	public enum PenLineJoin { Miter = 0, Bevel = 1, Round = 2 }
	public enum PenLineCap { Flat = 0, Square = 1, Round = 2, Triangle = 3 }
	public enum Stretch { None = 0, Fill = 1, Uniform = 2, UniformToFill = 3 }
	public enum AlignmentX { Left = 0, Center = 1, Right = 2 }
	public enum AlignmentY { Top = 0, Center = 1, Bottom = 2 }

	public partial class PathFigureCollection : Collection<PathFigure> { }
	public partial class PathSegmentCollection : Collection<PathSegment> { }
	public partial class PointCollection : Collection<Point> { }
	public partial class DoubleCollection : Collection<double> { }

	public partial class PathGeometry : Geometry
	{
		public PathFigureCollection Figures { get; set; } = new PathFigureCollection();
		public FillRule FillRule { get; set; }
	}

	public partial class PathFigure : DependencyObject
	{
		public Point StartPoint { get; set; }
		public PathSegmentCollection Segments { get; set; } = new PathSegmentCollection();
		public bool IsClosed { get; set; }
		public bool IsFilled { get; set; } = true;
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

	public partial class QuadraticBezierSegment : PathSegment
	{
		public Point Point1 { get; set; }
		public Point Point2 { get; set; }
	}

	public partial class ArcSegment : PathSegment
	{
		public Point Point { get; set; }
		public Size Size { get; set; }
		public double RotationAngle { get; set; }
		public bool IsLargeArc { get; set; }
		public SweepDirection SweepDirection { get; set; }
	}

	public partial class PolyLineSegment : PathSegment
	{
		public PointCollection Points { get; set; } = new PointCollection();
	}

	public partial class PolyBezierSegment : PathSegment
	{
		public PointCollection Points { get; set; } = new PointCollection();
	}

	public partial class PolyQuadraticBezierSegment : PathSegment
	{
		public PointCollection Points { get; set; } = new PointCollection();
	}

	public abstract partial class ImageSource : DependencyObject { }
}
