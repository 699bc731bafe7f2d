/*
 * Lays out cards as an overlapping fan, rightward for a hand and downward for a pile.
 * MeasureOverride measures every child and turns each card face up or down to match the
 * orientation. It also stores the largest child size in resultSize. ArrangeOverride places every
 * child at that one size, so it depends on the preceding measure pass. Each child must be a
 * ListBoxItem whose DataContext is a Card.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using FightsLandlordApp.Models;

namespace FightsLandlordApp
{
    //水平时每张扑克牌露出40%,垂直时为10%
    public class CardsPanel : Panel
    {
        //记录大小
        Size resultSize = new Size(0, 0);

        //为true:水平; false:垂直
        //如果是手牌,应该为true; 如果是抽牌或已出牌应该为false
        public static readonly DependencyProperty IsHorizontalProperty =
        DependencyProperty.Register("IsHorizontal", typeof(bool), typeof(CardsPanel), null);

        /// <summary>
        /// Registered with no metadata, so it defaults to false (vertical), and nothing here
        /// re-runs layout when it changes.
        /// </summary>
        public bool IsHorizontal
        {
            get { return (bool)GetValue(IsHorizontalProperty); }
            set { SetValue(IsHorizontalProperty, value); }
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            // Each card gets the largest child size, no larger than the available size when that
            // is finite. resultSize starts again from zero each pass and is kept for
            // ArrangeOverride; with no children, the panel needs no space.
            Rect rcLayout = LayoutInformation.GetLayoutSlot(this);
            resultSize = new Size(0, 0);

            //如果无子节点
            if (Children.Count < 1)
            {
                return resultSize;
            }

            //遍历所有子节点
            foreach (UIElement child in Children)
            {

                //ListBoxItem包含Card,Card包含PlayingCard


                ListBoxItem item = (ListBoxItem)child;

                // A child that isn't a ListBoxItem, or whose DataContext isn't a Card, makes these
                // casts throw; a null DataContext fails on the next line.
                Card card = (Card)item.DataContext;

                // Vertical piles show backs; setting IsBackShow on a PlayingCard also detaches or
                // reattaches its mouse handlers, and other CardUI types are left as they are.
                if (card.CardUI is PlayingCard)
                {
                    ((PlayingCard)(card.CardUI)).IsBackShow = !IsHorizontal;
                }
                else if (card.CardUI is JokerCard)
                {
                    ((JokerCard)(card.CardUI)).IsBackShow = !IsHorizontal;
                }

                //调用每个子节点的Measure
                child.Measure(availableSize);
                //选择最大的作为高度，选择最大的作为宽度
                resultSize.Width = Math.Max(child.DesiredSize.Width, resultSize.Width);
                resultSize.Height = Math.Max(child.DesiredSize.Height, resultSize.Height);
            }

            //获取可预计的空间,高度和宽度未必相同
            resultSize.Width = double.IsPositiveInfinity(availableSize.Width) ? resultSize.Width : Math.Min(resultSize.Width, availableSize.Width);
            // Example: a child 100 wide offered 80 gets a card width of 80; offered infinity, it
            // keeps 100.
            resultSize.Height = double.IsPositiveInfinity(availableSize.Height) ? resultSize.Height : Math.Min(resultSize.Height, availableSize.Height);

            //如果是水平的
            if (IsHorizontal)
            {
                // Example: five cards 100 wide need 100 + 100 × 0.4 × 4 = 260.
                return new Size(resultSize.Width + resultSize.Width * 0.4 * (Children.Count - 1), resultSize.Height);
            }
            else
            {
                // Example: three cards 150 high need 150 + 150 × 0.1 × 2 = 180.
                return new Size(resultSize.Width, resultSize.Height + resultSize.Height * 0.1 * (Children.Count - 1));
            }

        }

        /// <summary>
        /// Every child gets the same rectangle of the measured card size, each offset from the
        /// previous one, and later children draw over earlier ones.
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            //记录扑克牌相对于Panel的坐标
            Point point = new Point(0, 0);

            //设置每个子节点的绘制位置(调用Arrange)
            foreach (UIElement child in Children)
            {
                if (IsHorizontal)
                {
                    //用point和resultSize确定边框
                    child.Arrange(new Rect(point, resultSize));

                    //扫描下一张牌只需要移动40%
                    point.X += resultSize.Width * 0.4;
                }
                else
                {
                    //用point和resultSize确定边框
                    child.Arrange(new Rect(point, resultSize));

                    //扫描下一张牌只需要移动10%
                    point.Y += resultSize.Height * 0.1;
                }
            }
            // Reports finalSize unchanged rather than the fan size from MeasureOverride.
            return base.ArrangeOverride(finalSize);
        }
    }
}
