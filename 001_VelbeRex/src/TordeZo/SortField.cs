namespace TordeZo
{
    public enum SortType
    {
        Asc,
        Desc
    }

    /// <summary>
    /// A field to sort records by, with its direction.
    /// </summary>
    public class SortField
    {
        public string field;
        public SortType type;

        public SortField(string field, SortType type)
        {
            this.field = field;
            this.type = type;
        }
    }
}
