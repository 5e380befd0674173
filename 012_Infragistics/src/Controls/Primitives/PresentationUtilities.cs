using System;
using System.Windows;
using System.Windows.Media;

namespace Infragistics.Controls.Primitives
{
    /// <summary>
    /// Helpers for walking the visual tree.
    /// </summary>
    public static class PresentationUtilities
    {
        /// <summary>
        /// Returns the nearest element of type T at or above start that the evaluator accepts (any,
        /// when it is null), looking no further than stopAt; null when there is none.
        /// </summary>
        public static T GetVisualAncestor<T>(DependencyObject start, Func<T, bool> evaluator, DependencyObject stopAt) where T : DependencyObject
        {
            for (DependencyObject current = start; current != null && current != stopAt; current = VisualTreeHelper.GetParent(current))
            {
                T candidate = current as T;
                if (candidate != null && (evaluator == null || evaluator(candidate)))
                    return candidate;
            }
            return null;
        }
    }
}
