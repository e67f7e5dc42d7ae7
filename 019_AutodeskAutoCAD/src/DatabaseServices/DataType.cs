using System;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>The kind of a cell's or field's value.</summary>
    [Flags]
    public enum DataType
    {
        Unknown = 0,
        Long = 1,
        Double = 2,
        String = 4,
        Date = 8,
        Point = 16,
        ObjectId = 64,
    }

    /// <summary>The kind of quantity a cell's or field's number stands for.</summary>
    [Flags]
    public enum UnitType
    {
        Unitless = 0,
        Distance = 1,
        Angle = 2,
        Area = 4,
        Volume = 8,
        AngleNotTransformed = 16,
    }

    /// <summary>The grid properties of a table cell that an override sets.</summary>
    [Flags]
    public enum GridProperties
    {
        None = 0,
        LineStyle = 1,
        LineWeight = 2,
        Linetype = 4,
        Color = 8,
        Visibility = 16,
        DoubleLineSpacing = 32,
    }

    /// <summary>When a field is evaluated.</summary>
    [Flags]
    public enum FieldEvaluationOptions
    {
        Disable = 0,
        OnOpen = 1,
        OnSave = 2,
        OnPlot = 4,
        OnEtransmit = 8,
        OnRegen = 16,
        OnDemand = 32,
        Automatic = OnOpen | OnSave | OnPlot | OnEtransmit | OnRegen | OnDemand,
    }
}
