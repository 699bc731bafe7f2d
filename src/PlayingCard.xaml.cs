/*
 * Shows one playing card whose template binds to its own dependency properties for the image, rank
 * text, suit image and rank brush. Clicking a face-up card toggles IsSwitch and lifts the card 20
 * units with a render transform. Hovering switches between the MouseEnter and MouseLeave visual
 * states. Changing IsBackShow runs Refresh through OnBackChanged, which detaches these handlers
 * while the card is face down and reattaches them when it turns face up.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using FightsLandlordApp.Models;

namespace FightsLandlordApp
{
    public partial class PlayingCard : UserControl
    {
        /// <summary>
        /// The callback fires only when the value actually changes, so setting the same value
        /// again, as CardsPanel does on every measure, never attaches the handlers twice.
        /// </summary>
        public static readonly DependencyProperty IsBackShowProperty = DependencyProperty.Register(
            "IsBackShow", typeof(bool), typeof(PlayingCard), new PropertyMetadata(false, OnBackChanged));

        public static readonly DependencyProperty BackgroundImageProperty = DependencyProperty.Register(
            "BackgroundImage", typeof(ImageSource), typeof(PlayingCard), null);

        public static readonly DependencyProperty CardRankProperty = DependencyProperty.Register(
            "CardRank", typeof(string), typeof(PlayingCard), null);

        public static readonly DependencyProperty CardSuitProperty = DependencyProperty.Register(
            "CardSuit", typeof(ImageSource), typeof(PlayingCard), null);

        /// <summary>
        /// The default is one red brush instance, shared by every card that doesn't set its own.
        /// </summary>
        public static readonly DependencyProperty RankBrushProperty = DependencyProperty.Register(
            "RankBrush", typeof(Brush), typeof(PlayingCard), new PropertyMetadata(new SolidColorBrush(Colors.Red)));

        /// <summary>
        /// This is a plain field, not a dependency property, so bindings get no change notice.
        /// </summary>
        private bool isSwitch = false;

        //"扑克牌颜色"绑定到的就是这个属性(RankBrush)
        public Brush RankBrush
        {
            get { return (Brush)GetValue(RankBrushProperty); }
            set { SetValue(RankBrushProperty, value); }
        }

        public PlayingCard()
        {
            InitializeComponent();
            // Makes the XAML bindings resolve against this control's own properties.
            DataContext = this;

            // These match the face-up default of IsBackShow, and Refresh removes and re-adds
            // exactly these three handlers.
            MouseLeftButtonDown += UserControl_MouseLeftButtonDown;
            LayoutRoot.MouseEnter += LayoutRoot_MouseEnter;
            LayoutRoot.MouseLeave += LayoutRoot_MouseLeave;

        }

        //鼠标移出
        void LayoutRoot_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            VisualStateManager.GoToState(this, "MouseLeave", true);
        }

        //鼠标置于其上
        void LayoutRoot_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            VisualStateManager.GoToState(this, "MouseEnter", true);
        }

        public ImageSource BackgroundImage
        {
            get { return (ImageSource)GetValue(BackgroundImageProperty); }
            set
            {
                SetValue(BackgroundImageProperty, value);
            }
        }

        public string CardRank
        {
            get { return (string)GetValue(CardRankProperty); }
            set { SetValue(CardRankProperty, value); }
        }

        public ImageSource CardSuit
        {
            get { return (ImageSource)GetValue(CardSuitProperty); }
            set { SetValue(CardSuitProperty, value); }
        }

        //正反面是否可见
        public bool IsBackShow
        {
            get { return (bool)GetValue(IsBackShowProperty); }
            set { SetValue(IsBackShowProperty, value); }
        }

        private static void OnBackChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ((PlayingCard)sender).Refresh();
        }

        //是否垂直位移20
        public bool IsSwitch
        {
            // Setting this from code only stores the flag; the card moves only when the click
            // handler applies the transform.
            get { return isSwitch; }
            set { isSwitch = value; }
        }

        /// <summary>
        /// A face-down card drops its click and hover handlers, so it can't be lifted or
        /// highlighted; turned face up again (a bottom card taken into the hand), it gets them back.
        /// </summary>
        private void Refresh()
        {
            if (IsBackShow)
            {
                // Removing a handler that isn't attached has no effect. The lift and IsSwitch stay
                // as they were.
                MouseLeftButtonDown -= UserControl_MouseLeftButtonDown;
                LayoutRoot.MouseLeave -= LayoutRoot_MouseLeave;
                LayoutRoot.MouseEnter -= LayoutRoot_MouseEnter;
            }
            else
            {
                // Adding a handler that is already attached would subscribe it twice, so this
                // relies on the callback firing only on a real change.
                MouseLeftButtonDown += UserControl_MouseLeftButtonDown;
                LayoutRoot.MouseLeave += LayoutRoot_MouseLeave;
                LayoutRoot.MouseEnter += LayoutRoot_MouseEnter;
            }
        }


        //Panel每个"扑克牌"的鼠标点击事件
        void UserControl_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            //处理完成,屏蔽往下传递
            e.Handled = true;

            //反转状态
            IsSwitch = !IsSwitch;

            //如果被选中,垂直移动20,否则垂直不移动
            if (IsSwitch)
            {
                // A render transform moves the drawn card without changing layout, so CardsPanel
                // keeps its slot. Negative Y is upward.
                RenderTransform = new CompositeTransform() { TranslateY = -20 };
            }
            else
            {
                // Puts the card back at its arranged position.
                RenderTransform = new CompositeTransform() { TranslateY = 0 };
            }
        }
    }
}
