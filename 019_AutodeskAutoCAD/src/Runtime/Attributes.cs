using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>The kind of quantity a property holds, for unit conversion in the UI.</summary>
    public enum UnitType
    {
        Unitless = 0,
        Distance = 1,
        Angle = 2,
        AngleNotTransformed = 3,
        Area = 4,
        Volume = 5,
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class UnitTypeAttribute : Attribute
    {
        private readonly UnitType m_unitType;

        public UnitTypeAttribute(UnitType unitType)
        {
            m_unitType = unitType;
        }

        /// <summary>
        /// The form the database files use: inside DatabaseServices, UnitType names that
        /// namespace's enum, whose members carry the same names.
        /// </summary>
        public UnitTypeAttribute(Autodesk.AutoCAD.DatabaseServices.UnitType unitType)
        {
            m_unitType = (UnitType)Enum.Parse(typeof(UnitType), unitType.ToString());
        }

        public UnitType Unit
        {
            get { return m_unitType; }
        }
    }

    /// <summary>The mode in which a dynamic call opens the object before calling the method.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property, Inherited = true)]
    public sealed class OpenModeAttribute : Attribute
    {
        private readonly OpenMode m_openMode;

        public OpenModeAttribute(OpenMode openMode)
        {
            m_openMode = openMode;
        }

        public OpenMode OpenMode
        {
            get { return m_openMode; }
        }
    }

    /// <summary>Marks a parameter whose argument the caller must close after the call.</summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class CallerMustCloseAttribute : Attribute
    {
    }
}
