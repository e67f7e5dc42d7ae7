// Stand-in for the CAD host's native core (README, "Stand-ins"): the table entity's grid (its size
// and the values of its cells, kept in the table's property bag) and the table iterator that walks
// a range of cells row by row.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;
using NativeCore;
using G = NativeCore.Gen;

internal static unsafe partial class NativeMethods
{
    private static string CellKey(int row, int column) => G.K("Cell.Value", row, column);

    internal static int TableSize(AcDbTable* table, bool rows) => G.Get<int>(G.St(table), rows ? "Table.NumRows" : "Table.NumColumns");

    private static bool InTable(AcDbTable* table, int row, int column) =>
        row >= 0 && column >= 0 && row < TableSize(table, true) && column < TableSize(table, false);

    internal static int TableSetSize(AcDbTable* table, int rows, int columns)
    {
        if (rows < 1 || columns < 1)
            return (int)ErrorStatus.InvalidInput;
        NativeState s = G.St(table);
        foreach (string key in new List<string>(s.Props.Keys))
            if (key.StartsWith("Cell.Value[", StringComparison.Ordinal))
            {
                string[] rc = key.Substring(11, key.Length - 12).Split(',');
                if (int.Parse(rc[0]) >= rows || int.Parse(rc[1]) >= columns)
                    s.Props.Remove(key);
            }
        ObjectSet(table, "Table.NumRows", rows);
        return ObjectSet(table, "Table.NumColumns", columns);
    }

    /// <summary>Inserts (count &gt; 0) or deletes (count &lt; 0) rows or columns at index, moving the cells after it.</summary>
    internal static int TableInsert(AcDbTable* table, bool rows, int index, int count)
    {
        int size = TableSize(table, rows), other = TableSize(table, !rows);
        if (index < 0 || index > size || (count < 0 && index - count > size))
            return (int)ErrorStatus.InvalidIndex;
        NativeState s = G.St(table);
        var moved = new Dictionary<string, object>();
        for (int i = 0; i < size; i++)
            for (int j = 0; j < other; j++)
            {
                string key = rows ? CellKey(i, j) : CellKey(j, i);
                object value;
                if (!s.Props.TryGetValue(key, out value))
                    continue;
                s.Props.Remove(key);
                int to = i < index ? i : count < 0 && i < index - count ? -1 : i + count;
                if (to >= 0)
                    moved[rows ? CellKey(to, j) : CellKey(j, to)] = value;
            }
        foreach (var cell in moved)
            s.Props[cell.Key] = cell.Value;
        return ObjectSet(table, rows ? "Table.NumRows" : "Table.NumColumns", size + count);
    }

    internal static object TableCellValue(AcDbTable* table, int row, int column) => G.St(table).Get<object>(CellKey(row, column));

    internal static int TableSetCellValue(AcDbTable* table, int row, int column, object value)
    {
        if (!InTable(table, row, column))
            return (int)ErrorStatus.InvalidIndex;
        return ObjectSet(table, CellKey(row, column), value);
    }
}

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class CellRange
    {
        // A cell is empty when it holds no value.
        internal static unsafe byte arxIs_AcDbTableCell_IsEmpty_int_int(AcDbTable* table, int row, int column) =>
            (byte)(NativeMethods.TableCellValue(table, row, column) == null ? 1 : 0);
    }
}

internal static unsafe partial class Acdbmgd
{
    /// <summary>The native table iterator: the cells it walks and its position.</summary>
    public struct AcDbTableIterator { }

    internal static AcDbTableIterator* AcDbTableIterator_create(AcDbTable* table, int top, int left, int bottom, int right)
    {
        var cells = new List<IntPtr>();
        int rows = NativeMethods.TableSize(table, true), columns = NativeMethods.TableSize(table, false);
        for (int i = Math.Max(top, 0); i <= Math.Min(bottom, rows - 1); i++)
            for (int j = Math.Max(left, 0); j <= Math.Min(right, columns - 1); j++)
                cells.Add(new IntPtr(((long)i << 32) | (uint)j));
        var state = new NativeState();
        state.Set("Iterator.Items", cells);
        state.Set("Iterator.Index", 0);
        return (AcDbTableIterator*)NativeHeap.New("AcDbTableIterator", state);
    }

    internal static void AcDbTableIterator_start(AcDbTableIterator* iterator) => G.Start(iterator);

    internal static void AcDbTableIterator_step(AcDbTableIterator* iterator) => G.Step(iterator);

    internal static bool AcDbTableIterator_done(AcDbTableIterator* iterator) => G.Done(iterator);

    internal static int AcDbTableIterator_getRowIndex(AcDbTableIterator* iterator) => (int)(G.Current(iterator).ToInt64() >> 32);

    internal static int AcDbTableIterator_getColIndex(AcDbTableIterator* iterator) => (int)(G.Current(iterator).ToInt64() & 0xFFFFFFFF);

    /// <summary>
    /// The destructor has an empty body in this stub; the iterator's native block is freed only by
    /// delete below.
    /// </summary>
    internal static void AcDbTableIterator_destructor(AcDbTableIterator* iterator) { }

    internal static void delete(void* p, ulong size) => NativeHeap.Delete(p);
}
