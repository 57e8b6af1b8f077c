namespace MS.DataFlexWrapper
{
    /// <summary>
    /// The client of the data services the maker's programs use (organisation lookup...), at the
    /// address it is given.
    /// </summary>
    public class FlexAPI
    {
        public FlexAPI(string url)
        {
            Url = url;
        }

        public string Url { get; }
    }
}
