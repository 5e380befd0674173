/*
 * Maps characters to sets of lit segments for a fourteen-segment display control built on
 * SegmentedDigit. The constructor picks the default style by this type. When a template is
 * applied, OnApplyTemplate looks up each of the fourteen named Shape parts, stores them in the
 * base class's Element properties and then calls UpdateElements. GetProgram turns one char into a
 * SegmentProgram value built by OR-ing flags, covering digits, letters in either case and a few
 * symbols. The centre row is split into CenterLeft and CenterRight halves, and two centre
 * verticals and four diagonals sit alongside the six outer segments.
 */
namespace Infragistics.Controls.Charts
{
    using System.Windows;
    using System.Windows.Shapes;

    /// <summary>
    /// Represents a 'standard' fourteen segment digit.
    /// </summary>
    [TemplatePart(Name = FourteenSegmentDigit.FOURTEENSEGMENTDIGIT_elementRightBottomDiagonalName, Type = typeof(Shape))]
    [TemplatePart(Name = FourteenSegmentDigit.FOURTEENSEGMENTDIGIT_elementCenterLeftName, Type = typeof(Shape))]
    [TemplatePart(Name = FourteenSegmentDigit.FOURTEENSEGMENTDIGIT_elementCenterRightName, Type = typeof(Shape))]
    [TemplatePart(Name = FourteenSegmentDigit.FOURTEENSEGMENTDIGIT_elementLeftTopName, Type = typeof(Shape))]
    [TemplatePart(Name = FourteenSegmentDigit.FOURTEENSEGMENTDIGIT_elementLeftTopDiagonalName, Type = typeof(Shape))]
    [TemplatePart(Name = FourteenSegmentDigit.FOURTEENSEGMENTDIGIT_elementCenterTopName, Type = typeof(Shape))]
    [TemplatePart(Name = FourteenSegmentDigit.FOURTEENSEGMENTDIGIT_elementRightTopDiagonalName, Type = typeof(Shape))]
    [TemplatePart(Name = FourteenSegmentDigit.FOURTEENSEGMENTDIGIT_elementRightTopName, Type = typeof(Shape))]
    [TemplatePart(Name = FourteenSegmentDigit.FOURTEENSEGMENTDIGIT_elementLeftBottomName, Type = typeof(Shape))]
    [TemplatePart(Name = FourteenSegmentDigit.FOURTEENSEGMENTDIGIT_elementLeftBottomDiagonalName, Type = typeof(Shape))]
    [TemplatePart(Name = FourteenSegmentDigit.FOURTEENSEGMENTDIGIT_elementCenterBottomName, Type = typeof(Shape))]
    [TemplatePart(Name = FourteenSegmentDigit.FOURTEENSEGMENTDIGIT_elementRightBottomName, Type = typeof(Shape))]
    [TemplatePart(Name = FourteenSegmentDigit.FOURTEENSEGMENTDIGIT_elementBottomName, Type = typeof(Shape))]
    [TemplatePart(Name = FourteenSegmentDigit.FOURTEENSEGMENTDIGIT_elementTopName, Type = typeof(Shape))]
    public class FourteenSegmentDigit : SegmentedDigit
    {
        // Part names a control template must give its Shape elements; the TemplatePart attributes
        // above and the lookups in OnApplyTemplate both use these constants, so renaming one
        // changes the name the template has to carry.
        private const string FOURTEENSEGMENTDIGIT_elementTopName = "top";
        private const string FOURTEENSEGMENTDIGIT_elementLeftTopName = "leftTop";
        private const string FOURTEENSEGMENTDIGIT_elementLeftTopDiagonalName = "leftTopDiagonal";
        private const string FOURTEENSEGMENTDIGIT_elementCenterTopName = "centerTop";
        private const string FOURTEENSEGMENTDIGIT_elementRightTopDiagonalName = "rightTopDiagonal";
        private const string FOURTEENSEGMENTDIGIT_elementRightTopName = "rightTop";
        private const string FOURTEENSEGMENTDIGIT_elementLeftBottomName = "leftBottom";
        private const string FOURTEENSEGMENTDIGIT_elementLeftBottomDiagonalName = "leftBottomDiagonal";
        private const string FOURTEENSEGMENTDIGIT_elementCenterBottomName = "centerBottom";
        private const string FOURTEENSEGMENTDIGIT_elementRightBottomDiagonalName = "rightBottomDiagonal";
        private const string FOURTEENSEGMENTDIGIT_elementRightBottomName = "rightBottom";
        private const string FOURTEENSEGMENTDIGIT_elementBottomName = "bottom";
        private const string FOURTEENSEGMENTDIGIT_elementCenterLeftName = "centerLeft";
        private const string FOURTEENSEGMENTDIGIT_elementCenterRightName = "centerRight";

        /// <summary>
        /// Creates a new instance of the <see cref="FourteenSegmentDigit"/> class. 
        /// </summary>
        public FourteenSegmentDigit()
        {
            // Makes the framework resolve the default template by this concrete type, so a
            // FourteenSegmentDigit gets its own fourteen-part template rather than one keyed to
            // the base class.
            this.DefaultStyleKey = typeof(FourteenSegmentDigit);
        }

        /// <summary>
        /// When overridden in a derived class, returns class-specific template relationships when a new template is applied.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // GetTemplateChild returns null when the template has no element of that name, and the
            // as cast yields null when the element is not a Shape, so a missing or mistyped part
            // leaves its property null instead of throwing.
            this.ElementTop = this.GetTemplateChild(FOURTEENSEGMENTDIGIT_elementTopName) as Shape;
            this.ElementLeftTop = this.GetTemplateChild(FOURTEENSEGMENTDIGIT_elementLeftTopName) as Shape;
            this.ElementLeftTopDiagonal = this.GetTemplateChild(FOURTEENSEGMENTDIGIT_elementLeftTopDiagonalName) as Shape;
            this.ElementCenterTop = this.GetTemplateChild(FOURTEENSEGMENTDIGIT_elementCenterTopName) as Shape;
            this.ElementRightTopDiagonal = this.GetTemplateChild(FOURTEENSEGMENTDIGIT_elementRightTopDiagonalName) as Shape;
            this.ElementRightTop = this.GetTemplateChild(FOURTEENSEGMENTDIGIT_elementRightTopName) as Shape;
            this.ElementLeftBottom = this.GetTemplateChild(FOURTEENSEGMENTDIGIT_elementLeftBottomName) as Shape;
            this.ElementLeftBottomDiagonal = this.GetTemplateChild(FOURTEENSEGMENTDIGIT_elementLeftBottomDiagonalName) as Shape;
            this.ElementCenterBottom = this.GetTemplateChild(FOURTEENSEGMENTDIGIT_elementCenterBottomName) as Shape;
            this.ElementRightBottomDiagonal = this.GetTemplateChild(FOURTEENSEGMENTDIGIT_elementRightBottomDiagonalName) as Shape;
            this.ElementRightBottom = this.GetTemplateChild(FOURTEENSEGMENTDIGIT_elementRightBottomName) as Shape;
            this.ElementBottom = this.GetTemplateChild(FOURTEENSEGMENTDIGIT_elementBottomName) as Shape;
            // There is no single middle bar here: the centre row is two halves, so a character can
            // light just one side, as 'G' and 'K' do.
            this.ElementCenterLeft = this.GetTemplateChild(FOURTEENSEGMENTDIGIT_elementCenterLeftName) as Shape;
            this.ElementCenterRight = this.GetTemplateChild(FOURTEENSEGMENTDIGIT_elementCenterRightName) as Shape;

            // Called only after all fourteen properties are assigned, so it works with the shapes
            // of the template just applied; calling it earlier would see a mix of the previous
            // template's shapes and the new ones.
            this.UpdateElements();
        }

        /// <summary>
        /// Retrieves the <see cref="SegmentProgram"/> matching the value.
        /// </summary>
        /// <param name="value">Mapped value to segments.</param>
        /// <returns>The segment program for the segment.</returns>
        protected override SegmentProgram GetProgram(char value)
        {
            // Each case returns segment flags OR-ed into one combined value, e.g. '7' yields Top |
            // RightTop | RightBottom, three lit segments. Upper- and lower-case letters share a
            // case label pair, so 'a' and 'A' draw the same shape.
            switch (value)
            {
                // '0' differs from 'O' only by the two diagonals LeftBottomDiagonal and
                // RightTopDiagonal, which draw a stroke through the zero so the two stay
                // distinguishable.
                case '0':
                    return SegmentProgram.Top | SegmentProgram.Bottom | SegmentProgram.LeftTop | SegmentProgram.RightTop | SegmentProgram.LeftBottom | SegmentProgram.RightBottom | SegmentProgram.LeftBottomDiagonal | SegmentProgram.RightTopDiagonal;
                case '1':
                    return SegmentProgram.RightTop | SegmentProgram.RightBottom;
                case '2':
                    return SegmentProgram.Top | SegmentProgram.Bottom | SegmentProgram.RightTop | SegmentProgram.LeftBottom | SegmentProgram.CenterLeft | SegmentProgram.CenterRight;
                case '3':
                    return SegmentProgram.Top | SegmentProgram.Bottom | SegmentProgram.RightTop | SegmentProgram.RightBottom | SegmentProgram.CenterLeft | SegmentProgram.CenterRight;
                case '4':
                    return SegmentProgram.LeftTop | SegmentProgram.RightTop | SegmentProgram.RightBottom | SegmentProgram.CenterLeft | SegmentProgram.CenterRight;
                case '5':
                    return SegmentProgram.Top | SegmentProgram.Bottom | SegmentProgram.LeftTop | SegmentProgram.RightBottom | SegmentProgram.CenterLeft | SegmentProgram.CenterRight;
                case '6':
                    return SegmentProgram.Top | SegmentProgram.Bottom | SegmentProgram.LeftTop | SegmentProgram.LeftBottom | SegmentProgram.RightBottom | SegmentProgram.CenterLeft | SegmentProgram.CenterRight;
                case '7':
                    return SegmentProgram.Top | SegmentProgram.RightTop | SegmentProgram.RightBottom;
                // '8' lights all six outer segments plus both centre halves but none of the centre
                // verticals or diagonals, so it is not the all-on pattern.
                case '8':
                    return SegmentProgram.Top | SegmentProgram.Bottom | SegmentProgram.LeftTop | SegmentProgram.RightTop | SegmentProgram.LeftBottom | SegmentProgram.RightBottom | SegmentProgram.CenterLeft | SegmentProgram.CenterRight;
                case '9':
                    return SegmentProgram.Top | SegmentProgram.Bottom | SegmentProgram.LeftTop | SegmentProgram.RightTop | SegmentProgram.RightBottom | SegmentProgram.CenterLeft | SegmentProgram.CenterRight;
                case 'A':
                case 'a':
                    return SegmentProgram.Top | SegmentProgram.LeftTop | SegmentProgram.RightTop | SegmentProgram.LeftBottom | SegmentProgram.RightBottom | SegmentProgram.CenterLeft | SegmentProgram.CenterRight;
                case 'B':
                case 'b':
                    return SegmentProgram.Bottom | SegmentProgram.LeftTop | SegmentProgram.LeftBottom | SegmentProgram.RightBottom | SegmentProgram.CenterLeft | SegmentProgram.CenterRight;
                case 'C':
                case 'c':
                    return SegmentProgram.Top | SegmentProgram.Bottom | SegmentProgram.LeftTop | SegmentProgram.LeftBottom;
                case 'D':
                case 'd':
                    return SegmentProgram.Bottom | SegmentProgram.RightTop | SegmentProgram.LeftBottom | SegmentProgram.RightBottom | SegmentProgram.CenterLeft | SegmentProgram.CenterRight;
                case 'E':
                case 'e':
                    return SegmentProgram.Top | SegmentProgram.Bottom | SegmentProgram.LeftTop | SegmentProgram.LeftBottom | SegmentProgram.CenterLeft | SegmentProgram.CenterRight;
                case 'F':
                case 'f':
                    return SegmentProgram.Top | SegmentProgram.LeftTop | SegmentProgram.LeftBottom | SegmentProgram.CenterLeft | SegmentProgram.CenterRight;
                case 'G':
                case 'g':
                    // 'G' is the one character in this table that lights CenterRight without
                    // CenterLeft, giving the short inner bar of the letter.
                    return SegmentProgram.Top | SegmentProgram.Bottom | SegmentProgram.LeftTop | SegmentProgram.LeftBottom | SegmentProgram.RightBottom | SegmentProgram.CenterRight;
                case 'H':
                case 'h':
                    return SegmentProgram.LeftTop | SegmentProgram.RightTop | SegmentProgram.LeftBottom | SegmentProgram.RightBottom | SegmentProgram.CenterLeft | SegmentProgram.CenterRight;
                case 'I':
                case 'i':
                    // 'I' and 'T' use the CenterTop and CenterBottom verticals as their stem,
                    // strokes the seven-segment control has no part for.
                    return SegmentProgram.Top | SegmentProgram.Bottom | SegmentProgram.CenterTop | SegmentProgram.CenterBottom;
                case 'J':
                case 'j':
                    return SegmentProgram.Bottom | SegmentProgram.RightTop | SegmentProgram.LeftBottom | SegmentProgram.RightBottom;
                case 'K':
                case 'k':
                    // 'K' is the one program that lights CenterLeft without CenterRight, joining
                    // the left stem to two diagonals on the right.
                    return SegmentProgram.LeftTop | SegmentProgram.LeftBottom | SegmentProgram.RightTopDiagonal | SegmentProgram.CenterLeft | SegmentProgram.RightBottomDiagonal;
                case 'L':
                case 'l':
                    return SegmentProgram.Bottom | SegmentProgram.LeftTop | SegmentProgram.LeftBottom;
                case 'M':
                case 'm':
                    // 'M' and 'N' differ in one flag: 'M' uses RightTopDiagonal where 'N' uses
                    // RightBottomDiagonal; both share the four side stems and LeftTopDiagonal.
                    return SegmentProgram.LeftTop | SegmentProgram.RightTop | SegmentProgram.LeftBottom | SegmentProgram.RightBottom | SegmentProgram.RightTopDiagonal | SegmentProgram.LeftTopDiagonal;
                case 'N':
                case 'n':
                    return SegmentProgram.LeftTop | SegmentProgram.RightTop | SegmentProgram.LeftBottom | SegmentProgram.RightBottom | SegmentProgram.RightBottomDiagonal | SegmentProgram.LeftTopDiagonal;
                case 'O':
                case 'o':
                    return SegmentProgram.Top | SegmentProgram.Bottom | SegmentProgram.LeftTop | SegmentProgram.RightTop | SegmentProgram.LeftBottom | SegmentProgram.RightBottom;
                case 'P':
                case 'p':
                    return SegmentProgram.Top | SegmentProgram.LeftTop | SegmentProgram.RightTop | SegmentProgram.LeftBottom | SegmentProgram.CenterLeft | SegmentProgram.CenterRight;
                case 'Q':
                case 'q':
                    // 'Q' is the 'O' outline plus RightBottomDiagonal, and 'R' below is 'P' plus
                    // the same diagonal.
                    return SegmentProgram.Top | SegmentProgram.Bottom | SegmentProgram.LeftTop | SegmentProgram.RightTop | SegmentProgram.LeftBottom | SegmentProgram.RightBottom | SegmentProgram.RightBottomDiagonal;
                case 'R':
                case 'r':
                    return SegmentProgram.Top | SegmentProgram.LeftTop | SegmentProgram.RightTop | SegmentProgram.LeftBottom | SegmentProgram.CenterLeft | SegmentProgram.CenterRight | SegmentProgram.RightBottomDiagonal;
                case 'S':
                case 's':
                    // 'S' returns exactly the flags of '5', so the two render identically.
                    return SegmentProgram.Top | SegmentProgram.Bottom | SegmentProgram.LeftTop | SegmentProgram.RightBottom | SegmentProgram.CenterLeft | SegmentProgram.CenterRight;
                case 'T':
                case 't':
                    return SegmentProgram.Top | SegmentProgram.CenterTop | SegmentProgram.CenterBottom;
                case 'U':
                case 'u':
                    return SegmentProgram.Bottom | SegmentProgram.LeftTop | SegmentProgram.RightTop | SegmentProgram.LeftBottom | SegmentProgram.RightBottom;
                case 'V':
                case 'v':
                    return SegmentProgram.LeftTop | SegmentProgram.LeftBottom | SegmentProgram.LeftBottomDiagonal | SegmentProgram.RightTopDiagonal;
                case 'W':
                case 'w':
                    return SegmentProgram.LeftTop | SegmentProgram.RightTop | SegmentProgram.LeftBottom | SegmentProgram.RightBottom | SegmentProgram.LeftBottomDiagonal | SegmentProgram.RightBottomDiagonal;
                case 'X':
                case 'x':
                    // 'X' is all four diagonals and nothing else; '/' and '\\' below are its two
                    // crossing pairs, and '<' and '>' group the same diagonals by side instead.
                    return SegmentProgram.LeftBottomDiagonal | SegmentProgram.RightTopDiagonal | SegmentProgram.RightBottomDiagonal | SegmentProgram.LeftTopDiagonal;
                case 'Y':
                case 'y':
                    return SegmentProgram.LeftTop | SegmentProgram.RightTop | SegmentProgram.CenterLeft | SegmentProgram.CenterRight | SegmentProgram.CenterBottom;
                case 'Z':
                case 'z':
                    // 'Z' is Top and Bottom joined by the same diagonal pair that '/' uses.
                    return SegmentProgram.Top | SegmentProgram.Bottom | SegmentProgram.LeftBottomDiagonal | SegmentProgram.RightTopDiagonal;
                // '+' is the four centre strokes, and '-' below keeps only its two horizontal
                // halves.
                case '+':
                    return SegmentProgram.CenterLeft | SegmentProgram.CenterRight | SegmentProgram.CenterTop | SegmentProgram.CenterBottom;
                case '-':
                    return SegmentProgram.CenterLeft | SegmentProgram.CenterRight;
                // '*' lights all eight inner strokes, meaning the four diagonals, both centre
                // halves and both centre verticals, while leaving the six outer segments off.
                case '*':
                    return SegmentProgram.LeftBottomDiagonal | SegmentProgram.RightTopDiagonal | SegmentProgram.CenterLeft | SegmentProgram.CenterRight | SegmentProgram.CenterTop | SegmentProgram.CenterBottom | SegmentProgram.RightBottomDiagonal | SegmentProgram.LeftTopDiagonal;
                case '/':
                    return SegmentProgram.LeftBottomDiagonal | SegmentProgram.RightTopDiagonal;
                case '\\':
                    return SegmentProgram.RightBottomDiagonal | SegmentProgram.LeftTopDiagonal;
                // The double quote is drawn as two short vertical strokes, LeftTop and CenterTop.
                case '"':
                    return SegmentProgram.LeftTop | SegmentProgram.CenterTop;
                case '_':
                    return SegmentProgram.Bottom;
                case '^':
                    return SegmentProgram.LeftTop | SegmentProgram.LeftTopDiagonal;
                case '<':
                    return SegmentProgram.RightTopDiagonal | SegmentProgram.RightBottomDiagonal;
                case '>':
                    return SegmentProgram.LeftBottomDiagonal | SegmentProgram.LeftTopDiagonal;
                // Any character without a case, such as space, '?' or '.', maps to None, so no
                // segment flag is set for it.
                default:
                    return SegmentProgram.None;
            }
        }
    }
}
