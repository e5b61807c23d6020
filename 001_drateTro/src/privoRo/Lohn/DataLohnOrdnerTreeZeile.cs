/*
 * Models one node of a payroll folder tree: an id, a label, a year-month number, a dialog kind,
 * the documents in the folder and the child nodes. Clear resets a node to empty, and the
 * constructor must create both lists before it calls Clear. CopyFrom makes a shallow copy: the
 * scalar values are taken over, and the two lists are refilled with the source's elements rather
 * than with copies of them.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn
{
	public class DataLohnOrdnerTreeZeile : BindableBase
	{
		private Guid _id;
		private int _jahrMonat;
		private MyGlobalEnums.eArchivArtDialog _artDialog;
		private string _bezeichnung = "";
		
		public DataLohnOrdnerTreeZeile()
		{
			// Both lists must exist before Clear runs, because Clear calls Clear on each list and
			// would throw on null.
			Dokumente = new List<DataDmsDocumentLohn>();
			Children = new List<DataLohnOrdnerTreeZeile>();

			Clear();
		}

		public void Clear()
		{
			Id = Guid.Empty;
			Bezeichnung = "";
			JahrMonat = 0;
			ArtDialog = MyGlobalEnums.eArchivArtDialog.Unbekannt;
			Dokumente.Clear();
			Children.Clear();
		}

		/// <summary>
		/// A null source resets this node instead of throwing.
		/// </summary>
		public void CopyFrom( DataLohnOrdnerTreeZeile source )
		{
			if ( source == null )
			{
				Clear();
				return ;
			}

			Id = source.Id;
			Bezeichnung = source.Bezeichnung;
			JahrMonat = source.JahrMonat;
			ArtDialog = source.ArtDialog;
			
			// The lists are emptied first so the copy replaces this node's entries rather than
			// adding to them; AddRange then shares the same child node objects, so changes to a
			// child show up in both trees.
			Children.Clear();
			Dokumente.Clear();
			Children.AddRange( source.Children );
			Dokumente.AddRange( source.Dokumente );
		}

		/// <summary>
		/// Uses only the first node of the list; a null or empty list clears this node.
		/// </summary>
		public void CopyFrom( List<DataLohnOrdnerTreeZeile> liste )
		{
			if ( liste == null || liste.Count < 1 )
			{
				Clear();
				return;
			}

			CopyFrom( liste[ 0 ] );
		}

		public Guid Id
		{
			get
			{
				return _id;
			}

			set
			{
				SetProperty( ref _id, value );
			}
		}

		/// <summary>
		/// Include makes Newtonsoft write Bezeichnung even when it equals the declared default of
		/// an empty string, so the key is always present in the JSON.
		/// </summary>
		[JsonProperty( DefaultValueHandling = DefaultValueHandling.Include )]
		[DefaultValue( "" )]
		public string Bezeichnung
		{
			get
			{
				return _bezeichnung;
			}

			set
			{
				SetProperty( ref _bezeichnung, value );
			}
		}

		public int JahrMonat
		{
			get
			{
				return _jahrMonat;
			}

			set
			{
				SetProperty( ref _jahrMonat, value );
			}
		}

		public MyGlobalEnums.eArchivArtDialog ArtDialog
		{
			get
			{
				return _artDialog;
			}

			set
			{
				SetProperty( ref _artDialog, value );
			}
		}

		public List<DataDmsDocumentLohn> Dokumente { get; set; }
		public List<DataLohnOrdnerTreeZeile> Children { get; set; }
	}
}
