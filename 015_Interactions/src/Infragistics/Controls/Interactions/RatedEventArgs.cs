using System;

namespace Infragistics.Controls.Interactions
{
    /// <summary>
    /// This class will be raised in case of <see cref="XamRating.Rated"/> event.
    /// </summary>
    /// <remarks>
    /// This class contains information in case <see cref="RatingItem"/> has been selected and the desired <see cref="XamRating.Rating" /> value has changed
    /// to the new selected <see cref="XamRating.Rating" /> value.
    /// </remarks>
    public class RatedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="newRating">Represents new rating value.</param>
        /// <param name="previousRating">Represents previous rating value.</param>
        public RatedEventArgs(double newRating, double previousRating)
        {
            // Both values are fixed at construction; the previous rating is read before Vote
            // assigns the new one.
            NewRating = newRating;
            PreviousRating = previousRating;
        }

        /// <summary>
        /// Represents new rating value.
        /// </summary>
        public double NewRating { get; set; }

        /// <summary>
        /// Represents previous rating value.
        /// </summary>
        public double PreviousRating { get; set; }
    }
}
