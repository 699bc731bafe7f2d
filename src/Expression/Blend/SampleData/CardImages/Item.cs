using System.Windows.Media;

namespace Expression.Blend.SampleData.CardImages
{
    /// <summary>
    /// One image of the CardImages resource.
    /// </summary>
    public class Item
    {
        private ImageSource _image;

        public ImageSource image
        {
            get { return this._image; }
            set { this._image = value; }
        }
    }
}
