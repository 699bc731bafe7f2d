using System.Collections.ObjectModel;
using Expression.Blend.SampleData.CardImages;

namespace Expression.Blend.SampleData.CardImages
{
    // To significantly reduce the sample data footprint in your production application, you can set
    // the DISABLE_SAMPLE_DATA conditional compilation constant and disable sample data at runtime.
#if DISABLE_SAMPLE_DATA
    [System.Diagnostics.Conditional("SAMPLE_DATA")]
#endif
    public class ItemCollection : ObservableCollection<Item>
    {
        public ItemCollection()
        {
        }
    }
}
