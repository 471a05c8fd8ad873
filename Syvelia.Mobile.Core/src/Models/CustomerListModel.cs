/*
 * Holds the short form of a customer used in lists: an id, a name and a fill setting. Each
 * property raises a change notification only when its value actually changes.
 */
using Syvelia.Mobile.Core.ViewModels.Base;

namespace Syvelia.Mobile.Core.Models
{
    public class CustomerListModel : ExtendedBindableObject
    {
        private int _id;
        private string _name;
        private int _allowFill;

        public int Id
        {
            get => _id;
            set
            {
                if (_id == value)
                    return;

                _id = value;
                RaisePropertyChanged(() => Id);
            }
        }
        public string Name
        {
            get => _name;
            set
            {
                if (_name == value)
                    return;

                _name = value;
                RaisePropertyChanged(() => Name);
            }
        }
        /// <summary>
        /// Held as an int here, not a bool, so any integer, including negatives, is stored as
        /// given.
        /// </summary>
        public int AllowFill
        {
            get => _allowFill;
            set
            {
                if (_allowFill == value)
                    return;

                _allowFill = value;
                RaisePropertyChanged(() => AllowFill);
            }
        }
    }
}
