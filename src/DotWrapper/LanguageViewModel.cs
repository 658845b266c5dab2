namespace DotWrapper
{
    /// <summary>
    /// One language choice: the name shown and the locale code behind it.
    /// </summary>
    public class LanguageViewModel
    {
        public string Text { get; set; }

        public string Value { get; set; }
    }
}
