namespace ZenveNo.UILayouts.ProductLayouts
{
    /// <summary>
    /// Product layouts handed to the optional page.
    /// </summary>
    public class ProductLayoutManager
    {
    }
}
