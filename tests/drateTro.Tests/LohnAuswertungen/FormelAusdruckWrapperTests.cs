/*
 * Checks that the formula of a computed field round-trips between the typed form and the stored
 * form.
 */
using System.Collections.Generic;
using privoRo.Lohn.Auswertungen.Einstellungen;
using Xunit;
using static drateTro.LohnAuswertungenNeu.ModelLohnAuswertungEinstellungFeldBearbeiten;

namespace drateTro.Tests.LohnAuswertungen
{
    /// <summary>
    /// The formula of a computed evaluation field, typed with plain field names and stored with
    /// bracketed ones.
    /// </summary>
    public class FormelAusdruckWrapperTests
    {
        /// <summary>
        /// The field list is shared by the whole class. Its order decides the order that
        /// GetParameter returns.
        /// </summary>
        private static readonly List<DataLohnAuswertungEinstellungenFeld> Felder = new()
        {
            new DataLohnAuswertungEinstellungenFeld { FeldName = "Zuschlag" },
            new DataLohnAuswertungEinstellungenFeld { FeldName = "Brutto" },
            new DataLohnAuswertungEinstellungenFeld { FeldName = "Netto" },
        };

        [Fact]
        public void TypedFormulaIsStoredWithBracketedFieldsAndShownAsTyped()
        {
            // ToExpressionText brackets only names that appear in Felder. [Bonus] is already
            // bracketed but is no field, so it stays as it is.
            string ausdruck = FormelAusdruckWrapper.ToExpressionText("Brutto * 2 + Zuschlag - [Bonus]", Felder);

            Assert.Equal("[Brutto] * 2 + [Zuschlag] - [Bonus]", ausdruck);
            // GetParameter returns the known fields in the order of Felder, which puts Zuschlag
            // before Brutto, not in their order in the formula. Bonus is left out. AnzeigeText
            // removes the brackets only from known fields, so [Bonus] keeps its brackets.
            Assert.Equal(new[] { "Zuschlag", "Brutto" }, FormelAusdruckWrapper.GetParameter(ausdruck, Felder));
            Assert.Equal("Brutto * 2 + Zuschlag - [Bonus]", new FormelAusdruckWrapper(ausdruck, Felder).AnzeigeText);
        }
    }
}
