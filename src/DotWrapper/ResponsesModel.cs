namespace DotWrapper
{
    /// <summary>
    /// Result of the background start-up: whether each config load succeeded.
    /// </summary>
    public class ResponsesModel
    {
        public bool Dynamic { get; set; }

        public bool Remote { get; set; }
    }
}
