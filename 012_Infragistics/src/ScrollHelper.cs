/*
 * Scrolls an element by touch, measuring VerticalValue in units of the owner's first item height.
 * The constructor installs a TouchHelper on the element and subscribes to its start, pan, flick
 * and completion events. A pan moves VerticalValue directly, while a flick starts an eased inertia
 * animation whose length grows with repeated flicks in one direction. Overscroll past 0 or
 * VerticalMax is limited to a blank space of one sixth of the element's desired height, and one of
 * two adjustment animations eases it back. After each change the owner is asked to invalidate its
 * scroll layout.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;

using Infragistics.Controls;

namespace Infragistics
{
    internal class ScrollHelper : IProvideTouchInfo
    {
        #region Constants

        /// <summary>
        /// Divides the accumulated flick speed to get the inertia step count, for example 8000 / 50
        /// = 160 steps.
        /// </summary>
        private const int ScrollDurationFactor = 50;

        /// <summary>
        /// Lower clamp for the inertia animation's Duration.
        /// </summary>
        private const int MinimumScrollSteps = 100;

        /// <summary>
        /// Upper clamp for the inertia animation's Duration.
        /// </summary>
        private const int MaximumScrollSteps = 240;

        /// <summary>
        /// Duration of both adjustment animations.
        /// </summary>
        private const int AdjustmentScollAnimationSteps = 20;

        /// <summary>
        /// Overscroll limit is DesiredSize.Height divided by this value, measured in item heights.
        /// </summary>
        private const int AdjustmentBlankSpaceFactor = 6;

        /// <summary>
        /// Cap on _actualScrollDuration; 20000 / 50 = 400, which is above MaximumScrollSteps, so
        /// the upper step clamp applies at this cap.
        /// </summary>
        private const int MaximumScrollLenght = 20000;

        #endregion //Constants

        #region Members

        private ISupportScrollHelper _owner;

        private FrameworkElement _element;

        private Animation _inertiaScrollAnimation;

        private Animation _adjustmentScrollAnimationTop;

        private Animation _adjustmentScrollAnimationBottom;

        /// <summary>
        /// Accumulated absolute flick velocity. It sets the inertia length and also scales each
        /// tick's distance. It is reset only when a touch starts while no inertia is playing.
        /// </summary>
        private int _actualScrollDuration;

        /// <summary>
        /// Start value of the running adjustment animation, captured as the clamped overscroll
        /// position when that animation begins.
        /// </summary>
        private double _currentScrollValue;

        private TouchHelper _touchHandler;

        /// <summary>
        /// Sign of the last flick's YVelocity; 0 before any flick.
        /// </summary>
        private int _lastFlickDirection = 0;

        #endregion //Members

        #region Constructor

        public ScrollHelper( FrameworkElement element, ISupportScrollHelper owner )
        {
            this._owner = owner;
            this._element = element;
            this._touchHandler = new TouchHelper(this);
            this._touchHandler.TouchStarted += this.TouchHandler_TouchStarted;
            this._touchHandler.Pan += this.TouchHandler_Pan;
            this._touchHandler.TouchCompleted += this.TouchHandler_TouchCompleted;
            this._touchHandler.Flick += this.TouchHandler_Flick;

            // Attaches the touch handler to the element, so touches on it raise the events
            // subscribed above.
            TouchHelperBase.SetTouchHelper(this._element, this._touchHandler);
        }

        #endregion //Constructor

        #region Properties

        #region VerticalValue

        /// <summary>
        /// Scroll position in item heights; negative values lie above the top.
        /// </summary>
        public double VerticalValue
        {
            get;
            set;
        }

        #endregion //VerticalValue

        #region VerticalMax

        /// <summary>
        /// A value of -1 disables the bottom bound in IsBeyondBottom.
        /// </summary>
        public double VerticalMax
        {
            get;
            set;
        }

        #endregion //VerticalMax

        #region HorizontalValue

        public double HorizontalValue
        {
            get;
            set;
        }

        #endregion //HorizontalValue

        #region HorizontalMax

        public double HorizontalMax
        {
            get;
            set;
        }

        #endregion //HorizontalMax

        #region IsScrollUp

        /// <summary>
        /// True when the pan delta Y or the flick velocity is negative, which moves VerticalValue
        /// upward.
        /// </summary>
        public bool IsScrollUp
        {
            get;
            private set;
        }

        #endregion //IsScrollUp

        #region IsAnimating

        public bool IsAnimating
        {
            get
            {
                if ((this._inertiaScrollAnimation != null && this._inertiaScrollAnimation.IsPlaying) ||
                    (this._adjustmentScrollAnimationTop != null && this._adjustmentScrollAnimationTop.IsPlaying) ||
                    (this._adjustmentScrollAnimationBottom != null && this._adjustmentScrollAnimationBottom.IsPlaying))
                {
                    return true;
                }

                return false;
            }
        }

        #endregion //IsAnimating

        #endregion //Properties

        #region Methods

        #region ResetScrollPosition
        
        public void ResetScrollPosition()
        {
            this.VerticalValue = 0;
        }

        #endregion //ResetScrollPosition	

        #region SetupScrollAnimations

        /// <summary>
        /// Animations are created once, on the first touch; the inertia animation's Duration is
        /// then set for each flick.
        /// </summary>
        private void SetupScrollAnimations()
        {
            if (this._inertiaScrollAnimation == null)
            {
                this._inertiaScrollAnimation = new Animation();
                this._inertiaScrollAnimation.Tick += this.InertiaScrollAnimation_Tick;
                this._inertiaScrollAnimation.EasingFunction = new QuarticEase
                {
                    EasingMode = EasingMode.EaseIn
                };
            }

            if (this._adjustmentScrollAnimationTop == null)
            {
                this._adjustmentScrollAnimationTop = new Animation();
                this._adjustmentScrollAnimationTop.Tick += this.AdjustmentScrollAnimationTop_Tick;
                this._adjustmentScrollAnimationTop.Duration = AdjustmentScollAnimationSteps;
                this._adjustmentScrollAnimationTop.EasingFunction = new QuadraticEase
                {
                    EasingMode = EasingMode.EaseInOut,
                };
            }

            if (this._adjustmentScrollAnimationBottom == null)
            {
                this._adjustmentScrollAnimationBottom = new Animation();
                this._adjustmentScrollAnimationBottom.Tick += this.AdjustmentScrollAnimationBottom_Tick;
                this._adjustmentScrollAnimationBottom.Duration = AdjustmentScollAnimationSteps;
                this._adjustmentScrollAnimationBottom.EasingFunction = new QuadraticEase
                {
                    EasingMode = EasingMode.EaseInOut
                };
            }
        }

        #endregion //SetupScrollAnimations	

        #region IsBeyondTop

        private bool IsBeyondTop()
        {
            return this.VerticalValue < 0;
        }

        #endregion //IsBeyondTop

        #region IsBeyondBottom

        private bool IsBeyondBottom()
        {
            // With VerticalMax at -1 nothing counts as beyond the bottom.
            return this.VerticalMax != -1 && this.VerticalValue > this.VerticalMax;
        }

        #endregion //IsBeyondBottom

        #region CheckVerticalValueValidTop

        /// <summary>
        /// Example: a desired height of 600 and a first item height of 50 give a blank space of
        /// 100, or 2 items, so the value cannot go below -2.
        /// </summary>
        private double CheckVerticalValueValidTop()
        {
            double firstItemHeight = this._owner.GetFirstItemHeight();
            double blankSpaceBottom = this._element.DesiredSize.Height / AdjustmentBlankSpaceFactor;
            double max = -blankSpaceBottom / firstItemHeight;

            return Math.Max(this.VerticalValue, max);
        }

        #endregion //CheckVerticalValueValidTop

        #region CheckVerticalValueValidBottom

        /// <summary>
        /// Example: with VerticalMax 10 and the same 2-item blank space, the value cannot go above
        /// 12.
        /// </summary>
        private double CheckVerticalValueValidBottom()
        {
            double firstItemHeight = this._owner.GetFirstItemHeight();
            double blankSpaceBottom = this._element.DesiredSize.Height / AdjustmentBlankSpaceFactor;
            double max = this.VerticalMax + (blankSpaceBottom / firstItemHeight);

            return Math.Min(this.VerticalValue, max);
        }

        #endregion //CheckVerticalValueValidBottom

        #endregion //Methods

        #region Event Handlers

        #region TouchHelper_TouchStarted

        private void TouchHandler_TouchStarted(object sender, TapEventArgs e)
        {
            this.SetupScrollAnimations();

            // The accumulated duration is reset only when no inertia is playing, so a flick during
            // running inertia adds to it.
            if (!this._inertiaScrollAnimation.IsPlaying)
            {
                this._actualScrollDuration = 0;
            }

            // Every animation is stopped so that the finger takes over the position.
            this._inertiaScrollAnimation.Stop();
            this._adjustmentScrollAnimationTop.Stop();
            this._adjustmentScrollAnimationBottom.Stop();
        }

        #endregion //TouchHelper_TouchStarted	

        #region TouchHelper_Pan

        private void TouchHandler_Pan(object sender, PanEventArgs e)
        {
            Point deltaPoint = e.DeltaPoint;
            this.IsScrollUp = deltaPoint.Y < 0;
            double firstItemHeight = this._owner.GetFirstItemHeight();

            // Converts pixels to items; for example a delta Y of -25 with items 50 high moves up
            // by 0.5.
            double amount = Math.Abs(deltaPoint.Y) / firstItemHeight;

            // A zero first-item height would give NaN or infinity; such a pan moves nothing.
            if (double.IsNaN(amount) || double.IsInfinity(amount))
            {
                amount = 0;
            }

            if (this.IsScrollUp)
            {
                this.VerticalValue += amount;
            }
            else
            {
                this.VerticalValue -= amount;
            }

            // Overscroll during a pan is clamped at once; the ease back waits for the touch to
            // complete.
            if (this.IsBeyondTop())
            {
                this.VerticalValue = this.CheckVerticalValueValidTop();
            }
            else if (this.IsBeyondBottom())
            {
                this.VerticalValue = this.CheckVerticalValueValidBottom();
            }

            e.Handled = true;

            this._owner.InvalidateScrollLayout();
        }

        #endregion //TouchHelper_Pan	

        #region TouchHelper_TouchCompleted

        private void TouchHandler_TouchCompleted(object sender, TapEventArgs e)
        {
            // On release, an overscrolled position is captured as the start value and the matching
            // adjustment animation eases it back.
            if (this.IsBeyondTop())
            {
                this._currentScrollValue = this.CheckVerticalValueValidTop();
                this._adjustmentScrollAnimationTop.Play();
            }
            else if (this.IsBeyondBottom())
            {
                this._currentScrollValue = this.CheckVerticalValueValidBottom();
                this._adjustmentScrollAnimationBottom.Play();
            }
        }

        #endregion //TouchHelper_TouchCompleted

        #region TouchHelper_Flick

        private void TouchHandler_Flick(object sender, FlickEventArgs e)
        {
            // Flicks with no vertical velocity are ignored and left unhandled.
            if (e.YVelocity != 0.0d)
            {
                // While overscrolled, a flick is consumed without starting inertia.
                if (this.IsBeyondTop() || this.IsBeyondBottom())
                {
                    e.Handled = true;
                    return;
                }

                double velocity = e.YVelocity;
                this.IsScrollUp = velocity < 0;

                var direction = Math.Sign(e.YVelocity);

                // Example: flicks of -3000 and then -4000 during running inertia accumulate to
                // 7000, which gives 140 steps. A flick in the opposite direction restarts the
                // total at its own speed.
                if (this._actualScrollDuration == 0 || this._lastFlickDirection != direction)
                {
                    this._actualScrollDuration = (int) Math.Abs(velocity);
                }
                else
                {
                    this._actualScrollDuration += (int) Math.Abs(velocity);
                }

                this._lastFlickDirection = direction;

                if (this._actualScrollDuration > MaximumScrollLenght)
                    this._actualScrollDuration = MaximumScrollLenght;

                // Integer division; for example 3000 / 50 = 60, which the clamp below raises to
                // 100.
                this._inertiaScrollAnimation.Duration = this._actualScrollDuration / ScrollDurationFactor;

                if (this._inertiaScrollAnimation.Duration < MinimumScrollSteps)
                {
                    this._inertiaScrollAnimation.Duration = MinimumScrollSteps;
                }
                else if (this._inertiaScrollAnimation.Duration > MaximumScrollSteps)
                {
                    this._inertiaScrollAnimation.Duration = MaximumScrollSteps;
                }

                this._inertiaScrollAnimation.Play();

                e.Handled = true;
            }
        }

        #endregion //TouchHelper_Flick	

        #region InertiaScrollAnimation_Tick

        private void InertiaScrollAnimation_Tick(object sender, AnimationEventArgs e)
        {
            // The distance for this tick is the animation's Difference times the accumulated flick
            // speed, turned into items by dividing by the first item height; a zero height yields
            // NaN or infinity, which is treated as no movement.
            double itemHeightToChange = e.Difference * this._actualScrollDuration;
            double itemHeight = this._owner.GetFirstItemHeight();
            double amount = itemHeightToChange / itemHeight;

            if (double.IsNaN(amount) || double.IsInfinity(amount))
            {
                amount = 0;
            }

            if (this.IsScrollUp)
            {
                this.VerticalValue += amount;
            }
            else
            {
                this.VerticalValue -= amount;
            }

            // Reaching overscroll when the animation value is 1 starts the adjustment directly;
            // earlier, inertia is stopped first so that it cannot keep pushing past the bound.
            if (this.IsBeyondTop() || this.IsBeyondBottom())
            {
                if (e.Value == 1)
                {
                    if (this.IsBeyondTop())
                    {
                        this._currentScrollValue = this.CheckVerticalValueValidTop();
                        this._adjustmentScrollAnimationTop.Play();
                    }
                    else if (this.IsBeyondBottom())
                    {
                        this._currentScrollValue = this.CheckVerticalValueValidBottom();
                        this._adjustmentScrollAnimationBottom.Play();
                    }
                }
                else
                {
                    if (this.IsBeyondTop())
                    {
                        this._inertiaScrollAnimation.Stop();
                        this._currentScrollValue = this.CheckVerticalValueValidTop();
                        this._adjustmentScrollAnimationTop.Play();
                    }
                    else if (this.IsBeyondBottom())
                    {
                        this._inertiaScrollAnimation.Stop();
                        this._currentScrollValue = this.CheckVerticalValueValidBottom();
                        this._adjustmentScrollAnimationBottom.Play();
                    }
                }
            }

            this._owner.InvalidateScrollLayout();
        }

        #endregion //InertiaScrollAnimation_Tick	

        #region AdjustmentScrollAnimationTop_Tick

        private void AdjustmentScrollAnimationTop_Tick(object sender, AnimationEventArgs e)
        {
            // Moves from the negative start toward 0; for example a start of -2 at e.Value 0.5
            // gives -1, and e.Value 1 gives 0.
            double value = Math.Abs(this._currentScrollValue) * e.Value;
            this.VerticalValue = this._currentScrollValue + value;
            this._owner.InvalidateScrollLayout();
        }

        #endregion //AdjustmentScrollAnimationTop_Tick	

        #region AdjustmentScrollAnimationBottom_Tick

        private void AdjustmentScrollAnimationBottom_Tick(object sender, AnimationEventArgs e)
        {
            double max = this.VerticalMax;
            // With no bottom bound, the ease back targets 0.
            if (max == -1)
                max = 0;
            // Moves from the start toward max; for example a start of 12 with max 10 at e.Value
            // 0.5 gives 11.
            double value = (this._currentScrollValue - max) * e.Value;

            this.VerticalValue = this._currentScrollValue - value;
            this._owner.InvalidateScrollLayout();
        }

        #endregion //AdjustmentScrollAnimationBottom_Tick	

        #endregion //Event Handlers	

        #region IProvideTouchInfo Members

        TouchScrollMode IProvideTouchInfo.GetScrollModeFromPoint(Point point, UIElement elementDirectlyOver)
        {
            // Without an owner, no touch scrolling mode is reported.
            if (this._owner != null)
            {
                return this._owner.GetScrollModeFromPoint(point, elementDirectlyOver);
            }
            return TouchScrollMode.None;
        }

        #endregion
    }
}
