/*
 * Holds one value mapping row: a source string and a target given both as an int and as a string,
 * plus two foreign-key style integers, one of which points to a mapping table entry. Unlike the
 * other records, it derives from BindableBase, so there are no inherited name fields to clear or
 * copy. Clear is virtual so that the derived client row can extend it. The constructor and the
 * null paths of CopyFrom call Clear.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Integrationen
{
    public class DataBridalorIntegrationUeberleitungWert : BindableBase
    {
        private int _bridalorIntegrationUeberleitungWertLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private int _fkBridalorIntegrationUeberleitungTabelleLfdNr;
        private string _sourceWertString;
        private int _targetWertInt;
        private string _targetWertString;

        public DataBridalorIntegrationUeberleitungWert()
        {
            Clear();
        }

        /// <summary>
        /// Sets FkBridalorIntegrationUeberleitungTabelleLfdNr to 3 rather than 0. This matches its
        /// DefaultValue(3) attribute, so a cleared row and the declared JSON default agree.
        /// </summary>
        public virtual void Clear()
        {
            BridalorIntegrationUeberleitungWertLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkBridalorIntegrationUeberleitungTabelleLfdNr = 3;
            SourceWertString = "";
            TargetWertInt = 0;
            TargetWertString = "";
        }

        /// <summary>
        /// Copies field by field with no base call. When this runs on a client row with a non-null
        /// source, the client-only fields keep their values; a null source runs the overriding
        /// Clear and resets them too.
        /// </summary>
        public void CopyFrom(DataBridalorIntegrationUeberleitungWert source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            BridalorIntegrationUeberleitungWertLfdNr = source.BridalorIntegrationUeberleitungWertLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkBridalorIntegrationUeberleitungTabelleLfdNr = source.FkBridalorIntegrationUeberleitungTabelleLfdNr;
            SourceWertString = source.SourceWertString;
            TargetWertInt = source.TargetWertInt;
            TargetWertString = source.TargetWertString;
        }

        public void CopyFrom(List<DataBridalorIntegrationUeberleitungWert> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        public int BridalorIntegrationUeberleitungWertLfdNr
        {
            get => _bridalorIntegrationUeberleitungWertLfdNr;
            set => SetProperty(ref _bridalorIntegrationUeberleitungWertLfdNr, value);
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get => _fkBridalorMandantGruppeLfdNr;
            set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(3)]
        public int FkBridalorIntegrationUeberleitungTabelleLfdNr
        {
            get => _fkBridalorIntegrationUeberleitungTabelleLfdNr;
            set => SetProperty(ref _fkBridalorIntegrationUeberleitungTabelleLfdNr, value);
        }


        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string SourceWertString
        {
            get => _sourceWertString;
            set => SetProperty(ref _sourceWertString, value);
        }

        /// <summary>
        /// TargetWertInt has no JSON attribute, so whether a zero is written depends on the
        /// serializer settings, unlike the string targets.
        /// </summary>
        public int TargetWertInt
        {
            get => _targetWertInt;
            set => SetProperty(ref _targetWertInt, value);
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string TargetWertString
        {
            get => _targetWertString;
            set => SetProperty(ref _targetWertString, value);
        }
    }
}
