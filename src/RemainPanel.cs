using System.Windows.Controls.Primitives;
using System.Windows;
using System.Windows.Controls;
using System;
using FightsLandlordApp.Models;

namespace FightsLandlordApp
{
    /// <summary>
    /// Lays cards out in a single row, 7 pixels apart. Every child must be a ListBoxItem whose
    /// DataContext is a Card.
    /// </summary>
    public class RemainPanel : Panel
    {
        public static readonly DependencyProperty IsHorizontalProperty =
        DependencyProperty.Register("IsHorizontal", typeof(bool), typeof(RemainPanel), null);

        /// <summary>
        /// Also decides whether cards show their backs. True turns every PlayingCard or JokerCard
        /// face down.
        /// </summary>
        public bool IsHorizontal
        {
            get { return (bool)GetValue(IsHorizontalProperty); }
            set { SetValue(IsHorizontalProperty, value); }


        }
        /// <summary>
        /// Starts again from zero at each measure pass, so only the current children count.
        /// </summary>
        Size resultSize = new Size(0, 0);
        /// <summary>
        /// Measures the child elements, sets whether each card shows its back, and returns the size the panel needs.
        /// </summary>
        /// <param name="availableSize">The size available to the <see cref="T:System.Windows.Controls.Panel"/> element.</param>
        /// <returns>
        /// The size needed by the <see cref="T:System.Windows.Controls.Panel"/> derived element.
        /// </returns>
        protected override Size MeasureOverride(Size availableSize)
        {

            resultSize = new Size(0, 0);
            if (Children.Count < 1)
                return resultSize;

            foreach (var child in Children)
            {
                object dataContext = (child as ListBoxItem).DataContext;
                UIElement cardUI = (dataContext as Card).CardUI;
                  
                // Only PlayingCard and JokerCard have a back. Any other card UI is left as it is.
                if (cardUI is PlayingCard)
                    (cardUI as PlayingCard).IsBackShow = IsHorizontal;
                else if (cardUI is JokerCard)
                    (cardUI as JokerCard).IsBackShow = IsHorizontal;

                // Measuring with infinite space gives each card its natural size.
                child.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));

                resultSize.Width = Math.Max(child.DesiredSize.Width, resultSize.Width);
                resultSize.Height = Math.Max(child.DesiredSize.Height, resultSize.Height);
            }

            // When the parent gives finite space, the panel claims all of it. Otherwise it reports
            // the largest child.
            resultSize.Width = Double.IsPositiveInfinity(availableSize.Width) ? resultSize.Width : availableSize.Width;
            resultSize.Height = Double.IsPositiveInfinity(availableSize.Height) ? resultSize.Height : availableSize.Height;
            return resultSize;


        }

        /// <summary>
        /// Arranges the children of the panel in one row, 7 pixels apart.
        /// </summary>
        /// <param name="finalSize">The <see cref="T:System.Windows.Size"/> this panel uses to arrange its child objects.</param>
        /// <returns>
        /// The final <see cref="T:System.Windows.Size"/> of this panel.
        /// </returns>
        protected override Size ArrangeOverride(Size finalSize)
        {

            if (Children.Count < 1)
                return finalSize;
            Point childLoc = new Point(0, 0);
            foreach (var child in Children)
            {
                child.Arrange(new Rect(childLoc, child.DesiredSize));
                // Each card starts after the previous card's width plus 7. With cards 70 wide, the
                // left edges are at 0, 77 and 154.
                childLoc.X += (child.DesiredSize.Width + 7);
            }
            return base.ArrangeOverride(finalSize);
        }
    }
}
