/*
 * Subclasses the framework EnumConverter and forwards the enum type to its constructor.
 */
using System;
using System.ComponentModel;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class EnumConverter : System.ComponentModel.EnumConverter
    {
        public EnumConverter(Type type) : base(type) { }
    }
}
