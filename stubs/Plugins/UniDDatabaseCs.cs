// Replacement for the text-table plugin (UniDDatabaseCs): a TextAsset's text is a table, the first
// line the column titles, then one row a line, cells separated by '|', the first column an integer
// key. Every member mysearchV2 calls, for every operation it names.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public enum OperationType6 { All, Contains, Between, LessThan, GreaterThan, LessThanOrEqual, GreaterThanOrEqual }

public static class UniDDatabaseCs
{
    public const char Delimiter = '|';

    static List<string[]> Lines(TextAsset table) =>
        table.text.Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.Length > 0).Select(l => l.Split(Delimiter)).ToList();

    /// <summary>The rows as (key, cell of the titled column).</summary>
    static IEnumerable<(int key, string cell)> Column(TextAsset table, string columnTitle)
    {
        var lines = Lines(table);
        int column = Array.IndexOf(lines[0], columnTitle);
        if (column < 0) throw new ArgumentException("no column titled " + columnTitle);
        return lines.Skip(1).Select(row => (int.Parse(row[0], CultureInfo.InvariantCulture), row[column]));
    }

    public static string GetColumnName(TextAsset table, int columnNumber) => Lines(table)[0][columnNumber];

    public static string[] GetArrayOfTextInColumn(TextAsset table, string columnTitle) =>
        Column(table, columnTitle).Select(r => r.cell).ToArray();

    public static string[] GetArrayOfTextInColumnByPattern(TextAsset table, string columnTitle, OperationType6 operation, string pattern)
    {
        if (operation != OperationType6.Contains) throw new ArgumentException(operation + " takes no pattern");
        return Column(table, columnTitle).Where(r => r.cell.Contains(pattern)).Select(r => r.cell).ToArray();
    }

    /// <summary>Between: the rows whose key lies in [lowerKey, upperKey].</summary>
    public static string[] GetArrayOfTextInColumnByKey(TextAsset table, string columnTitle, OperationType6 operation, int lowerKey, int upperKey)
    {
        if (operation != OperationType6.Between) throw new ArgumentException(operation + " takes one key");
        return Column(table, columnTitle).Where(r => r.key >= lowerKey && r.key <= upperKey).Select(r => r.cell).ToArray();
    }

    /// <summary>The rows whose key compares to the given one as the operation says (&lt;, &gt;, &lt;=, &gt;=).</summary>
    public static string[] GetArrayOfTextInColumnByKey(TextAsset table, string columnTitle, OperationType6 operation, int key)
    {
        Func<int, bool> keep;
        switch (operation)
        {
            case OperationType6.LessThan: keep = k => k < key; break;
            case OperationType6.GreaterThan: keep = k => k > key; break;
            case OperationType6.LessThanOrEqual: keep = k => k <= key; break;
            case OperationType6.GreaterThanOrEqual: keep = k => k >= key; break;
            default: throw new ArgumentException(operation + " is no key comparison");
        }
        return Column(table, columnTitle).Where(r => keep(r.key)).Select(r => r.cell).ToArray();
    }

    /// <summary>Each string to its first index in the array.</summary>
    public static Hashtable InitializeStringWithIndexHashtable(string[] strings)
    {
        var table = new Hashtable();
        for (int i = 0; i < strings.Length; i++)
            if (!table.ContainsKey(strings[i])) table[strings[i]] = i;
        return table;
    }

    public static string[] StringQueueToStringArray(Queue queue) => queue.Cast<string>().ToArray();
}
