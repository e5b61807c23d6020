// Stand-in for PostSharp's NotifyPropertyChanged aspect: the marker attribute only; no code is woven into the classes that carry it.
using System;

namespace PostSharp.Patterns.Model
{
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class NotifyPropertyChangedAttribute : Attribute
    {
    }
}
