/*
 * Maps characters to sets of lit segments for a seven-segment display control built on
 * SegmentedDigit. The constructor picks the default style by this type. OnApplyTemplate looks up
 * the seven named Shape parts into the base class's Element properties and then calls
 * UpdateElements. GetProgram turns one char into OR-ed SegmentProgram flags. Only the hexadecimal
 * digits 0-9 and A-F in either case, plus '-', have programs, and every other character gets
 * SegmentProgram.None.
 */
namespace Infragistics.Controls.Charts
{
    using System.Windows;
    using System.Windows.Shapes;

    /// <summary>
    /// Represents a 'standard' seven segment digit.
    /// </summary>
    [TemplatePart(Name = SevenSegmentDigit.SEVENSEGMENTDIGIT_elementTopName, Type = typeof(Shape))]
    [TemplatePart(Name = SevenSegmentDigit.SEVENSEGMENTDIGIT_elementMiddleName, Type = typeof(Shape))]
    [TemplatePart(Name = SevenSegmentDigit.SEVENSEGMENTDIGIT_elementBottomName, Type = typeof(Shape))]
    [TemplatePart(Name = SevenSegmentDigit.SEVENSEGMENTDIGIT_elementLeftTopName, Type = typeof(Shape))]
    [TemplatePart(Name = SevenSegmentDigit.SEVENSEGMENTDIGIT_elementLeftBottomName, Type = typeof(Shape))]
    [TemplatePart(Name = SevenSegmentDigit.SEVENSEGMENTDIGIT_elementRightTopName, Type = typeof(Shape))]
    [TemplatePart(Name = SevenSegmentDigit.SEVENSEGMENTDIGIT_elementRightBottomName, Type = typeof(Shape))]
    public class SevenSegmentDigit : SegmentedDigit
    {
        /// <summary>
        /// Part names the template must use for its seven Shape elements, shared by the
        /// TemplatePart attributes and OnApplyTemplate; the centre bar here is a single 'middle'
        /// part rather than two halves.
        /// </summary>
        private const string SEVENSEGMENTDIGIT_elementTopName = "top";
        private const string SEVENSEGMENTDIGIT_elementMiddleName = "middle";
        private const string SEVENSEGMENTDIGIT_elementBottomName = "bottom";
        private const string SEVENSEGMENTDIGIT_elementLeftTopName = "leftTop";
        private const string SEVENSEGMENTDIGIT_elementLeftBottomName = "leftBottom";
        private const string SEVENSEGMENTDIGIT_elementRightTopName = "rightTop";
        private const string SEVENSEGMENTDIGIT_elementRightBottomName = "rightBottom";

        /// <summary>
        /// Creates a new instance of the <see cref="SevenSegmentDigit"/> class. 
        /// </summary>
        public SevenSegmentDigit()
        {
            // Resolves the default template by this concrete type rather than by the base class.
            this.DefaultStyleKey = typeof(SevenSegmentDigit);
        }

        /// <summary>
        /// When implemented in a derived class, returns class-specific template relationships when a new template is applied.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // A missing part, or one that is not a Shape, leaves its property null, since
            // GetTemplateChild returns null for an unknown name and the as cast yields null on a
            // type mismatch.
            this.ElementTop = this.GetTemplateChild(SEVENSEGMENTDIGIT_elementTopName) as Shape;
            this.ElementMiddle = this.GetTemplateChild(SEVENSEGMENTDIGIT_elementMiddleName) as Shape;
            this.ElementBottom = this.GetTemplateChild(SEVENSEGMENTDIGIT_elementBottomName) as Shape;
            this.ElementLeftTop = this.GetTemplateChild(SEVENSEGMENTDIGIT_elementLeftTopName) as Shape;
            this.ElementLeftBottom = this.GetTemplateChild(SEVENSEGMENTDIGIT_elementLeftBottomName) as Shape;
            this.ElementRightTop = this.GetTemplateChild(SEVENSEGMENTDIGIT_elementRightTopName) as Shape;
            this.ElementRightBottom = this.GetTemplateChild(SEVENSEGMENTDIGIT_elementRightBottomName) as Shape;

            // Runs after every lookup so it works with the shapes of the template just applied.
            this.UpdateElements();
        }

        /// <summary>
        /// Retrieves the <see cref="SegmentProgram"/> matching the value.
        /// </summary>
        /// <param name="value">Mapped value to segments.</param>
        /// <returns>The segment program for the segment.</returns>
        protected override SegmentProgram GetProgram(char value)
        {
            // Programs are flag sets combined with |; for example '4' gives Middle | LeftTop |
            // RightTop | RightBottom, four lit segments, and '8' sets all seven.
            switch (value)
            {
                // '-' lights only Middle, so a minus sign shows as one centre bar.
                case '-':
                    return SegmentProgram.Middle;
                case '0':
                    return SegmentProgram.Top | SegmentProgram.Bottom | SegmentProgram.LeftTop | SegmentProgram.RightTop | SegmentProgram.LeftBottom | SegmentProgram.RightBottom;
                case '1':
                    return SegmentProgram.RightTop | SegmentProgram.RightBottom;
                case '2':
                    return SegmentProgram.Top | SegmentProgram.Middle | SegmentProgram.Bottom | SegmentProgram.RightTop | SegmentProgram.LeftBottom;
                case '3':
                    return SegmentProgram.Top | SegmentProgram.Middle | SegmentProgram.Bottom | SegmentProgram.RightTop | SegmentProgram.RightBottom;
                case '4':
                    return SegmentProgram.Middle | SegmentProgram.LeftTop | SegmentProgram.RightTop | SegmentProgram.RightBottom;
                case '5':
                    return SegmentProgram.Top | SegmentProgram.Middle | SegmentProgram.Bottom | SegmentProgram.LeftTop | SegmentProgram.RightBottom;
                case '6':
                    return SegmentProgram.Top | SegmentProgram.Middle | SegmentProgram.Bottom | SegmentProgram.LeftTop | SegmentProgram.LeftBottom | SegmentProgram.RightBottom;
                case '7':
                    return SegmentProgram.Top | SegmentProgram.RightTop | SegmentProgram.RightBottom;
                case '8':
                    return SegmentProgram.Top | SegmentProgram.Middle | SegmentProgram.Bottom | SegmentProgram.LeftTop | SegmentProgram.RightTop | SegmentProgram.LeftBottom | SegmentProgram.RightBottom;
                case '9':
                    return SegmentProgram.Top | SegmentProgram.Middle | SegmentProgram.Bottom | SegmentProgram.LeftTop | SegmentProgram.RightTop | SegmentProgram.RightBottom;
                // Letters cover only A to F, enough for hexadecimal values; upper and lower case
                // share a label pair and return the same flags, so 'b' and 'B' both omit Top.
                case 'A':
                case 'a':
                    return SegmentProgram.Top | SegmentProgram.Middle | SegmentProgram.LeftTop | SegmentProgram.RightTop | SegmentProgram.LeftBottom | SegmentProgram.RightBottom;
                case 'B':
                case 'b':
                    return SegmentProgram.Middle | SegmentProgram.Bottom | SegmentProgram.LeftTop | SegmentProgram.LeftBottom | SegmentProgram.RightBottom;
                case 'C':
                case 'c':
                    return SegmentProgram.Top | SegmentProgram.Bottom | SegmentProgram.LeftTop | SegmentProgram.LeftBottom;
                case 'D':
                case 'd':
                    return SegmentProgram.Middle | SegmentProgram.Bottom | SegmentProgram.RightTop | SegmentProgram.LeftBottom | SegmentProgram.RightBottom;
                // These letters match the fourteen-segment table's C to F with Middle in place of
                // the CenterLeft and CenterRight pair; for 'E' that gives Top | Middle | Bottom |
                // LeftTop | LeftBottom.
                case 'E':
                case 'e':
                    return SegmentProgram.Top | SegmentProgram.Middle | SegmentProgram.Bottom | SegmentProgram.LeftTop | SegmentProgram.LeftBottom;
                case 'F':
                case 'f':
                    return SegmentProgram.Top | SegmentProgram.Middle | SegmentProgram.LeftTop | SegmentProgram.LeftBottom;
                // Every other character, including 'G' to 'Z', space and '.', returns None, which
                // leaves no segment flag set.
                default:
                    return SegmentProgram.None;
            }
        }
    }
}
