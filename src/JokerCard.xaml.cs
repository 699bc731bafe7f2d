/*
 * Draws a joker card as a control bound to itself: the constructor makes the control its own data
 * context and wires click, hover-enter and hover-leave handlers. Changing IsBackShow runs
 * OnBackChanged. That calls Refresh, which detaches those handlers while the back is shown and
 * attaches them again when the back is hidden. A click flips IsSwitch and raises or lowers the
 * card, and hovering switches between the MouseEnter and MouseLeave visual states.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace FightsLandlordApp
{
    public partial class JokerCard : UserControl
    {
        #region 依赖项属性
        /// <summary>
        /// These are registered in the static constructor. IsBackShow defaults to false and is the
        /// only one with a change callback.
        /// </summary>
        public static readonly DependencyProperty
            IsBackShowProperty, //表示是否显示扑克牌的背面，true为显示背面，false为不显示背面
            BackgroundImageProperty; //扑克牌所需的背景图片

        public static readonly DependencyProperty
              JokerTextProperty;//大、小王所需的文本

        public static readonly DependencyProperty
            JokerImageProperty;//大、小王所需的图片

        #endregion

        #region  静态构造函数
        /// <summary>
        /// 注册依赖项属性
        /// </summary>
        static JokerCard()
        {
            BackgroundImageProperty =
                DependencyProperty.Register("BackgroundImage", typeof(ImageSource), typeof(JokerCard), null);

            // JokerText is registered with ImageSource as its type, matching its ImageSource
            // accessor, so it holds an image rather than a string.
            JokerTextProperty =
                DependencyProperty.Register("JokerText", typeof(ImageSource), typeof(JokerCard), null);

            JokerImageProperty =
                DependencyProperty.Register("JokerImage", typeof(ImageSource), typeof(JokerCard), null);

            // The callback fires only when the value actually changes, so setting false on a card
            // that is already false does not attach the handlers a second time.
            IsBackShowProperty =
           DependencyProperty.Register("IsBackShow", typeof(bool), typeof(JokerCard), new PropertyMetadata
               (false, new PropertyChangedCallback(JokerCard.OnBackChanged)));
        }
        #endregion

        #region 属性访问器
        /// <summary>
        /// 获取或设置扑克牌的背景图片
        /// </summary>
        public ImageSource BackgroundImage
        {
            get
            {
                return (ImageSource)GetValue(BackgroundImageProperty);
            }
            set
            {
                SetValue(BackgroundImageProperty, value);
            }
        }

        /// <summary>
        /// 获取或设置扑克牌的大王或小王的图片文本
        /// </summary>
        public ImageSource JokerText
        {
            get
            {
                return (ImageSource)GetValue(JokerTextProperty);
            }
            set
            {
                SetValue(JokerTextProperty, value);
            }
        }

        /// <summary>
        /// 获取或设置扑克牌的大王或小王
        /// </summary>
        public ImageSource JokerImage
        {
            get
            {
                return (ImageSource)GetValue(JokerImageProperty);
            }
            set
            {
                SetValue(JokerImageProperty, value);
            }
        }

        /// <summary>
        /// 获取或设置表示是否显示扑克牌的背面的值
        /// </summary>
        public bool IsBackShow
        {
            get
            {
                return (bool)GetValue(IsBackShowProperty);
            }
            set
            {
                SetValue(IsBackShowProperty, value);
            }
        }

        /// <summary>
        /// A plain field rather than a dependency property: it records whether the card is
        /// currently raised as selected, and changing it raises no notification.
        /// </summary>
        bool isSwitch=false;
        public bool IsSwitch { get { return isSwitch; } set { isSwitch = value; } }
        #endregion
        public JokerCard()
        {
            InitializeComponent();
            // Binding the control to itself lets bindings in its XAML reach its own properties.
            this.DataContext = this;
            // These three subscriptions match the ones Refresh removes, so a card that starts
            // face-up can be clicked and hovered from construction without the callback ever
            // firing.
            this.MouseLeftButtonDown += UserControl_MouseLeftButtonDown;
            LayoutRoot.MouseEnter += LayoutRoot_MouseEnter;
            LayoutRoot.MouseLeave += LayoutRoot_MouseLeave;
        }
      
        private void LayoutRoot_MouseLeave(object sender, MouseEventArgs e)
        {
            // The state names must match VisualState entries in the control's XAML. GoToState with
            // an unknown name returns false and changes nothing.
            VisualStateManager.GoToState(this, "MouseLeave", true);
        }

        private void LayoutRoot_MouseEnter(object sender, MouseEventArgs e)
        {
            VisualStateManager.GoToState(this, "MouseEnter", true);
        }
   
        #region  依赖项属性更改方法
        private static void OnBackChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ((JokerCard)sender).Refresh();
        }
        /// <summary>
        /// Once the back is shown, the click and hover handlers are detached, so a face-down card
        /// cannot be selected or highlighted. When IsBackShow returns to false (a bottom card taken
        /// into the hand), they are attached again.
        /// </summary>
        void Refresh()
        {
            if (this.IsBackShow)
            {
                this.MouseLeftButtonDown-=UserControl_MouseLeftButtonDown;
                LayoutRoot.MouseEnter -= LayoutRoot_MouseEnter;
                LayoutRoot.MouseLeave -= LayoutRoot_MouseLeave;
            }
            else
            {
                this.MouseLeftButtonDown += UserControl_MouseLeftButtonDown;
                LayoutRoot.MouseEnter += LayoutRoot_MouseEnter;
                LayoutRoot.MouseLeave += LayoutRoot_MouseLeave;
            }
        }
        #endregion

        #region 设置该控件是否被点击选中
        /// <summary>
        /// A selected card rises 20 px, and deselecting it puts it back at 0. The whole
        /// RenderTransform is replaced each time, so any other transform set on this control is
        /// lost.
        /// </summary>
        private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // This toggles first so the branch below reads the new selection state. For example,
            // going from unselected to selected moves TranslateY to -20.
            IsSwitch = !IsSwitch;
            if (IsSwitch)
            {
                RenderTransform = new CompositeTransform { TranslateY = -20 };
            }

            else
                RenderTransform = new CompositeTransform { TranslateY = 0 };
        }
        #endregion
    }


}
