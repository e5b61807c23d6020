/*
 * Collects validation error messages in a list that is created on first use of Errors, so callers
 * never get null, and GetErrors returns that same list.
 */
using System.Collections.Generic;

namespace drateTro.ValidationFunctions
{
    public class ValidationBase
    {
        private List<string> _errors;
        public List<string> Errors
        {
            get
            {
                if (_errors == null)
                {
                    _errors = new List<string>();
                }
                return _errors;
            }
        }

        public List<string> GetErrors()
        {
            return Errors;
        }
    }


}
