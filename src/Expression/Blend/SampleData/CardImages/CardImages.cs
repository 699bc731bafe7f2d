namespace Expression.Blend.SampleData.CardImages
{
    /// <summary>
    /// The "CardImages" application resource: App.xaml adds the 22 images to Collection.
    /// </summary>
    public class CardImages
    {
        private ItemCollection collection = new ItemCollection();

        public ItemCollection Collection
        {
            get { return this.collection; }
        }
    }
}
