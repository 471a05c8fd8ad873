using System.Collections;

namespace Syvelia.Mobile.Core.ViewModels
{
    /// <summary>
    /// What TaskOverviewPage binds: the period shown, the three cards (Title, Total, Evolution) and
    /// the people list (Avatar, Name, Division, Change, Evolution).
    /// </summary>
    public class TaskOverviewViewModel : Base.ViewModelBase
    {
        public string Period { get; set; }

        public object Urgent { get; set; }

        public object Maintenance { get; set; }

        public object Closed { get; set; }

        public IEnumerable People { get; set; }
    }
}
