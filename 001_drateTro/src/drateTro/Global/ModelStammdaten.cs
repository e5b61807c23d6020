/*
 * Generic client-side table of master data rows of type T, kept in step with the server through
 * web API posts. Each operation builds a StammdatenRequest carrying the session id, the current
 * Mandant number and a command, and posts it to the endpoint chosen in the constructor. A null
 * result or an invalid session id closes the session, and only a result with data changes Table or
 * the row passed in. Table is the observable collection that callers bind to and that the select,
 * add and remove operations fill or trim.
 */
using System;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using Telerik.Windows.Data;

namespace drateTro.Global {
	public class ModelStammdaten<T> where T : IDataStammdaten<T> {
		#region Constructor
		/// <summary>
		/// The type checks replace any webApiUrl passed in, so the argument is used only for a T
		/// that is not listed. For a listed type, at most one check can match.
		/// </summary>
		public ModelStammdaten(string webApiUrl=null) {
			Table= new RadObservableCollection<T>();
			_webApiUrl=webApiUrl;
			if(typeof(T)==typeof(privoRo.Fibu.DataFibuAuswertungEinstellungen)) {
				_webApiUrl="Fibu/AuswertungEinstellungen";
			}
			if(typeof(T)==typeof(privoRo.Lohn.DataLohnAggregationZeile)) {
				_webApiUrl="Lohn/AggregationZeile";
			}
			if(typeof(T)==typeof(privoRo.Lohn.DataLohnAuswertungEinstellungen)) {
				_webApiUrl="Lohn/AuswertungEinstellungen";
			}
			if(typeof(T)==typeof(privoRo.Fibu.DataFibuKontenueberleitung)) {
				_webApiUrl="Fibu/Kontenueberleitung";
			}
			if(typeof(T)==typeof(privoRo.Fibu.DataFibuKontenueberleitungZeile)) {
				_webApiUrl="Fibu/KontenueberleitungZeile";
			}
			if(typeof(T)==typeof(privoRo.Fibu.DataDatevFibuBelegtransfer)) {
				_webApiUrl="Fibu/FibuBelegtransfer";
			}

			if(typeof(T)==typeof(privoRo.Lohn.DataLohnFehlzeiten)) {
				_webApiUrl="Lohn/Fehlzeiten";
			}

			if(typeof(T)==typeof(privoRo.Lohn.DataLohnFehlzeitenKategorie)) {
				_webApiUrl="Lohn/FehlzeitenKategorie";
			}

			if(typeof(T)==typeof(privoRo.Lohn.DataLohnMonatsdatenVorerfassungZuordnung)) {
				_webApiUrl="Lohn/MonatsdatenVorerfassungZuordnung";
			}
			if(typeof(T)==typeof(privoRo.Global.DataKeyValueZeile)) {
				_webApiUrl="Fibu/KeyValueZeile";
			}
			if(typeof(T)==typeof(privoRo.Global.DataKeyValueKategorie)) {
				_webApiUrl="Fibu/KeyValueKategorie";
			}
			if(typeof(T)==typeof(privoRo.Fibu.DataFibuImportEinstellungen)) {
				_webApiUrl="Fibu/ImportEinstellungen";
			}
			if(typeof(T) == typeof(privoRo.Global.DataGlobalEinstellungen)) {
				_webApiUrl = "Session/GlobalEinstellungen";
			}

            if (typeof(T) == typeof(privoRo.Ablage.DataAblageFolderTemplate))
            {
                _webApiUrl = "Ablage/AblageFolderTemplate";
            }
            if (typeof(T) == typeof(privoRo.Lohn.DataLohnMonatsdatenVorerfassungAbrufZuordnung))
            {
                _webApiUrl = "Lohn/MonatsdatenVorerfassungAbrufZuordnung";
            }
            if (typeof(T) == typeof(privoRo.Ablage.DataAblageInteresseGruppe))
            {
                _webApiUrl = "Ablage/AblageInteresseGruppe";
            }

        }
		#endregion

		#region Methods
		/// <summary>
		/// The new row gets the foreign key before it is sent; on success the server element is
		/// copied into it, so it takes on the keys and values the server set, and it is added to
		/// Table. On failure a fresh default instance is returned that is not in Table.
		/// </summary>
		public T Add(int foreignKey) {
			T item=System.Activator.CreateInstance<T>();
			IDataStammdaten<T> element=(IDataStammdaten<T>)item;
			element.ForeignKey=foreignKey;
			StammdatenRequest<T> request=new StammdatenRequest<T>();
			request.SessionId=MySession.SessionId;
			request.MandantLfdNr=drateTro.Session.MySession.AktMandant.MandantLfdNr;
			request.Data=item;
			request.Command=StammdatenRequest<T>.eCommand.Insert;
			StammdatenResult<T> result=WebApiBase.RequestPost<StammdatenResult<T>>(_webApiUrl, request);
			// A null result is treated like an expired session. Processing still goes on
			// afterwards, and the null check below leaves Table unchanged.
			if(result==null||result.IsInvalidSessionId) {
				drateTro.Session.MySession.CloseOnSessionExpired(true);
			}
			if(result!=null&&result.Element!=null) {
				element.CopyFrom(result.Element);
				Table.Add(item);
				return item;
			}

			return System.Activator.CreateInstance<T>();
		}

		/// <summary>
		/// Since update does not work for tenant changed elements, it is however necessary to Insert instead of Update
		/// </summary>
		public T Insert(T aktData) {
			// A null argument is returned as is, with no request. Unlike Add, the caller's object
			// itself is sent and added to Table, and only the PrimaryKey is taken from the
			// server's element.
			if(aktData==null) {
				return aktData;
			}
			IDataStammdaten<T> element=(IDataStammdaten<T>)aktData;
			StammdatenRequest<T> request=new StammdatenRequest<T>();
			request.SessionId=MySession.SessionId;
			request.MandantLfdNr=drateTro.Session.MySession.AktMandant.MandantLfdNr;
			request.Data=aktData;
			request.Command=StammdatenRequest<T>.eCommand.Insert;
			StammdatenResult<T> result=WebApiBase.RequestPost<StammdatenResult<T>>(_webApiUrl, request);
			if(result==null||result.IsInvalidSessionId) {
				drateTro.Session.MySession.CloseOnSessionExpired(true);
			}
			if(result!=null&&result.Element!=null) {
				IDataStammdaten<T> resultElement=(IDataStammdaten<T>)result.Element;
				if(resultElement!=null) {
					element.PrimaryKey=resultElement.PrimaryKey;
				}
				Table.Add(aktData);
			}
			return aktData;
		}

		/// <summary>
		/// Objects that are not of type T, and null, are ignored without a request.
		/// </summary>
		public void Remove(object item) {
			if(item==null||!(item is T)) {
				return;
			}
			T element=(T)item;
			StammdatenRequest<T> request=new StammdatenRequest<T>();
			request.SessionId=MySession.SessionId;
			request.MandantLfdNr=drateTro.Session.MySession.AktMandant.MandantLfdNr;
			request.Data=element;
			request.Command=StammdatenRequest<T>.eCommand.Remove;
			StammdatenResult<T> result=WebApiBase.RequestPost<StammdatenResult<T>>(_webApiUrl, request);
			if(result==null||result.IsInvalidSessionId) {
				drateTro.Session.MySession.CloseOnSessionExpired(true);
			}
			if(Table.Contains(element)) {
				Table.Remove(element);
			}
		}

		public void Clear() {
			Table.Clear();
		}

		/// <summary>
		/// Linear scan that returns the first row with that key. With no match it returns a new
		/// default instance that is not in Table, never null.
		/// </summary>
		public T FindByPKey(int primaryKey) {
			foreach(T item in Table) {
				if(item.PrimaryKey==primaryKey) {
					return item;
				}
			}
			return System.Activator.CreateInstance<T>();
		}

		/// <summary>
		/// Table is cleared before the request, so it stays empty if the call fails or returns no
		/// list. Rows are loaded by the foreign key.
		/// </summary>
		public void SelectAll(int foreignKey) {
			Table.Clear();
			StammdatenRequest<T> request=new StammdatenRequest<T>();
			request.SessionId=MySession.SessionId;
			request.MandantLfdNr=drateTro.Session.MySession.AktMandant.MandantLfdNr;
			request.Command=StammdatenRequest<T>.eCommand.SelectAll;
			request.ForeignKey=foreignKey;
			StammdatenResult<T> result=WebApiBase.RequestPost<StammdatenResult<T>>(_webApiUrl, request);
			if(result==null||result.IsInvalidSessionId) {
				drateTro.Session.MySession.CloseOnSessionExpired(true);
			}
			if(result!=null&&result.Liste!=null) {
				Table.AddRange(result.Liste);
			}
		}

		/// <summary>
		/// Like SelectAll, but sends no foreign key, so rows are chosen by the current Mandant and
		/// the command alone.
		/// </summary>
		public void SelectCustomMandant() {
			Table.Clear();
			StammdatenRequest<T> request=new StammdatenRequest<T>();
			request.SessionId=MySession.SessionId;
			request.MandantLfdNr=drateTro.Session.MySession.AktMandant.MandantLfdNr;
			request.Command=StammdatenRequest<T>.eCommand.SelectCustomMandant;
			StammdatenResult<T> result=WebApiBase.RequestPost<StammdatenResult<T>>(_webApiUrl, request);
			if(result==null||result.IsInvalidSessionId) {
				drateTro.Session.MySession.CloseOnSessionExpired(true);
			}
			if(result!=null&&result.Liste!=null) {
				Table.AddRange(result.Liste);
			}
		}

		/// <summary>
		/// Only rows flagged IsModified are sent unless isForceUpdate is set. Table is not touched,
		/// and nothing here resets IsModified.
		/// </summary>
		public void Update(object item,bool isForceUpdate=false) {
			if(item==null||!(item is T)) {
				return;
			}
			T element=(T)item;
			if(!element.IsModified && !isForceUpdate) {
				return;
			}

			StammdatenRequest<T> request=new StammdatenRequest<T>();
			request.SessionId=MySession.SessionId;
			request.MandantLfdNr=drateTro.Session.MySession.AktMandant.MandantLfdNr;
			request.Data=element;
			request.Command=StammdatenRequest<T>.eCommand.Update;
			StammdatenResult<T> result=WebApiBase.RequestPost<StammdatenResult<T>>(_webApiUrl, request);
			if(result==null||result.IsInvalidSessionId) {
				drateTro.Session.MySession.CloseOnSessionExpired(true);
			}
		}

		/// <summary>
		/// The server's copy of the row is written into the given instance in place. A row that is
		/// held in Table is the same reference, so it shows the refreshed values too.
		/// </summary>
		public void RefreshRow(object item) {
			if(item==null||!(item is T)) {
				return;
			}
			T element=(T)item;
			IDataStammdaten<T> stammdaten=(IDataStammdaten<T>)element;
			StammdatenRequest<T> request=new StammdatenRequest<T>();
			request.SessionId=MySession.SessionId;
			request.MandantLfdNr=drateTro.Session.MySession.AktMandant.MandantLfdNr;
			request.Data=element;
			request.Command=StammdatenRequest<T>.eCommand.SelectRow;
			StammdatenResult<T> result=WebApiBase.RequestPost<StammdatenResult<T>>(_webApiUrl, request);
			if(result==null||result.IsInvalidSessionId) {
				drateTro.Session.MySession.CloseOnSessionExpired(true);
			}
			if(result!=null&&result.Element!=null) {
				stammdaten.CopyFrom(result.Element);
			}
		}

		#endregion

		#region Properities

		/// <summary>
		/// Set only in the constructor and used as the target path of every request.
		/// </summary>
		private string _webApiUrl { get; set; }
		public RadObservableCollection<T> Table { get; set; }
		#endregion

	}
}
