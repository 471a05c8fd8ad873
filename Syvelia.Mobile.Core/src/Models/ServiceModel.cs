namespace Syvelia.Mobile.Core.Models
{
    /// <summary>
    /// A service that can be ordered: its id, its name and the unit it is ordered in.
    /// </summary>
    public class ServiceModel
    {
        public int Id { get; set; }

        public string Value { get; set; }

        public string UnitOfMeasure { get; set; }
    }
}
