/*
 * Hosts the main screen. When the control loads, it builds a three-seat DesksGame, adds a desk,
 * copies the static DesksGame.players into its own three-slot array and binds that array as the
 * data context. Navigation inside the control first plays a transition storyboard.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using FightsLandlordApp.Models;
namespace FightsLandlordApp
{
    public partial class Home : UserControl
    {
        Player[] players;
      
        /// <summary>
        /// 主窗体中的所有玩家
        /// </summary>
        public Player[] Players
        {
            get
            {
                return players;
            }
            set
            {
                players = value;
            }
        }
       

        #region 构造
        public Home()
        {
            InitializeComponent();
            players = new Player[3];
        }
        #endregion
        #region 勿删:动画方式显示新页
        /// <summary> 
        /// 加载模块时激发动画
        /// </summary> 
        private void mainContent_Navigating(object sender, NavigatingCancelEventArgs e)
        {

            Storyboard s = this.Resources["UriChangedStory"] as Storyboard;
            s.Begin();
        }
        #endregion

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            DesksGame desks = new DesksGame(3);
            // AddDesk must run before the copy below, since CopyTo reads DesksGame.players. CopyTo
            // throws if that array holds more than three players.
            desks.AddDesk();//添加牌桌

            //设置主窗体数据上下文，以便在主窗体中使用
            DesksGame.players.CopyTo(players, 0);//所有三个玩家从牌桌初始化
            this.DataContext = Players;
        }
    }
}
