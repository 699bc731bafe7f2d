using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.ServiceModel.DomainServices.Client.ApplicationServices;


namespace FightsLandlordApp
{
    /// <summary>
    /// Context class to maintain ASP.NET application services contexts for the application.
    /// </summary>
    public sealed class WebContext : WebContextBase
    {
        /// <summary>
        /// Creates a new instance of the <see cref="WebContext"/> class.
        /// </summary>
        public WebContext()
            : base()
        {
        }

        /// <summary>
        /// Gets the current <see cref="WebContext"/> instance for the application.
        /// </summary>
        public new static WebContext Current
        {
            get
            {
                // Assumes the application registered a WebContext as the current instance. Any
                // other WebContextBase type makes this cast throw.
                return (WebContext)WebContextBase.Current;
            }
        }
    }
}
