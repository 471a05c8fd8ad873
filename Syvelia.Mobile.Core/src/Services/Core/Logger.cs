/*
 * Builds the properties and tags attached to one handled exception. When no error code is passed,
 * a five-character code is cut from a new Guid, and that code is kept both in ErrorCode and under
 * SYVELIA_ERROR_CODE.
 */
using System;
using System.Collections.Generic;
using Syvelia.Mobile.Core.Services;

namespace Syvelia.Mobile.Core.Services.Core
{
    public class Logger
    {
        private Dictionary<string, object> _loggerProperties;
        private List<String> _tags;
        public Dictionary<string, object> LoggerProperties
        {
            get => _loggerProperties; set => _loggerProperties = value;
        }
        public List<String> Tags
        {
            get => _tags; set => _tags = value;
        }
        public String ErrorCode
        {
            get; set;
        }

        public Logger(Guid sessionId, int userAccountId, string userName, string errorCode)
        {
            if (string.IsNullOrEmpty(errorCode))
            {
                // Takes the first five characters of the Guid's text form, which are hex digits,
                // so codes are random but can repeat across errors.
                ErrorCode = Guid.NewGuid().ToString().ToUpper().Substring(0, 5);
            }
            else
            {
                ErrorCode = errorCode;
            }
            _loggerProperties = new Dictionary<string, object>()
            {
                { "SYVELIA_ERROR_CODE", ErrorCode},
                {"SYVELIA_USER_ID", userAccountId.ToString() +","+ userName},
                {"SYVELIA_SESSION", sessionId.ToString() }
            };
            _tags = new List<string>() { "HandledException" };
        }
    }
}
