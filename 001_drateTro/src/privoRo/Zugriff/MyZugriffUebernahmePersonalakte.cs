/*
 * Holds the takeover permission keys. Import and Schreiben each extend All with one '#' segment.
 */
using System;

namespace privoRo.Zugriff
{
    public class MyZugriffUebernahmePersonalakte
    {
        public const String All = "Lohn#UebernahmePersonalakte";
        public const String Import = "Lohn#UebernahmePersonalakte#Import";
        public const String Schreiben = "Lohn#UebernahmePersonalakte#Schreiben";
    }
}
