/*
 * Holds one value row: a SourceString next to a target kept both as text (TargetString) and as a
 * number (TargetInt), plus the row's own LfdNr and three Fk numbers. Every property is set through
 * BindableBase.SetProperty. The constructor calls Clear so a new row starts with zeros and empty
 * strings rather than null. CopyFrom copies all seven properties or, for a null source, resets
 * through Clear.
 */
using System;
using privoRo.Global;
using System.Xaml;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using privoRo.Lohn;

namespace privoRo.Lohn.Datenabgleich
{
    public class DataLohnDatenabgleichUeberleitungWert : privoRo.Global.BindableBase
    {

        #region ##### Fields #####
        // Bind - Properties
        int bridalorDatenabgleichUeberleitungWertLfdNr;
        int fkBridalorDatenabgleichUeberleitungTabelleLfdNr;
        int fkBridalorMandantGruppeLfdNr;
        int fkBridalorDatenabgleichDatenquelleLfdNr;
        String sourceString;
        String targetString;
        int targetInt;
        #endregion

        #region ##### CTOR #####
        /// <summary>
        /// Because of this call, SourceString and TargetString are empty strings, not null, on
        /// every new instance until a caller assigns null.
        /// </summary>
        public DataLohnDatenabgleichUeberleitungWert()
        {
            Clear();
        }
        #endregion

        #region ##### Methoden #####

        /// <summary>
        /// Not virtual, unlike Clear in the report settings base class. It sets the row's LfdNr and
        /// all three Fk numbers to 0 and both strings to empty.
        /// </summary>
        public void Clear()
        {
            BridalorDatenabgleichUeberleitungWertLfdNr = 0;
            FkBridalorDatenabgleichUeberleitungTabelleLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkBridalorDatenabgleichDatenquelleLfdNr = 0;
            SourceString = "";
            TargetString = "";
            TargetInt = 0;
        }
        #endregion

        #region ##### Copy #####
        /// <summary>
        /// A null source resets this row instead of throwing.
        /// </summary>
        public void CopyFrom(DataLohnDatenabgleichUeberleitungWert source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // The row's own BridalorDatenabgleichUeberleitungWertLfdNr is copied too, so the
            // target gives up its previous number and carries the source's.
            BridalorDatenabgleichUeberleitungWertLfdNr = source.BridalorDatenabgleichUeberleitungWertLfdNr;
            FkBridalorDatenabgleichUeberleitungTabelleLfdNr = source.FkBridalorDatenabgleichUeberleitungTabelleLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkBridalorDatenabgleichDatenquelleLfdNr = source.FkBridalorDatenabgleichDatenquelleLfdNr;
            SourceString = source.SourceString;
            TargetString = source.TargetString;
            TargetInt = source.TargetInt;

        }

        #endregion

        #region ##### PROPERTIES #####

        public int BridalorDatenabgleichUeberleitungWertLfdNr
        {
            get { return this.bridalorDatenabgleichUeberleitungWertLfdNr; }
            set { this.SetProperty(ref this.bridalorDatenabgleichUeberleitungWertLfdNr, value); }
        }

        public int FkBridalorDatenabgleichUeberleitungTabelleLfdNr
        {
            get { return this.fkBridalorDatenabgleichUeberleitungTabelleLfdNr; }
            set { this.SetProperty(ref this.fkBridalorDatenabgleichUeberleitungTabelleLfdNr, value); }
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get { return this.fkBridalorMandantGruppeLfdNr; }
            set { this.SetProperty(ref this.fkBridalorMandantGruppeLfdNr, value); }
        }

        public int FkBridalorDatenabgleichDatenquelleLfdNr
        {
            get { return this.fkBridalorDatenabgleichDatenquelleLfdNr; }
            set { this.SetProperty(ref this.fkBridalorDatenabgleichDatenquelleLfdNr, value); }
        }

        public String SourceString
        {
            get { return this.sourceString; }
            set { this.SetProperty(ref this.sourceString, value); }
        }

        public String TargetString
        {
            get { return this.targetString; }
            set { this.SetProperty(ref this.targetString, value); }
        }

        /// <summary>
        /// Stored on its own; nothing in this class keeps TargetInt in step with TargetString.
        /// </summary>
        public int TargetInt
        {
            get { return this.targetInt; }
            set { this.SetProperty(ref this.targetInt, value); }
        }

        #endregion

    }
}
