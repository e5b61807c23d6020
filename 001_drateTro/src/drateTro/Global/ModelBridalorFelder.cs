/*
 * Keeps a size entry (height, width) and an access right for each field, and applies lock state to
 * the field controls registered with it. Controls must be added through Register before the lock
 * functions can reach them. Init fills the access map and the heights from a LohnResult; height
 * entries are created on demand through the indexer. ResetLock and OnLoaded then read the access
 * map to lock or unlock each control by its Feld.
 */
using System.Collections.Generic;
using drateTro.UserControls;
using privoRo.Global;
using privoRo.Lohn;

namespace drateTro.Global {
	public class ModelBridalorFelder {
		public ModelBridalorFelder() {
		   _controls= new List<MyBridalorControl>();
			_dictZugriff = new System.Collections.Generic.Dictionary<MyGlobalEnums.eFeldStammdaten, MyGlobalEnums.eZugriff>();
		    _dictSize=new Dictionary<MyGlobalEnums.eFeldStammdaten, DataSize>();
		}

		public void Register(MyBridalorControl control) {
			_controls.Add(control);
		}

		/// <summary>
		/// Only the access map is cleared; heights stay, so a field missing from a later result
		/// keeps its earlier height. A null result or null LohnFeldZugriff leaves the access map
		/// empty, and the lock functions then change nothing.
		/// </summary>
		public void Init(LohnResult result) {
			_dictZugriff.Clear();
			if(result?.LohnFeldZugriff != null) {
				foreach(var item in result.LohnFeldZugriff.FeldHeight) {
					this[item.Key].Hoehe = item.Value;
				}
				foreach(var item in result.LohnFeldZugriff.FeldZugriff) {
					_dictZugriff.Add(item.Key, item.Value);
				}
			}
		}

		#region  Lock - Funktionen
		public void LockAllControls() {
			foreach(MyBridalorControl c in _controls) {
				c.IsLocked = true;
			}
		}

		/// <summary>
		/// Write unlocks a control and any other access value locks it; a control whose field has
		/// no entry keeps its current state, so after LockAllControls it stays locked.
		/// </summary>
		public void ResetLock() {
			foreach(MyBridalorControl c in _controls) {
				if(_dictZugriff.ContainsKey(c.Feld)) {
					if(_dictZugriff[c.Feld] != MyGlobalEnums.eZugriff.Write) {
						c.IsLocked = true;
					}
					else {
						c.IsLocked = false;
					}

				}
			}
		}

		/// <summary>
		/// Unlike ResetLock this only ever locks; controls with Write access keep whatever state
		/// they already have.
		/// </summary>
		public void OnLoaded() {
			foreach(MyBridalorControl c in _controls) {
				if(_dictZugriff.ContainsKey(c.Feld)) {
					if(_dictZugriff[c.Feld] != MyGlobalEnums.eZugriff.Write) {
						c.IsLocked = true;
					}
				}
			}
		}
		#endregion

		#region INDEX

		/// <summary>
		/// An unknown field gets a new zero entry through the indexer, so the result is 0 rather
		/// than an exception.
		/// </summary>
		public double GetHeight(MyGlobalEnums.eFeldStammdaten feld) {
			return this[feld].Hoehe;
		}
		#endregion

		#region Declarations

		public class DataSize : BindableBase {
			private double _breite;
			private double _hoehe;

			public DataSize() {
				Clear();
			}

		    public void Clear() {
				Hoehe=0;
				Breite=0;
			}

			/// <summary>
			/// A null source resets both values to 0 instead of throwing.
			/// </summary>
			public void CopyFrom(DataSize source) {
				if(source == null) {
					Clear();
					return;
				}
				Hoehe=source.Hoehe;
				Breite=source.Breite;
			}


			#region Properties

			public double Hoehe {
				get { return _hoehe; }
				set { SetProperty(ref _hoehe, value); }
			}

			public double Breite {
				get { return _breite; }
				set { SetProperty(ref _breite, value); }
			} 

			#endregion
		}


		private Dictionary<MyGlobalEnums.eFeldStammdaten, DataSize> _dictSize;
		private System.Collections.Generic.Dictionary<MyGlobalEnums.eFeldStammdaten, MyGlobalEnums.eZugriff> _dictZugriff;
		private List<MyBridalorControl> _controls;
		
		#endregion

		#region Indexer

		/// <summary>
		/// The getter adds a zero entry for a missing key, so it never returns null. The setter
		/// copies the values into the held instance rather than replacing it, so anything bound to
		/// that instance sees the new values.
		/// </summary>
		public DataSize this[MyGlobalEnums.eFeldStammdaten key] {

			get {
				if(!_dictSize.ContainsKey(key)) {
					_dictSize.Add(key, new DataSize());
				}
				return _dictSize[key];
			}

			set {
				if(!_dictSize.ContainsKey(key)) {
					_dictSize.Add(key, new DataSize());
				}
				_dictSize[key].CopyFrom(value);
			}

		}
		#endregion


	}
}
