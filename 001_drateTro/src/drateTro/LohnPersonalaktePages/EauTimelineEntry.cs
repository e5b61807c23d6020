/*
 * Plain data holder for one entry of a status timeline. It carries the date, time, title,
 * description, badge and icon text, an optional detail grid of two label/value pairs, optional
 * health-insurer details and a contact person. Only IsLast raises PropertyChanged, so it is the
 * only property that bindings see change after the entry is shown.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace drateTro.LohnPersonalaktePages
{
	public class EauTimelineEntry : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		private bool _isLast;


		public EauTimelineStatus Status { get; set; }

		public string Date { get; set; }

		public string Time { get; set; }

		public string Title { get; set; }

		public string Description { get; set; }

		public string BadgeText { get; set; }

		public string IconText { get; set; }

		/// <summary>
		/// Raises PropertyChanged under the name "IsLast" on every set, even when the value does
		/// not change, so the caller can flag the final entry after the list is built.
		/// </summary>
		public bool IsLast
		{
			get => _isLast;
			set { _isLast = value; OnPropertyChanged(); }
		}

		public bool HasDetailGrid { get; set; }
		public string DetailLabel1 { get; set; }
		public string BescheinigungsArt { get; set; }
		public string DetailValue1 { get; set; }
		public string DetailLabel2 { get; set; }
		public string DetailValue2 { get; set; }

		public bool HasKrankenkasseInfo { get; set; }
		public string KrankenkasseName { get; set; }
		public string KrankenkassePlz { get; set; }
		public string KrankenkasseOrt { get; set; }

		public string AnsprechpartnerName { get; set; }
		public string AnsprechpartnerTelefon { get; set; }

		protected void OnPropertyChanged([CallerMemberName] string name = null)
			=> PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
	}
}
