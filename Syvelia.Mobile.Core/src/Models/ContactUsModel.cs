/*
 * Holds the five text fields of a contact form as a bindable object, so each setter notifies bound
 * views through RaisePropertyChanged. Each setter skips the assignment and the notification when
 * the incoming value equals the stored one. Email is also trimmed before it is stored.
 */
using System;
using Syvelia.Mobile.Core.ViewModels.Base;

namespace Syvelia.Mobile.Core.Models
{
    public class ContactUsModel : ExtendedBindableObject
    {
        private string _name;
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name == value) return;
                _name = value;
                RaisePropertyChanged(() => Name);
            }
        }
 
        private string _email;
        public string Email
        {
            get { return _email; }
            set
            {
                if (_email == value) return;
                // The equality guard above compares the untrimmed input. For example, with "a@b"
                // stored, setting " a@b " passes the guard, stores "a@b" again and still raises
                // the notification. A null input stays null through the null-conditional call.
                _email = value?.Trim();
                RaisePropertyChanged(() => Email);
            }
        }

        private string _contactNumber;
        public string ContactNumber
        {
            get { return _contactNumber; }
            set
            {
                if (_contactNumber == value) return;
                _contactNumber = value;
                RaisePropertyChanged(() => ContactNumber);
            }
        }

        private string _subject;
        public string Subject
        {
            get { return _subject; }
            set
            {
                if (_subject == value) return;
                _subject = value;
                RaisePropertyChanged(() => Subject);
            }
        }

        private string _message;
        public string Message
        {
            get { return _message; }
            set
            {
                if (_message == value) return;
                _message = value;
                RaisePropertyChanged(() => Message);
            }
        }
    }
}
