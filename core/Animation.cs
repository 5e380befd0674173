using System;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Infragistics
{
    /// <summary>
    /// A frame-driven animation: once played, it ticks once per rendered frame for Duration frames,
    /// giving the eased progress on each tick.
    /// </summary>
    public class Animation
    {
        private double _lastValue;

        /// <summary>
        /// Gets or sets the number of frames the animation lasts.
        /// </summary>
        public int Duration { get; set; }

        /// <summary>
        /// Gets or sets the easing applied to the progress, counted from the run's end, so that an EaseIn
        /// run slows down to rest; none means linear.
        /// </summary>
        public IEasingFunction EasingFunction { get; set; }

        /// <summary>
        /// Gets whether the animation is playing.
        /// </summary>
        public bool IsPlaying { get; private set; }

        /// <summary>
        /// Gets the number of frames played so far.
        /// </summary>
        public int Time { get; private set; }

        /// <summary>
        /// Raised on each frame while playing.
        /// </summary>
        public event EventHandler<AnimationEventArgs> Tick;

        /// <summary>
        /// Starts the animation from its beginning.
        /// </summary>
        public void Play()
        {
            this.Time = 0;
            this._lastValue = 0;
            if (!this.IsPlaying)
            {
                this.IsPlaying = true;
                CompositionTarget.Rendering += this.CompositionTarget_Rendering;
            }
        }

        /// <summary>
        /// Stops the animation where it is.
        /// </summary>
        public void Stop()
        {
            if (this.IsPlaying)
            {
                this.IsPlaying = false;
                CompositionTarget.Rendering -= this.CompositionTarget_Rendering;
            }
        }

        private void CompositionTarget_Rendering(object sender, EventArgs e)
        {
            this.Time++;
            double value = 1.0;
            if (this.Time < this.Duration)
            {
                value = (double)this.Time / this.Duration;
                if (this.EasingFunction != null)
                    value = 1 - this.EasingFunction.Ease(1 - value);
            }
            else
            {
                this.Stop();
            }

            AnimationEventArgs args = new AnimationEventArgs { Value = value, Difference = value - this._lastValue };
            this._lastValue = value;

            if (this.Tick != null)
                this.Tick(this, args);
        }
    }
}
