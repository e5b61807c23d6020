#region Imports
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
#endregion
/// <summary>
/// Keeps validation errors per property name; a property with no entry counts as valid.
/// </summary>
public abstract class BaseNotifyDataErrorInfo : INotifyDataErrorInfo
{
	#region public functions
	/// <summary>
	/// provides the validation errors for the listed propertyName
	/// </summary>
	public IEnumerable GetErrors(string propertyName)
	{
		// A null or empty name yields null rather than the errors for the whole object.
		if (string.IsNullOrEmpty(propertyName) || !_errors.TryGetValue(propertyName, out List<string> errorsForName)) 
				return null;
		return errorsForName;
	}

	/// <summary>
	/// indicates if the class has validation errors for any changed property.
	/// </summary>
	public bool HasErrors => _errors.Any();

	/// <summary>
	/// gets raised if the validation errors of a property changed, so the indicators are updated.
	/// </summary>
	public event System.EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
	#endregion


	#region Dictionary<string, List<string>> _errors
	/// <summary>
	/// contains all the described validation errors as string
	/// </summary>
	private Dictionary<string, List<string>> _errors =
			new Dictionary<string, List<string>>();
	#endregion


	#region public functions
	/// <summary>
	/// validates a changed property and saves the produced error texts
	/// </summary>
	/// <typeparam name="T">property value type</typeparam>
	/// <param name="value">new value of the property</param>
	/// <param name="propertyName">names of the property. Gets filled automatically by C# 5
	/// and newer. See <see cref="CallerMemberNameAttribute"/>></param>
	/// <param name="validators">List of validator functions which yield error text or null</param>
	/// <returns>true if all functions yield <c>null</c>, means no error</returns>
	protected bool ValidateProperty<T>(T value,
			[CallerMemberName] string propertyName = null,
			params System.Func<T, string>[] validators)
	{
		// Every validator runs, even after one has already failed, so all error texts are shown
		// together.
		List<string> errorsForName = validators
			.Select(v => v(value))
			.Where(v => v != null).ToList();
		// ErrorsChanged is only raised when an entry really goes away, so passing validation again
		// does not notify.
		if (errorsForName.Count == 0)
		{
			// remove old error indicators
			if (propertyName != null && _errors.ContainsKey(propertyName))
			{
				_errors.Remove(propertyName);
				OnErrorsChanged(propertyName);
			}
			return true;
		}
		else
		{
			// Without a property name the result is only returned and nothing is stored, so
			// HasErrors stays unchanged.
			if (propertyName != null)
			{
				// The new list replaces the old one; errors are not accumulated across
				// validations.
				_errors[propertyName] = errorsForName;
				OnErrorsChanged(propertyName);
			}
			return false;
		} // if (errorsForName.Count == 0)
	}

	/// <summary>
	/// causes update of the validation indicators
	/// </summary>
	/// <param name="propertyName">names of the property validated</param>
	protected void OnErrorsChanged(string propertyName)
	{
		ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
	}
	#endregion
}
