/*
 * Holds one topic record for workflow tasks as a bindable object. It has an inherited description
 * part, a Guid key, a group number, two selection switches and defaults for a free task's text and
 * kind. The constructor calls Clear, so a new instance starts in the same state that Clear
 * produces. Both CopyFrom overloads fall back to Clear when they get nothing to copy, so old
 * values are never left behind.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Xml.Serialization;
using privoRo.Global;

namespace privoRo.Lohn.Workflow
{
    public class DataAufgabeThema : BindableBaseBezeichnung
	{
        private int _fkBridalorFunktionsmatrixGruppeLfdNr;
        private bool _isThemaVonMitarbeiterAuswaehlbar;
        private bool _isNurKameraFuerUploadAuswaehlbar;
        private Guid _id;
        private DataBridalorFreieAufgabe.eArtFreieAufgabe _defaultArtFreieAufgabe;
        private string _defaultText = "";

        public DataAufgabeThema() => Clear();

        /// <summary>
        /// Resets the inherited description part through ClearBezeichnung before its own fields.
        /// DefaultArtFreieAufgabe goes back to Unbekannt and Id goes back to Guid.Empty.
        /// </summary>
        public void Clear()
        {
            ClearBezeichnung();
            Id = Guid.Empty;
            FkBridalorFunktionsmatrixGruppeLfdNr = 0;
            IsThemaVonMitarbeiterAuswaehlbar = false;
            IsNurKameraFuerUploadAuswaehlbar = false;
            DefaultText = "";
            DefaultArtFreieAufgabe = DataBridalorFreieAufgabe.eArtFreieAufgabe.Unbekannt;
        }

        /// <summary>
        /// A null source clears this instance instead of throwing. Otherwise base.CopyFrom takes
        /// the inherited fields and the six own fields follow one by one, so any field added here
        /// must also be added to Clear and to this list.
        /// </summary>
        public void CopyFrom(DataAufgabeThema source)
        {
            if(source == null)
            {
                Clear();
                return;
            }
            base.CopyFrom(source);
            Id = source.Id;
            FkBridalorFunktionsmatrixGruppeLfdNr = source.FkBridalorFunktionsmatrixGruppeLfdNr;
            IsThemaVonMitarbeiterAuswaehlbar = source.IsThemaVonMitarbeiterAuswaehlbar;
            IsNurKameraFuerUploadAuswaehlbar = source.IsNurKameraFuerUploadAuswaehlbar;
            DefaultText = source.DefaultText;
            DefaultArtFreieAufgabe = source.DefaultArtFreieAufgabe;
        }

        /// <summary>
        /// Copies only the first element: a list of three topics leaves this instance equal to
        /// liste[0]. A null or empty list clears it.
        /// </summary>
        public void CopyFrom(List<DataAufgabeThema> liste)
        {
            if(liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        public Guid Id { get => _id; set => SetProperty(ref _id, value); }
        public int FkBridalorFunktionsmatrixGruppeLfdNr { get => _fkBridalorFunktionsmatrixGruppeLfdNr; set => SetProperty(ref _fkBridalorFunktionsmatrixGruppeLfdNr, value); }
        public bool IsThemaVonMitarbeiterAuswaehlbar { get => _isThemaVonMitarbeiterAuswaehlbar; set => SetProperty(ref _isThemaVonMitarbeiterAuswaehlbar, value); }
        public bool IsNurKameraFuerUploadAuswaehlbar { get => _isNurKameraFuerUploadAuswaehlbar; set => SetProperty(ref _isNurKameraFuerUploadAuswaehlbar, value); }
        public string DefaultText { get => _defaultText; set => SetProperty(ref _defaultText, value); }
        public DataBridalorFreieAufgabe.eArtFreieAufgabe DefaultArtFreieAufgabe { get => _defaultArtFreieAufgabe; set => SetProperty(ref _defaultArtFreieAufgabe, value); }
	}
}
