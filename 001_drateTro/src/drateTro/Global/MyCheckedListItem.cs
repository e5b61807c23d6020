/*
 * Pairs a value of any type with a checked flag, and both raise change notifications through
 * SetProperty, so a bound list can show and toggle a selection.
 */
using privoRo.Global;

namespace drateTro.Global {
	public class MyCheckedListItem<T> :BindableBase {

		#region Constructor
		public MyCheckedListItem() {

		}
		public MyCheckedListItem(T item, bool isChecked = false) {
			_item = item;
			_isChecked= isChecked;
		}
		#endregion

		#region Properties
		public T Item {
			get { return _item; }
			set { SetProperty(ref _item, value); }
		}

		public bool IsChecked {
			get { return _isChecked; }
			set { SetProperty(ref _isChecked, value); }
		}

		#endregion

		#region variables
		private bool _isChecked;
		private T _item;
		#endregion
	}
}
