/*
 * Holds the salary planning permission keys. Each key extends Gehaltsplanung with one '#' segment,
 * and All is just "Lohn", a prefix of every key here.
 */
using System;

namespace privoRo.Zugriff
{
    public class MyZugriffPlanung
    {
        public const String All = "Lohn";
        public const String Gehaltsplanung = "Lohn#Gehaltsplanung";
        public const String GehaltsplanungSchreiben = "Lohn#Gehaltsplanung#Schreiben";
        public const String GehaltsplanungPlanungenVerwalten = "Lohn#Gehaltsplanung#PlanungenVerwalten";
        public const String GehaltsplanungVollzugriff = "Lohn#Gehaltsplanung#Vollzugriff";
    }
}
